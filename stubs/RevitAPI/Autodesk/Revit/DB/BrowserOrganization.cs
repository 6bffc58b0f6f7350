// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.BrowserOrganization.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    // Организация диспетчера проекта: папки - значения параметров группировки элемента
    public class BrowserOrganization : Element
    {
        public BrowserOrganization(Document document) : base(document) { }
        public BrowserOrganizationType Type { get; set; }
        public IList<ElementId> GroupingParameterIds { get; set; } = new List<ElementId>();
        public IList<FolderItemInfo> GetFolderItems(ElementId elementId)
        {
            Element e = Document.GetElement(elementId);
            return GroupingParameterIds.Select(id => new FolderItemInfo(id, e.parameters.FirstOrDefault(p => p.Id == id)?.AsValueString() ?? "")).ToList();
        }
        static BrowserOrganization Current(Document document, BrowserOrganizationType type) =>
            document.Elements.OfType<BrowserOrganization>().FirstOrDefault(b => b.Type == type) ?? new BrowserOrganization(document) { Type = type, Name = "Все" };
        public static BrowserOrganization GetCurrentBrowserOrganizationForViews(Document document) => Current(document, BrowserOrganizationType.Views);
        public static BrowserOrganization GetCurrentBrowserOrganizationForSheets(Document document) => Current(document, BrowserOrganizationType.Sheets);
        public static BrowserOrganization GetCurrentBrowserOrganizationForSchedules(Document document) => Current(document, BrowserOrganizationType.Schedules);
    }
}
