// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Panel.
namespace Autodesk.Revit.DB
{
    public class Panel : FamilyInstance
    {
        public Panel(Document document, FamilySymbol symbol) : base(document, symbol) { }
    }
}
