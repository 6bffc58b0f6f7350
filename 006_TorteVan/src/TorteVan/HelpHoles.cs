/*
 * Finds generic-model family instances whose type carries a filter parameter containing the hole
 * marker. It then turns each one into a HoleInfo for every solid in its fine-detail geometry,
 * tagged vert or gor from the same parameter. GetAllHolesInfo relies on GetAllHoles to pick the
 * elements, and onView limits the search to the active view.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace TorteVan
{
    public class HelpHoles
    {
        /// <summary>
        /// Produces one entry per top-level Solid, so a hole whose geometry holds two solids gives
        /// two entries, and a hole with none gives zero.
        /// </summary>
        public List<HoleInfo> GetAllHolesInfo(Document doc, bool onView)
        {
            List<HoleInfo> result = new List<HoleInfo>();

            List<Element> holes = GetAllHoles(doc, onView);

            Options op = new Options();
            // Fine detail with non-visible objects makes get_Geometry return the fullest solid set
            // instead of only what the view would draw.
            op.IncludeNonVisibleObjects = true;
            op.DetailLevel = ViewDetailLevel.Fine;

            foreach (Element hole in holes)
            {
                // Stays vert when the parameter is missing or null. If the string holds both
                // markers, the gor check runs second and wins.
                typeHole typeHole = typeHole.vert;

                FamilyInstance fi = hole as FamilyInstance;
                // The cast is not null-checked because GetAllHoles only returns FamilyInstance
                // elements.
                FamilySymbol fs = fi.Symbol;

                if (fs.GetParameters(HoleConstants.nameFilterPar).Count != 0)
                {
                    string filter = fs.GetParameters(HoleConstants.nameFilterPar).FirstOrDefault().AsString();
                    if (filter != null && filter.Contains(HoleConstants.filterVert)) typeHole = typeHole.vert;
                    if (filter != null && filter.Contains(HoleConstants.filterGor)) typeHole = typeHole.gor;
                }

                GeometryElement ge = hole.get_Geometry(op);
                // Only objects that are directly Solid are kept, and GeometryInstance entries are
                // not expanded.
                foreach (GeometryObject o in ge)
                {
                    if (o is Solid)
                    {
                        Solid s = o as Solid;
                        result.Add(new HoleInfo(hole, s, typeHole));
                    }
                }
            }

            return result;
        }

        public List<Element> GetAllHoles(Document doc, bool onView)
        {
            List<Element> AllElements = new List<Element>();
            List<Element> AllHoles = new List<Element>();

            // When onView is false the whole document is scanned; otherwise the collector is
            // restricted to elements visible in the active view.
            if (!onView) AllElements = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_GenericModel).WhereElementIsNotElementType().ToElements().ToList();
            else AllElements = new FilteredElementCollector(doc, doc.ActiveView.Id).OfCategory(BuiltInCategory.OST_GenericModel).WhereElementIsNotElementType().ToElements().ToList();

            foreach (Element el in AllElements)
            { 
                if (el is FamilyInstance)
                {
                    FamilyInstance fi = el as FamilyInstance;
                    FamilySymbol fs = fi.Symbol;

                    // Only the first parameter with that name is read, and types lacking it are
                    // dropped.
                    if (fs.GetParameters(HoleConstants.nameFilterPar).Count != 0)
                    {
                        string str = fs.GetParameters(HoleConstants.nameFilterPar).FirstOrDefault().AsString();
                        if (str != null && str.Contains(HoleConstants.filterHole)) AllHoles.Add(el);
                    }
                }
            }

            return AllHoles;
        }
    }
}
