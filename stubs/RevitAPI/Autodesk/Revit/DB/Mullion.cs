// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Mullion.
namespace Autodesk.Revit.DB
{
    public class Mullion : FamilyInstance
    {
        public Mullion(Document document, FamilySymbol symbol) : base(document, symbol) { }
    }
}
