using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace LannoVo {
    /// <summary>
    /// Spisok parkametrov-properties elementa
    /// </summary>
    public class ElementParametersInfo {

        public Element el { get; set; }
        public List<Parameter> ListParameters { get; set; }
        public ElementParametersInfo( Element el, List<Parameter> ListParameters ) {
            this.el = el;
            this.ListParameters = ListParameters;
        }
        public ElementParametersInfo() { }
    }

    /// <summary>
    /// Poisk BuiltInCategory po imeni kategorii
    /// </summary>
    public static class CategoryHelper {
        //New List with Builtincategory
        public static List<BuiltInCategory> AllBuiltInCategory;
        //Fill exist category in BuiltInCategory for only this project
        public static void FillListBuiltInCategory( Autodesk.Revit.DB.Document doc ) {
            // Rebuilt on each call. It keeps only the enum values that resolve to a category in
            // the given document.
            AllBuiltInCategory = new List<BuiltInCategory>();
            IEnumerable<BuiltInCategory> allBuiltInCategories = ( BuiltInCategory[] ) Enum.GetValues(typeof ( BuiltInCategory));
            foreach(var bic in allBuiltInCategories) {
                // Values for which GetCategory throws are skipped.
                try {
                    Category cat = Category.GetCategory(doc, bic);
                    if(cat != null)
                        AllBuiltInCategory.Add(bic);
                }
                catch {
                    //Do nothing
                }
            }
        }
        //GetBuiltInCategory by Name
        public static BuiltInCategory GetBuiltInCategory(Autodesk.Revit.DB.Document doc, string categoryName) {
            //Fill BuiltInCategory for the first Run 
            if(AllBuiltInCategory == null)
                 FillListBuiltInCategory(doc);
            // If no category has that name, default(BuiltInCategory) is returned. The list is
            // filled only on the first call and reused afterwards.
            BuiltInCategory tCategory = AllBuiltInCategory.Where( x => Category.GetCategory(doc, x)?.Name == categoryName).FirstOrDefault();
            return tCategory;
        }
    }
}
