/*
 * Finds a base point element and a named extensible-storage schema attached to an element; GetBTP
 * supplies an element that GetScheme can then search.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using System;
using System.Collections.Generic;

namespace MelreRa
{
    public static class HelpEntity
    {
        /// <summary>
        /// Scans every BasePoint and returns the first whose category id equals the fixed value
        /// -2001271, or null when none matches.
        /// </summary>
        public static Element GetBTP(Document doc)
        {
            FilteredElementCollector collector = new FilteredElementCollector(doc);
            IList<Element> elementList = collector.OfClass(typeof(BasePoint)).ToElements();
            Element BTP = null;
            foreach (Element element in elementList)
            {
                if (element.Category.Id.Value == -2001271)
                {
                    BTP = element;
                    break;
                }
            }
            return BTP;
        }

        public static Schema GetScheme(Element BTP, string nameScheme)
        {
            // Lists only the schemas that have entities on this element; returns the schema for
            // the first GUID whose SchemaName matches exactly, or null otherwise.
            IList<Guid> guids = BTP.GetEntitySchemaGuids();
            Schema scheme = null;
            if (guids.Count != 0)
            {
                foreach (Guid guid in guids)
                {
                    if (Schema.Lookup(guid).SchemaName == nameScheme)
                    {
                        scheme = Schema.Lookup(guid);
                        break;
                    }
                }
            }
            return scheme;
        }

    }


}
