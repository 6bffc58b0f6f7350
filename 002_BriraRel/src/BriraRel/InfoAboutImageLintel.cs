using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace BriraRel
{
    /// <summary>
    /// Вид конструкции в наборе перемычки: перемычка или дополнительный уголок
    /// </summary>
    public enum typeConstrLintel
    {
        lintel,
        angle
    }

    /// <summary>
    /// Размеры одной перемычки набора (l - длина, h - высота) или уголка (k - смещение по Z), в единицах вызывающего
    /// </summary>
    public class InfoAboutReinforcementLintel
    {
        public double l { get; set; }
        public double h { get; set; }
        public double k { get; set; }
        public typeConstrLintel type { get; set; }

        public InfoAboutReinforcementLintel(double l, double h, typeConstrLintel type)
        {
            this.l = l;
            this.h = h;
            this.type = type;
        }

        // уголок: высота, ширина полки, смещение по X (на рисунке не используется), смещение по Z
        public InfoAboutReinforcementLintel(double h, double l, double offsetX, double k, typeConstrLintel type)
        {
            this.h = h;
            this.l = l;
            this.k = k;
            this.type = type;
        }
    }

    /// <summary>
    /// Сведения для изображения одной перемычки в ведомости: легенда, номера и значения выносок, размеры, отметка
    /// </summary>
    public class InfoAboutImageLintel
    {
        public FamilyInstance famIns { get; set; }
        public string nameImage { get; set; }
        public List<string> ListNumbers { get; set; }
        public List<string> ListValues { get; set; }
        public View viewLegend { get; set; }
        public List<InfoAboutReinforcementLintel> ListInfoAboutReinforcementLintel { get; set; }
        public List<string> ListNumbersForDimensions { get; set; }
        public List<string> ListValuesForDimensions { get; set; }
        public string elevationLevel { get; set; }

        public InfoAboutImageLintel(FamilyInstance famIns, string nameImage, List<string> ListNumbers, List<string> ListValues, View viewLegend,
            List<InfoAboutReinforcementLintel> ListInfoAboutReinforcementLintel, List<string> ListNumbersForDimensions, List<string> ListValuesForDimensions, string elevationLevel)
        {
            this.famIns = famIns;
            this.nameImage = nameImage;
            this.ListNumbers = ListNumbers;
            this.ListValues = ListValues;
            this.viewLegend = viewLegend;
            this.ListInfoAboutReinforcementLintel = ListInfoAboutReinforcementLintel;
            this.ListNumbersForDimensions = ListNumbersForDimensions;
            this.ListValuesForDimensions = ListValuesForDimensions;
            this.elevationLevel = elevationLevel;
        }
    }
}
