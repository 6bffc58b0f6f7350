// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Mechanical.DuctInsulation.
namespace Autodesk.Revit.DB.Mechanical
{
    public class DuctInsulation : InsulationLiningBase
    {
        public DuctInsulation(Document document) : base(document) { }
        // Изоляция на воздуховоде (или фитинге): тип изоляции и толщина, также в параметре толщины
        public static DuctInsulation Create(Document document, ElementId ductOrContentElementId, ElementId ductInsulationTypeId, double Thickness)
        {
            DuctInsulation i = new DuctInsulation(document) { HostElementId = ductOrContentElementId, Thickness = Thickness, Category = Category.GetCategory(document, BuiltInCategory.OST_DuctInsulations) };
            i.ChangeTypeId(ductInsulationTypeId);
            new Parameter(i, BuiltInParameter.RBS_DUCT_INSULATION_THICKNESS, StorageType.Double).Set(Thickness);
            return i;
        }
    }
}
