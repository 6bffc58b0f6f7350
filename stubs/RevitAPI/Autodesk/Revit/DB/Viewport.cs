// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Viewport.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Viewport : Element
    {
        public Viewport(Document document, ElementId sheetId, ElementId viewId) : base(document)
        {
            SheetId = sheetId; ViewId = viewId; OwnerViewId = sheetId;
            Category = Category.GetCategory(document, BuiltInCategory.OST_Viewports);
        }
        public ElementId SheetId { get; }
        public ElementId ViewId { get; }
        public XYZ BoxCenter { get; set; } = XYZ.Zero;
        public XYZ GetBoxCenter() => BoxCenter;
        public ViewportRotation Rotation { get; set; }
        public ICollection<ElementId> GetValidTypes() => Document.Elements.OfType<ElementType>().Where(t => t.Category?.Id == Category?.Id).Select(t => t.Id).ToList();
        internal override bool DependsOn(ElementId id) => ViewId == id || base.DependsOn(id);

        // Вид можно разместить на листе один раз (кроме легенд и спецификаций)
        public static bool CanAddViewToSheet(Document document, ElementId viewSheetId, ElementId viewId) =>
            !document.Elements.OfType<Viewport>().Any(v => v.ViewId == viewId) || ((View)document.GetElement(viewId)).ViewType == ViewType.Legend;
        public static Viewport Create(Document document, ElementId viewSheetId, ElementId viewId, XYZ point)
        {
            if (!CanAddViewToSheet(document, viewSheetId, viewId)) throw new Autodesk.Revit.Exceptions.ArgumentException("The view cannot be added to the sheet.");
            return new Viewport(document, viewSheetId, viewId) { BoxCenter = point };
        }
    }
}
