// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.PlanViewRange.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class PlanViewRange
    {
        readonly Dictionary<PlanViewPlane, ElementId> levels = new Dictionary<PlanViewPlane, ElementId>();
        readonly Dictionary<PlanViewPlane, double> offsets = new Dictionary<PlanViewPlane, double>();
        internal PlanViewRange(ElementId levelId)
        {
            foreach (PlanViewPlane p in System.Enum.GetValues(typeof(PlanViewPlane))) { levels[p] = levelId ?? ElementId.InvalidElementId; offsets[p] = 0; }
            offsets[PlanViewPlane.TopClipPlane] = 7.5; offsets[PlanViewPlane.CutPlane] = 4;
        }
        public ElementId GetLevelId(PlanViewPlane planViewPlane) => levels[planViewPlane];
        public double GetOffset(PlanViewPlane planViewPlane) => offsets[planViewPlane];
    }
}
