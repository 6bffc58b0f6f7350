// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Group.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Group : Element
    {
        public Group(Document document) : base(document) { }
        public GroupType GroupType { get => Document.GetElement(GetTypeId()) as GroupType; set => ChangeTypeId(value.Id); }
        public IList<ElementId> GetMemberIds() => Document.Elements.Where(e => e.GroupId == Id).Select(e => e.Id).ToList();
        public ICollection<ElementId> UngroupMembers()
        {
            IList<ElementId> ids = GetMemberIds();
            foreach (ElementId id in ids) Document.GetElement(id).GroupId = ElementId.InvalidElementId;
            Document.Delete(Id);
            return ids;
        }
    }
}
