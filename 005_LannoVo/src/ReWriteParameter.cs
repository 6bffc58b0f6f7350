/*
 * Moves values between Revit parameters and fills category lists. FillParameter picks the branch
 * that matches the storage types of source p1 and target p2. It scales numbers by koeff and
 * converts them through the parameter's units. FillParameterFromString parses text into the
 * target's storage type. GetAllCategoties fills collections supplied by the caller with the
 * categories that accept bound parameters.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace LannoVo
{
    public static class ReWriteParameter
    {
        /// <summary>
        /// Копирует p1 в p2 без пересчёта (koeff = 1)
        /// </summary>
        public static void FillParameter(Parameter p1, Parameter p2) => FillParameter(p1, p2, 1);

        /// <summary>
        /// Each if tests a different storage-type pair, so at most one branch writes per call; any
        /// other pair, such as Double to Integer or Integer to Double, leaves p2 untouched.
        /// </summary>
        public static void FillParameter(Parameter p1, Parameter p2, double koeff)
        {
            // Одинаковые типы
            if (p1.StorageType == StorageType.String && p2.StorageType == StorageType.String)
            {
                string val = p1.AsString();
                p2.Set(val);
            }
            if (p1.StorageType == StorageType.Double && p2.StorageType == StorageType.Double)
            {
                double val = p1.AsDouble() * koeff;
                val = UnitUtils.ConvertFromInternalUnits(val, p1.GetUnitTypeId()); // Перевод из внутренних единиц в единицы параметра
                val = UnitUtils.ConvertToInternalUnits(val, p1.GetUnitTypeId()); // Перевод из единиц параметра во внутренние
                p2.Set(val);
            }
            if (p1.StorageType == StorageType.Integer && p2.StorageType == StorageType.Integer)
            {
                double val = p1.AsInteger() * koeff;
                // Math.Round rounds halves to even: a value of 5 with koeff 0.5 gives 2.5, which
                // is written as 2.
                p2.Set((int)System.Math.Round(val));
            }
            //p1-double, p1-string
            if (p1.StorageType == StorageType.Double && p2.StorageType == StorageType.String)
            {
                double val = p1.AsDouble() * koeff;
                val = UnitUtils.ConvertFromInternalUnits(val, p1.GetUnitTypeId()); // Перевод из внутренних единиц в единицы параметра
                // The number is written in p1's display units with the current culture's number
                // format, so the decimal separator depends on the machine.
                p2.Set(System.Convert.ToString(val));
            }
            //p1-integer,p2-string
            if (p1.StorageType == StorageType.Integer && p2.StorageType == StorageType.String)
            {
                // AsValueString gives the displayed text, which is scaled only when it parses as a
                // whole number: "3" with koeff 2 becomes "6", and any other text is copied
                // unchanged.
                string res = p1.AsValueString();
                if (int.TryParse(res, out var result))
                {
                    double val = result * koeff;
                    res = System.Convert.ToString(val);
                }
                p2.Set(System.Convert.ToString(res));
            }
            if (p1.StorageType == StorageType.ElementId && p2.StorageType == StorageType.ElementId)
            {
                ElementId val = p1.AsElementId();
                p2.Set(val);
            }
            if (p1.StorageType == StorageType.ElementId && p2.StorageType == StorageType.String)
            {
                string val = p1.AsValueString();
                p2.Set(val);
            }
            //p1 - string,p2-double
            if (p1.StorageType == StorageType.String && p2.StorageType == StorageType.Double)
            {
                string res = p1.AsString();
                // A failed parse leaves result at 0, so text that does not parse writes 0; the
                // number is taken to be in p2's units.
                double.TryParse(res, out var result);
                double val = UnitUtils.ConvertToInternalUnits(result * koeff, p2.GetUnitTypeId()); // единицы параметра во внутренние
                p2.Set(val);
            }
            //p1 - string, p2-integer
            if (p1.StorageType == StorageType.String && p2.StorageType == StorageType.Integer)
            {
                string res = p1.AsString();
                // koeff is not applied here, and text that does not parse also writes 0.
                double.TryParse(res, out var result);
                p2.Set((int)System.Math.Round(result));
            } 
        }
        public static void FillParameterFromString(Parameter p1, string znach)
        {
            if (p1.StorageType == StorageType.String)
            {
                p1.Set(znach);
            }
            if (p1.StorageType == StorageType.Double || p1.StorageType == StorageType.Integer)
            {
                bool res;
                // Unlike FillParameter, a failed parse leaves the parameter unchanged.
                res = double.TryParse(znach, out var result);
                if (res)
                {
                    // An Integer parameter gets the number rounded to the nearest integer.
                    if (p1.StorageType == StorageType.Integer)
                        p1.Set((int)System.Math.Round(result));
                    else
                    {
                        double val = UnitUtils.ConvertToInternalUnits(result, p1.GetUnitTypeId()); // единицы параметра во внутренние
                        p1.Set(val);
                    }
                }
            }
        }
        /// <summary>
        /// Both collections are filled in place and must already exist. dict.Add throws if a
        /// BuiltInCategory key is already present, so a dictionary holding entries from an earlier
        /// call can fail. Only one level of subcategories is visited.
        /// </summary>
        public static void GetAllCategoties(Document doc, ref Dictionary<BuiltInCategory, string> dict, ref List<string> allCat)
        {
            Categories cats = doc.Settings.Categories;
            foreach (Category cat in cats)
            {
                if (cat.AllowsBoundParameters)
                {
                    allCat.Add(cat.Name);
                    BuiltInCategory symbol =
                    (BuiltInCategory)System.Enum.Parse(typeof(BuiltInCategory), System.Convert.ToString(cat.Id));
                    dict.Add(symbol, cat.Name);

                    List<Category> addСat = cat.SubCategories.Cast<Category>().ToList();
                    if (addСat.Count > 0)
                        foreach (Category catItem in addСat)
                        {
                            if (catItem.AllowsBoundParameters)
                            {
                                allCat.Add(catItem.Name);
                                 symbol = (BuiltInCategory)System.Enum.Parse(typeof(BuiltInCategory), System.Convert.ToString(catItem.Id));
                                dict.Add(symbol, catItem.Name);
                            }
                        }
                    
                }
            }
            // Only the name list is sorted; the dictionary keeps no order.
            allCat.Sort();
        }
    }
}
