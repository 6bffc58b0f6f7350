// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Mechanical.Duct.
namespace Autodesk.Revit.DB.Mechanical
{
    public class Duct : MEPCurve
    {
        public Duct(Document document) : base(document) { Category = Category.GetCategory(document, BuiltInCategory.OST_DuctCurves); }
        public DuctType DuctType { get => Document.GetElement(GetTypeId()) as DuctType; set => ChangeTypeId(value.Id); }
    }
}
