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

        public Autodesk.Revit.DB.Opening NewOpening(Autodesk.Revit.DB.Wall wall, XYZ pntStart, XYZ pntEnd) => new Autodesk.Revit.DB.Opening(document, wall, pntStart, pntEnd);
        public Group NewGroup(ICollection<ElementId> elementIds)
        {
            Group g = new Group(document) { Name = "Группа " + (document.Elements.OfType<Group>().Count() + 1) };
            foreach (ElementId id in elementIds) document.GetElement(id).GroupId = g.Id;
            return g;
        }

        // Пространство в точке плана на уровне: высота по умолчанию, как у Revit, 8 футов над уровнем
        public Autodesk.Revit.DB.Mechanical.Space NewSpace(Level level, Phase phase, UV point)
        {
            XYZ p = new XYZ(point.U, point.V, level.Elevation);
            return new Autodesk.Revit.DB.Mechanical.Space(document)
            {
                LevelId = level.Id,
                CreatedPhaseId = phase?.Id ?? ElementId.InvalidElementId,
                Location = new LocationPoint(p),
                BoundingBox = new BoundingBoxXYZ { Min = p, Max = p + new XYZ(0, 0, 8) }
            };
        }
    }
}
