// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FamilyInstance.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.DB
{
    public class FamilyInstance : Instance
    {
        public FamilyInstance(Document document, FamilySymbol symbol) : base(document) { ChangeTypeId(symbol.Id); Category = symbol.Category; }
        public FamilySymbol Symbol { get => Document.GetElement(GetTypeId()) as FamilySymbol; set => ChangeTypeId(value.Id); }
        public override string Name { get => Symbol?.Name ?? base.Name; set => base.Name = value; }
        public Element Host { get; set; }
        public FamilyInstance SuperComponent { get; set; }
        public StructuralType StructuralType { get; set; } = StructuralType.NonStructural;
        public Room Room { get; set; }
        public Room FromRoom { get; set; }
        public Room ToRoom { get; set; }
        // Помещения по обе стороны двери на стадии (в заглушке - одни на все стадии)
        public Room get_FromRoom(Phase phase) => FromRoom;
        public Room get_ToRoom(Phase phase) => ToRoom;
        public MEPModel MEPModel { get; set; }
        public bool Mirrored { get; set; }
        public bool FacingFlipped { get; private set; }
        public bool HandFlipped { get; private set; }
        public XYZ FacingOrientation => FacingFlipped ? -GetTransform().BasisY : GetTransform().BasisY;
        public XYZ HandOrientation => HandFlipped ? -GetTransform().BasisX : GetTransform().BasisX;

        // Положение экземпляра: точка вставки и поворот вокруг Z (или начало линии размещения)
        public override Transform GetTransform()
        {
            if (Location is LocationPoint lp) return Transform.CreateTranslation(lp.Point).Multiply(Transform.CreateRotation(XYZ.BasisZ, lp.Rotation));
            if (Location is LocationCurve lc && lc.Curve is Line l)
                return Transform.CreateTranslation(l.GetEndPoint(0)).Multiply(Transform.CreateRotation(XYZ.BasisZ, XYZ.BasisX.AngleOnPlaneTo(l.Direction, XYZ.BasisZ)));
            return Transform.Identity;
        }
        // Разделение экземпляра на линии в доле длины: этот - до точки, новый - после
        public ElementId Split(double param)
        {
            Curve c = ((LocationCurve)Location).Curve;
            FamilyInstance part = (FamilyInstance)CopyTo(Document);
            XYZ p = c.Evaluate(param, true);
            Location = new LocationCurve(Line.CreateBound(c.GetEndPoint(0), p));
            part.Location = new LocationCurve(Line.CreateBound(p, c.GetEndPoint(1)));
            return part.Id;
        }
        public ICollection<ElementId> GetSubComponentIds() => Document.Elements.OfType<FamilyInstance>().Where(f => f.SuperComponent == this).Select(f => f.Id).ToList();
        public GeometryElement GetSymbolGeometry() => get_Geometry(new Options());
        public GeometryElement GetInstanceGeometry() => get_Geometry(new Options());
        // Экземпляр на уровне: уровень (Id встроенного параметра -1002062, в перечислении BuiltInParameter без имени)
        // и отметка от уровня - высота точки вставки над уровнем; её запись поднимает экземпляр
        internal override Parameter BuiltIn(BuiltInParameter id)
        {
            if (!(Document.GetElement(LevelId) is Level)) return base.BuiltIn(id);
            if (id == (BuiltInParameter)(-1002062)) return Tied(id, StorageType.ElementId, e => e.LevelId);
            if (id != BuiltInParameter.INSTANCE_ELEVATION_PARAM || !(Location is LocationPoint)) return base.BuiltIn(id);
            return Tied(id, StorageType.Double, e => ((LocationPoint)e.Location).Point.Z - ((Level)e.Document.GetElement(e.LevelId)).Elevation, (e, v) =>
            {
                XYZ p = ((LocationPoint)e.Location).Point;
                ((LocationPoint)e.Location).Point = new XYZ(p.X, p.Y, ((Level)e.Document.GetElement(e.LevelId)).Elevation + (double)v);
            });
        }
        internal override bool DependsOn(ElementId id) => Host?.Id == id || SuperComponent?.Id == id || base.DependsOn(id);
    }
}
