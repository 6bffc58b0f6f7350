// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SunAndShadowSettings.
using System;

namespace Autodesk.Revit.DB
{
    // Солнце вида: положение считается по дате, широте и долготе (приближение NOAA), углы в радианах, азимут от севера по часовой
    public class SunAndShadowSettings : Element
    {
        public SunAndShadowSettings(Document document) : base(document) { }
        public bool Visible { get; set; } = true;
        public SunAndShadowType SunAndShadowType { get; set; } = SunAndShadowType.StillImage;
        public SunStudyTimeInterval TimeInterval { get; set; } = SunStudyTimeInterval.Hour;
        public bool SunriseToSunset { get; set; }
        public DateTime StartDateAndTime { get; set; } = new DateTime(2024, 6, 21, 12, 0, 0);
        public double Latitude { get; set; } = 55.75 * Math.PI / 180;
        public double Longitude { get; set; } = 37.62 * Math.PI / 180;
        public double TimeZone { get; set; } = 3;

        double IntervalMinutes => TimeInterval == SunStudyTimeInterval.Minutes5 ? 5 : TimeInterval == SunStudyTimeInterval.Minutes10 ? 10 : TimeInterval == SunStudyTimeInterval.Minutes15 ? 15
            : TimeInterval == SunStudyTimeInterval.Minutes30 ? 30 : TimeInterval == SunStudyTimeInterval.Minutes45 ? 45 : TimeInterval == SunStudyTimeInterval.TwoHours ? 120 : 60;

        // Уравнение времени (мин) и склонение (рад) на день года
        void Sun(double dayOfYear, double hour, out double eqTime, out double decl)
        {
            double g = 2 * Math.PI / 365 * (dayOfYear - 1 + (hour - 12) / 24);
            eqTime = 229.18 * (0.000075 + 0.001868 * Math.Cos(g) - 0.032077 * Math.Sin(g) - 0.014615 * Math.Cos(2 * g) - 0.040849 * Math.Sin(2 * g));
            decl = 0.006918 - 0.399912 * Math.Cos(g) + 0.070257 * Math.Sin(g) - 0.006758 * Math.Cos(2 * g) + 0.000907 * Math.Sin(2 * g) - 0.002697 * Math.Cos(3 * g) + 0.00148 * Math.Sin(3 * g);
        }
        // Восход и закат, минуты местного времени
        void Day(out double sunrise, out double sunset)
        {
            Sun(StartDateAndTime.DayOfYear, 12, out double eq, out double decl);
            double ha = Math.Acos(Math.Max(-1, Math.Min(1, Math.Cos(90.833 * Math.PI / 180) / (Math.Cos(Latitude) * Math.Cos(decl)) - Math.Tan(Latitude) * Math.Tan(decl)))) * 180 / Math.PI;
            double lon = Longitude * 180 / Math.PI;
            sunrise = 720 - 4 * (lon + ha) - eq + TimeZone * 60;
            sunset = 720 - 4 * (lon - ha) - eq + TimeZone * 60;
        }
        double FrameMinutes(double frame)
        {
            if (!SunriseToSunset) return StartDateAndTime.TimeOfDay.TotalMinutes + (frame - 1) * IntervalMinutes;
            Day(out double sunrise, out double _);
            return sunrise + (frame - 1) * IntervalMinutes;
        }
        public int NumberOfFrames
        {
            get
            {
                if (SunAndShadowType != SunAndShadowType.OneDayStudy) return 1;
                Day(out double sunrise, out double sunset);
                return (int)Math.Floor((sunset - sunrise) / IntervalMinutes) + 1;
            }
        }
        void Position(double frame, out double altitude, out double azimuth)
        {
            double minutes = FrameMinutes(frame);
            Sun(StartDateAndTime.DayOfYear, minutes / 60, out double eq, out double decl);
            double ha = ((minutes + eq + 4 * Longitude * 180 / Math.PI - 60 * TimeZone) / 4 - 180) * Math.PI / 180;
            double cosZen = Math.Sin(Latitude) * Math.Sin(decl) + Math.Cos(Latitude) * Math.Cos(decl) * Math.Cos(ha);
            altitude = Math.PI / 2 - Math.Acos(Math.Max(-1, Math.Min(1, cosZen)));
            azimuth = Math.Atan2(Math.Sin(ha), Math.Cos(ha) * Math.Sin(Latitude) - Math.Tan(decl) * Math.Cos(Latitude)) + Math.PI;
        }
        public double GetFrameAltitude(double frame) { Position(frame, out double alt, out double _); return alt; }
        public double GetFrameAzimuth(double frame) { Position(frame, out double _, out double az); return az; }
    }
}
