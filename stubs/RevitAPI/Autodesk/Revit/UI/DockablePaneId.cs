// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.DockablePaneId.
using System;

namespace Autodesk.Revit.UI
{
    public class DockablePaneId
    {
        public DockablePaneId(Guid value) { Guid = value; }
        public Guid Guid { get; }
        public override bool Equals(object obj) => obj is DockablePaneId o && o.Guid == Guid;
        public override int GetHashCode() => Guid.GetHashCode();
    }
}
