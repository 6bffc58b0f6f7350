// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.AddInId.
using System;

namespace Autodesk.Revit.DB
{
    public class AddInId
    {
        readonly Guid guid;
        public AddInId(Guid val) { guid = val; }
        public Guid GetGUID() => guid;
    }
}
