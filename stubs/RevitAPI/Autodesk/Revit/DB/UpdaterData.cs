// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.UpdaterData.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class UpdaterData
    {
        readonly Document document;
        readonly ICollection<ElementId> added, modified, deleted;
        public UpdaterData(Document document, ICollection<ElementId> added, ICollection<ElementId> modified, ICollection<ElementId> deleted)
        {
            this.document = document; this.added = added; this.modified = modified; this.deleted = deleted;
        }
        public Document GetDocument() => document;
        public ICollection<ElementId> GetAddedElementIds() => added.ToList();
        public ICollection<ElementId> GetModifiedElementIds() => modified.ToList();
        public ICollection<ElementId> GetDeletedElementIds() => deleted.ToList();
    }
}
