/*
 * Finds a base point element in a Revit document and, on a given element, the first attached
 * extensible storage schema with a given name; both lookups return null when nothing matches.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using System;
using System.Collections.Generic;
using System.Windows;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.ListView;

namespace LannoVo
{
    public static class HelpEntity
    {
        public static Element GetBTP(Document doc)
        {
            FilteredElementCollector col = new FilteredElementCollector(doc);

            IList<Element> elements = col.OfClass(typeof(BasePoint)).ToElements();
            Element btp = null;
            foreach (Element el in elements)
            {
                // The first base point whose category id equals this fixed value wins; later
                // matches are ignored.
                if (el.Category.Id.Value == -2001271)
                {
                    btp = el;
                    break;
                }
            }

            return btp;
        }

        public static Schema GetScheme(Element BTP, string nameScheme)
        {
            IList<Guid> guidList = BTP.GetEntitySchemaGuids();

            Schema shema = null;
            if (guidList.Count != 0)
            {
                foreach (Guid item in guidList)
                {
                    // Schema names are compared with ordinal, case-sensitive string equality, so
                    // the first matching GUID in the element's list decides the result.
                    if (Schema.Lookup(item).SchemaName == nameScheme)
                    {
                        shema = Schema.Lookup(item);
                        break;
                    }
                }
            }

            return shema;
        }
    }
}
