// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewDrafting.
namespace Autodesk.Revit.DB
{
    public class ViewDrafting : View
    {
        public ViewDrafting(Document document) : base(document, ViewType.DraftingView) { }
        public static ViewDrafting Create(Document document, ElementId viewFamilyTypeId)
        {
            ViewDrafting v = new ViewDrafting(document) { Name = "Чертёжный вид" };
            v.ChangeTypeId(viewFamilyTypeId);
            return v;
        }
    }
}
