/*
 * Copies or converts one Revit parameter value into another, scaling numbers by a coefficient, and
 * writes a parameter from text. FillParameter picks a branch from the storage types of the source
 * and the target. The branches test distinct type pairs, so at most one of them runs, and any
 * other pair writes nothing.
 */
using Autodesk.Revit.DB;
using System;

namespace MelreRa
{
    public static class ReWriteParameter
    {
        public static void FillParameter(Parameter p1, Parameter p2, double koeff)
        {
            // целый в целый
            if (p1.StorageType == StorageType.Integer && p2.StorageType == StorageType.Integer)
            {
                // Convert.ToInt32 rounds halves to even: 5 × 1.5 = 7.5 gives 8, while 5 × 0.5 =
                // 2.5 gives 2.
                double val = p1.AsInteger() * koeff;
                p2.Set(Convert.ToInt32(val));
            }

            // вещественный в вещественный
            if (p1.StorageType == StorageType.Double && p2.StorageType == StorageType.Double)
            {
                double val1 = p1.AsDouble() * koeff;

                // The value is converted out of internal units and back again with the source's
                // unit, so what is stored is the source's internal value times koeff.
                val1 = UnitUtils.ConvertFromInternalUnits(val1, p1.GetUnitTypeId());
                val1 = UnitUtils.ConvertToInternalUnits(val1, p1.GetUnitTypeId());
                p2.Set(val1);
            }

            // строка в строку
            if (p1.StorageType == StorageType.String && p2.StorageType == StorageType.String)
            {
                string val1 = p1.AsString();
                p2.Set(val1);
            }

            if (p1.StorageType == StorageType.Double && p2.StorageType == StorageType.String)
            {
                double val1 = p1.AsDouble() * koeff;
                // The text holds the value in the source's unit, formatted with the current
                // culture: 1 internal foot with koeff 2 and a millimetre unit gives 609.6.
                val1 = UnitUtils.ConvertFromInternalUnits(val1, p1.GetUnitTypeId());
                p2.Set(Convert.ToString(val1));
            }

            if (p1.StorageType == StorageType.Integer && p2.StorageType == StorageType.String)
            {
                double val1 = p1.AsInteger() * koeff;
                
                p2.Set(Convert.ToString(val1));
            }
            if (p1.StorageType == StorageType.ElementId && p2.StorageType == StorageType.ElementId)
            {
                ElementId ll = p1.AsElementId();
                p2.Set(ll);
            }

            if (p1.StorageType == StorageType.ElementId && p2.StorageType == StorageType.String)
            {
                // The target gets the element's display text, and koeff plays no part.
                string ll = p1.AsValueString();
                p2.Set(ll);
            }
        }

        /// <summary>
        /// A number that does not parse is left unwritten; an Integer parameter receives the
        /// number rounded to an integer.
        /// </summary>
        public static void FillParameterFromString(Parameter p1, string znach)
        {
            // строка 
            if (p1.StorageType == StorageType.String)
            {
                p1.Set(znach);
            }

            // целый/вещественный
            if (p1.StorageType == StorageType.Double || p1.StorageType == StorageType.Integer)
            {
                double val1;
                // Parsing follows the current culture's decimal separator. A String parameter
                // never reaches this branch.
                bool conv = Double.TryParse(znach, out val1);
                if (conv && p1.StorageType == StorageType.Integer)
                {
                    // Halves round to even, so 2.5 stores 2 and 3.5 stores 4.
                    p1.Set(Convert.ToInt32(val1));
                }
                else if (conv)
                {
                    // The number is read as being in the parameter's unit and converted to
                    // internal units before it is stored.
                    p1.Set(UnitUtils.ConvertToInternalUnits(val1, p1.GetUnitTypeId()));
                }
            }

        }

    }
}
