/*
 * Resolves a Revit BuiltInCategory from a category display name. A static list, filled on first
 * lookup, holds each enum value for which Category.GetCategory returns a category in the given
 * document. Lookups scan that list comparing names. The list reflects whichever document filled it
 * and is only rebuilt when FillListBuiltInCategory is called again.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BriraRel
{
    public static class CategoryHelper
    {
        public static List<BuiltInCategory> AllBuiltInCategory;
        public static void FillListBuiltInCategory(Document doc)
        {
            AllBuiltInCategory = new List<BuiltInCategory>();
            IEnumerable<BuiltInCategory> enumValues = Enum.GetValues(typeof(BuiltInCategory)).Cast<BuiltInCategory>();
            foreach (BuiltInCategory bic in enumValues)
            {
                // Exceptions from GetCategory are swallowed so one failing enum value does not
                // stop the scan.
                try
                {
                    Category cat = Category.GetCategory(doc, bic);
                    if (cat != null)
                        AllBuiltInCategory.Add(bic);
                }
                catch { }
            }
        }
        public static BuiltInCategory GetBuiltInCategory(Document doc, string categoryName)
        {
            if (AllBuiltInCategory == null)
                FillListBuiltInCategory(doc);
            // When no category name matches, FirstOrDefault returns default(BuiltInCategory), the
            // enum member whose value is 0.
            BuiltInCategory bic = AllBuiltInCategory.Where(x => NameMatches(doc, x, categoryName)).FirstOrDefault();
            return bic;
        }
        private static bool NameMatches(Document doc, BuiltInCategory bic, string categoryName)
        {
            try
            {
                Category cat = Category.GetCategory(doc, bic);
                return cat != null && cat.Name == categoryName;
            }
            catch
            {
                return false;
            }
        }
    }
}
