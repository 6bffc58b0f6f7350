/*
 * Holds parameter data gathered from Revit elements and maps category names back to
 * BuiltInCategory values. ElementParametersInfo pairs one element with a list of its Parameter
 * objects. ParameterInfo records a parameter's name, storage type, id text and type/write flags.
 * CategoryHelper keeps a static list of the BuiltInCategory values that resolve to a real category
 * in a document, and searches it by name.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteVan
{
    public class ElementParametersInfo
    {
        public Element el { get; set; }
        public List<Parameter> ListParameters { get; set; }
        
        public ElementParametersInfo(Element el, List<Parameter> ListParameters)
        {
            this.el = el;
            this.ListParameters = ListParameters;
        }
        public ElementParametersInfo() { }
    }
    public static class CategoryHelper
    {
        /// <summary>
        /// Static cache shared by every caller; GetBuiltInCategory fills it from the first document
        /// it receives and reuses that list for any later document.
        /// </summary>
        public static List<BuiltInCategory> AllBuiltInCategory;
        public static void FillListBuiltInCategory(Document doc)
        {
            AllBuiltInCategory = new List<BuiltInCategory>();
            var builtInCategories = Enum.GetValues(typeof(BuiltInCategory)).Cast<BuiltInCategory>();
            foreach (var builtInCategory in builtInCategories)
            {
                // Category.GetCategory can throw for some enum values; the empty catch skips such
                // a value instead of ending the scan.
                try
                {
                    var category = Category.GetCategory(doc, builtInCategory);
                    if (category != null)
                        AllBuiltInCategory.Add(builtInCategory);
                }
                catch { }
            }
        }
        public static BuiltInCategory GetBuiltInCategory(Document doc, string categoryName)
        {
            if (AllBuiltInCategory == null)
                FillListBuiltInCategory(doc);
            // Compares category display names exactly; when nothing matches, FirstOrDefault yields
            // the enum's zero value, not null.
            BuiltInCategory res = AllBuiltInCategory
                .Where(x => Category.GetCategory(doc, x)?.Name == categoryName)
                .FirstOrDefault();
            return res;
        }
    }

    public class ParameterInfo
    {
        public string parameterName { get; set; }
        public StorageType storageType { get; set; }
        public string parameterId { get; set; }
        public bool isParType { get; set; }
        public bool isWrite { get; set; }
        public ParameterInfo(string parameterName, StorageType storageType, string parameterId, bool isParType, bool isWrite)
        {
            this.parameterName = parameterName;
            this.storageType = storageType;
            this.parameterId = parameterId;
            this.isParType = isParType;
            this.isWrite = isWrite;
        }
    }
}
