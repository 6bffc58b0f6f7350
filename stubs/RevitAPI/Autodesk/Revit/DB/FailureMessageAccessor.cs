// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FailureMessageAccessor.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class FailureMessageAccessor
    {
        public FailureSeverity GetSeverity() => FailureSeverity.Warning;
        public ICollection<ElementId> GetFailingElementIds() => new List<ElementId>();
    }
}
