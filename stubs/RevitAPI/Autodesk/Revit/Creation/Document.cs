// Заглушка (stand-in) типа Revit API Autodesk.Revit.Creation.Document.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation
{
    public class Document : ItemFactoryBase
    {
        internal Document(Autodesk.Revit.DB.Document document) : base(document) { }

        public Group NewGroup(ICollection<ElementId> elementIds)
        {
            Group g = new Group(document) { Name = "Группа " + (document.Elements.OfType<Group>().Count() + 1) };
            foreach (ElementId id in elementIds) document.GetElement(id).GroupId = g.Id;
            return g;
        }
    }
}
