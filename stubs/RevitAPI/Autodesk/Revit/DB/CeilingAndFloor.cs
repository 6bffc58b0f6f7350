// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.CeilingAndFloor.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CeilingAndFloor : HostObject
    {
        public CeilingAndFloor(Document document) : base(document) { }

        // Перекрытие по контурам на уровне: площадь (м² контура минус отверстия), уровень и смещение - параметрами,
        // габарит - по контурам от уровня на толщину типа
        internal static T Create<T>(T element, Document document, IList<CurveLoop> profile, ElementId typeId, ElementId levelId, BuiltInParameter offset) where T : CeilingAndFloor
        {
            element.ChangeTypeId(typeId);
            element.LevelId = levelId;
            List<XYZ> pts = profile.SelectMany(l => l.SelectMany(c => c.Tessellate())).ToList();
            double area = Math.Abs(profile.Select(l => l.SelectMany(c => c.Tessellate().Take(c.Tessellate().Count - 1)).ToList())
                .Select((p, i) => (i == 0 ? 1 : -1) * Math.Abs(Enumerable.Range(0, p.Count).Sum(k => p[k].X * p[(k + 1) % p.Count].Y - p[(k + 1) % p.Count].X * p[k].Y) / 2)).Sum());
            double z = (document.GetElement(levelId) as Level)?.Elevation ?? 0;
            double thickness = (document.GetElement(typeId) as HostObjAttributes)?.GetCompoundStructure()?.GetWidth() ?? 0;
            element.BoundingBox = new BoundingBoxXYZ(new XYZ(pts.Min(p => p.X), pts.Min(p => p.Y), z - thickness), new XYZ(pts.Max(p => p.X), pts.Max(p => p.Y), z));
            new Parameter(element, BuiltInParameter.LEVEL_PARAM, StorageType.ElementId).Set(levelId);
            new Parameter(element, offset, StorageType.Double).Set(0.0);
            new Parameter(element, BuiltInParameter.HOST_AREA_COMPUTED, StorageType.Double) { IsReadOnly = true }.value = area;
            return element;
        }
    }
}
