// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.UpdaterId.
using System;

namespace Autodesk.Revit.DB
{
    public class UpdaterId
    {
        readonly AddInId addInId;
        readonly Guid guid;
        public UpdaterId(AddInId id, Guid guid) { addInId = id; this.guid = guid; }
        public Guid GetGUID() => guid;
        public override bool Equals(object obj) => obj is UpdaterId o && o.guid == guid && o.addInId.GetGUID() == addInId.GetGUID();
        public override int GetHashCode() => guid.GetHashCode();
    }
}
