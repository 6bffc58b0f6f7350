// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Plumbing.PipeInsulation.
namespace Autodesk.Revit.DB.Plumbing
{
    public class PipeInsulation : InsulationLiningBase
    {
        public PipeInsulation(Document document) : base(document) { }
        // Изоляция на трубе (или фитинге): тип изоляции и толщина, также в параметре толщины
        public static PipeInsulation Create(Document document, ElementId pipeOrContentElementId, ElementId pipeInsulationTypeId, double Thickness)
        {
            PipeInsulation i = new PipeInsulation(document) { HostElementId = pipeOrContentElementId, Thickness = Thickness, Category = Category.GetCategory(document, BuiltInCategory.OST_PipeInsulations) };
            i.ChangeTypeId(pipeInsulationTypeId);
            new Parameter(i, BuiltInParameter.RBS_PIPE_INSULATION_THICKNESS, StorageType.Double).Set(Thickness);
            return i;
        }
    }
}
