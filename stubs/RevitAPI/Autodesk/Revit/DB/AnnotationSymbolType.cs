// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.AnnotationSymbolType.
namespace Autodesk.Revit.DB
{
    public class AnnotationSymbolType : FamilySymbol
    {
        public AnnotationSymbolType(Document document, Family family) : base(document, family) { }
    }
}
