// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.UnitUtils.
using System;

namespace Autodesk.Revit.DB
{
    public static class UnitUtils
    {
        // Внутренние единицы Revit: футы, квадратные и кубические футы, радианы
        static double Factor(ForgeTypeId unit)
        {
            if (unit == UnitTypeId.Millimeters) return 304.8;
            if (unit == UnitTypeId.Centimeters) return 30.48;
            if (unit == UnitTypeId.Meters) return 0.3048;
            if (unit == UnitTypeId.SquareMeters) return 0.09290304;
            if (unit == UnitTypeId.CubicMeters) return 0.028316846592;
            if (unit == UnitTypeId.Degrees) return 180 / Math.PI;
            return 1;
        }
        public static double ConvertFromInternalUnits(double value, ForgeTypeId unitTypeId) => value * Factor(unitTypeId);
        public static double ConvertToInternalUnits(double value, ForgeTypeId unitTypeId) => value / Factor(unitTypeId);
    }
}
