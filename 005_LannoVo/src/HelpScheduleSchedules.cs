/*
 * Finds a schedule view by exact name, returning the first match the collector yields, or null
 * when none matches.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace LannoVo
{
    public static class HelpScheduleSchedules
    {
        public static Element GetSchedule(Document doc, string name)
        {
            List<Element> sel = new FilteredElementCollector(doc)
                .OfClass(typeof(ViewSchedule))
                .WhereElementIsNotElementType()
                .ToElements().ToList();

            Element schedule = null;
            // The cast to ViewSchedule holds because the collector keeps only that class.
            foreach (ViewSchedule el in sel)
            {
                if (el.Name == name)
                {
                    schedule = el;
                    break;
                }
            }
            return schedule;
        }
    }
}
