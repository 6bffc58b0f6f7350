// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewSheet.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ViewSheet : View
    {
        public ViewSheet(Document document) : base(document, ViewType.DrawingSheet)
        {
            Category = Category.GetCategory(document, BuiltInCategory.OST_Sheets);
            new Parameter(this, BuiltInParameter.SHEET_NAME, StorageType.String).value = "";
            new Parameter(this, BuiltInParameter.SHEET_NUMBER, StorageType.String).value = "";
        }
        // Имя и номер листа - значения его параметров SHEET_NAME и SHEET_NUMBER
        public override string Name { get => get_Parameter(BuiltInParameter.SHEET_NAME).AsString(); set => get_Parameter(BuiltInParameter.SHEET_NAME).Set(value); }
        public string SheetNumber { get => get_Parameter(BuiltInParameter.SHEET_NUMBER).AsString(); set => get_Parameter(BuiltInParameter.SHEET_NUMBER).Set(value); }
        public bool IsPlaceholder { get; set; }
        public ElementId SheetCollectionId { get; set; } = ElementId.InvalidElementId;
        public ICollection<ElementId> GetAllViewports() => Document.Elements.OfType<Viewport>().Where(v => v.SheetId == Id).Select(v => v.Id).ToList();

        // Лист с основной надписью данного типа (габарит надписи - габарит её типа); номер - следующий свободный
        public static ViewSheet Create(Document document, ElementId titleBlockTypeId)
        {
            int n = document.Elements.OfType<ViewSheet>().Count() + 1;
            ViewSheet sheet = new ViewSheet(document) { SheetNumber = n.ToString(), Name = "Без имени" };
            if (titleBlockTypeId != ElementId.InvalidElementId)
            {
                FamilySymbol symbol = (FamilySymbol)document.GetElement(titleBlockTypeId);
                new FamilyInstance(document, symbol) { OwnerViewId = sheet.Id, BoundingBox = symbol.BoundingBox };
            }
            return sheet;
        }
    }
}
