// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewSheet.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ViewSheet : View
    {
        public ViewSheet(Document document) : base(document, ViewType.DrawingSheet) { Category = Category.GetCategory(document, BuiltInCategory.OST_Sheets); }
        public string SheetNumber { get; set; } = "";
        public bool IsPlaceholder { get; set; }
        public ElementId SheetCollectionId { get; set; } = ElementId.InvalidElementId;
        public ICollection<ElementId> GetAllViewports() => Document.Elements.OfType<Viewport>().Where(v => v.SheetId == Id).Select(v => v.Id).ToList();

        // Лист с основной надписью данного типа; номер - следующий свободный
        public static ViewSheet Create(Document document, ElementId titleBlockTypeId)
        {
            int n = document.Elements.OfType<ViewSheet>().Count() + 1;
            ViewSheet sheet = new ViewSheet(document) { SheetNumber = n.ToString(), Name = "Без имени" };
            if (titleBlockTypeId != ElementId.InvalidElementId)
                new FamilyInstance(document, (FamilySymbol)document.GetElement(titleBlockTypeId)) { OwnerViewId = sheet.Id };
            return sheet;
        }
    }
}
