// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.CurtainGrid.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class CurtainGrid
    {
        public ICollection<ElementId> GetMullionIds() => mullions;
        public ICollection<ElementId> GetPanelIds() => panels;
        internal readonly List<ElementId> mullions = new List<ElementId>(), panels = new List<ElementId>();
    }
}
