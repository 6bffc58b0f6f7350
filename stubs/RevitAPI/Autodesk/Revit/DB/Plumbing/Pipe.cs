// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Plumbing.Pipe.
namespace Autodesk.Revit.DB.Plumbing
{
    public class Pipe : MEPCurve
    {
        public Pipe(Document document) : base(document) { Category = Category.GetCategory(document, BuiltInCategory.OST_PipeCurves); }
        public PipeType PipeType { get => Document.GetElement(GetTypeId()) as PipeType; set => ChangeTypeId(value.Id); }
    }
}
