// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DuplicateTypeNamesHandlerArgs.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class DuplicateTypeNamesHandlerArgs
    {
        readonly ICollection<ElementId> ids;
        internal DuplicateTypeNamesHandlerArgs(ICollection<ElementId> ids) { this.ids = ids; }
    }
}
