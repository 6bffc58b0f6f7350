// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewPlan.
namespace Autodesk.Revit.DB
{
    public class ViewPlan : View
    {
        public ViewPlan(Document document, ViewType viewType, Level level) : base(document, viewType) { GenLevel = level; LevelId = level?.Id ?? ElementId.InvalidElementId; }
        public PlanViewRange GetViewRange() => viewRange ?? (viewRange = new PlanViewRange(GenLevel?.Id));
        PlanViewRange viewRange;

        public View CreateViewTemplate()
        {
            ViewPlan t = (ViewPlan)CopyTo(Document);
            t.IsTemplate = true;
            t.Name = Name + " (шаблон)";
            return t;
        }
        public static ViewPlan Create(Document document, ElementId viewFamilyTypeId, ElementId levelId)
        {
            ViewFamily f = ((ViewFamilyType)document.GetElement(viewFamilyTypeId)).ViewFamily;
            Level level = (Level)document.GetElement(levelId);
            ViewPlan v = new ViewPlan(document, f == ViewFamily.CeilingPlan ? ViewType.CeilingPlan : f == ViewFamily.StructuralPlan ? ViewType.EngineeringPlan
                : f == ViewFamily.AreaPlan ? ViewType.AreaPlan : ViewType.FloorPlan, level) { Name = level.Name };
            v.ChangeTypeId(viewFamilyTypeId);
            return v;
        }
    }
}
