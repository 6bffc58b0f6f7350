// Заглушка (stand-in) типа Revit API Autodesk.Revit.Creation.ItemFactoryBase.
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation
{
    public class ItemFactoryBase
    {
        internal readonly Autodesk.Revit.DB.Document document;
        internal ItemFactoryBase(Autodesk.Revit.DB.Document document) { this.document = document; }

        // Экземпляр семейства: тип должен быть активирован, как в Revit
        FamilyInstance Place(FamilySymbol symbol, Location location)
        {
            if (!symbol.IsActive) throw new Autodesk.Revit.Exceptions.ArgumentException("The symbol is not active.");
            FamilyInstance fi = symbol is AnnotationSymbolType || symbol.Category != null && symbol.Category.CategoryType == CategoryType.Annotation
                ? new AnnotationSymbol(document, symbol) : new FamilyInstance(document, symbol);
            symbol.Family.GiveInstanceParameters(fi);
            fi.Location = location;
            return fi;
        }
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, StructuralType structuralType)
        {
            FamilyInstance fi = Place(symbol, new LocationPoint(location));
            fi.StructuralType = structuralType;
            return fi;
        }
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Element host, StructuralType structuralType)
        {
            FamilyInstance fi = NewFamilyInstance(location, symbol, structuralType);
            if (host is Level) fi.LevelId = host.Id;
            else { fi.Host = host; fi.LevelId = host?.LevelId ?? ElementId.InvalidElementId; }
            return fi;
        }
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Element host, Level level, StructuralType structuralType)
        {
            FamilyInstance fi = NewFamilyInstance(location, symbol, host, structuralType);
            fi.LevelId = level.Id;
            return fi;
        }
        public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, XYZ referenceDirection, Element host, StructuralType structuralType)
        {
            FamilyInstance fi = NewFamilyInstance(location, symbol, host, structuralType);
            ((LocationPoint)fi.Location).Rotate(Line.CreateUnbound(location, XYZ.BasisZ), XYZ.BasisX.AngleOnPlaneTo(referenceDirection, XYZ.BasisZ));
            return fi;
        }
        public FamilyInstance NewFamilyInstance(Curve curve, FamilySymbol symbol, Level level, StructuralType structuralType)
        {
            FamilyInstance fi = Place(symbol, new LocationCurve(curve));
            fi.LevelId = level.Id; fi.StructuralType = structuralType;
            return fi;
        }
        public FamilyInstance NewFamilyInstance(XYZ origin, FamilySymbol symbol, View specView)
        {
            FamilyInstance fi = Place(symbol, new LocationPoint(origin));
            fi.OwnerViewId = specView.Id;
            return fi;
        }
        public FamilyInstance NewFamilyInstance(Line line, FamilySymbol symbol, View specView)
        {
            FamilyInstance fi = Place(symbol, new LocationCurve(line));
            fi.OwnerViewId = specView.Id;
            return fi;
        }

        // Настроек маршрутизации (routing preferences) в заглушке нет, поэтому соединительной муфты нет, как в Revit без неё
        public FamilyInstance NewUnionFitting(Connector connector1, Connector connector2) =>
            throw new Autodesk.Revit.Exceptions.InvalidOperationException("No union fitting is defined in the routing preferences.");
        public FamilyInstance NewElbowFitting(Connector connector1, Connector connector2) =>
            throw new Autodesk.Revit.Exceptions.InvalidOperationException("No elbow fitting is defined in the routing preferences.");

        public ModelCurve NewModelCurve(Curve geometryCurve, SketchPlane sketchPlane) =>
            geometryCurve is Arc ? (ModelCurve)new ModelArc(document, geometryCurve) { SketchPlane = sketchPlane } : new ModelLine(document, geometryCurve) { SketchPlane = sketchPlane };
        public DetailCurve NewDetailCurve(View view, Curve geometryCurve)
        {
            DetailCurve c = geometryCurve is Arc ? (DetailCurve)new DetailArc(document, geometryCurve) : new DetailLine(document, geometryCurve);
            c.OwnerViewId = view.Id;
            return c;
        }
        public Dimension NewDimension(View view, Line line, ReferenceArray references) => new Dimension(document, line, references) { OwnerViewId = view.Id };
        public SpotDimension NewSpotElevation(View view, Reference reference, XYZ origin, XYZ bend, XYZ end, XYZ refPt, bool hasLeader) =>
            new SpotDimension(document) { OwnerViewId = view.Id, Location = new LocationPoint(origin) };
    }
}
