// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ParameterFilterUtilities.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public static class ParameterFilterUtilities
    {
        // Параметры, которые есть у элементов (или их типов) каждой из категорий
        public static ICollection<ElementId> GetFilterableParametersInCommon(Document aDoc, ICollection<ElementId> categories)
        {
            HashSet<ElementId> common = null;
            foreach (ElementId cat in categories)
            {
                HashSet<ElementId> ids = new HashSet<ElementId>(aDoc.Elements.Where(e => e.Category != null && e.Category.Id == cat).SelectMany(e => e.parameters).Select(p => p.Id));
                if (common == null) common = ids; else common.IntersectWith(ids);
            }
            return (common ?? new HashSet<ElementId>()).ToList();
        }
    }
}
