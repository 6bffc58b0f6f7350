// Заглушка (stand-in) типа Revit API Autodesk.Revit.Creation.ItemFactoryBase.
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation
{
    public class ItemFactoryBase
    {
        internal readonly Autodesk.Revit.DB.Document document;
        internal ItemFactoryBase(Autodesk.Revit.DB.Document document) { this.document = document; }

        // Экземпляр семейства: тип должен быть активирован, как в Revit; габарит экземпляра в точке - габарит типа в ней
        FamilyInstance Place(FamilySymbol symbol, Location location)
        {
            if (!symbol.IsActive) throw new Autodesk.Revit.Exceptions.ArgumentException("The symbol is not active.");
            FamilyInstance fi = symbol is AnnotationSymbolType || symbol.Category != null && symbol.Category.CategoryType == CategoryType.Annotation
                ? new AnnotationSymbol(document, symbol) : new FamilyInstance(document, symbol);
            symbol.Family.GiveInstanceParameters(fi);
            fi.Location = location;
            if (symbol.BoundingBox != null && location is LocationPoint lp) fi.BoundingBox = new BoundingBoxXYZ(symbol.BoundingBox.Min + lp.Point, symbol.BoundingBox.Max + lp.Point);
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

        // Соединительная деталь (муфта, отвод) между разъёмами: экземпляр типа категории деталей этой системы (настроек
        // маршрутизации в заглушке нет, берётся первый тип категории; без него детали нет, как в Revit без настройки);
        // разъёмы детали - в точках соединяемых разъёмов и соединены с ними
        FamilyInstance NewFitting(string kind, params Connector[] connectors)
        {
            if (connectors.Any(c => c == null)) throw new Autodesk.Revit.Exceptions.ArgumentNullException("connector");
            Domain domain = connectors[0].Domain;
            BuiltInCategory bic = domain == Domain.DomainHvac ? BuiltInCategory.OST_DuctFitting : domain == Domain.DomainCableTrayConduit ? BuiltInCategory.OST_CableTrayFitting : BuiltInCategory.OST_PipeFitting;
            FamilySymbol symbol = document.Elements.OfType<FamilySymbol>().FirstOrDefault(s => s.Category?.Id == new ElementId(bic))
                ?? throw new Autodesk.Revit.Exceptions.InvalidOperationException("No " + kind + " fitting is defined in the routing preferences.");
            FamilyInstance fi = new FamilyInstance(document, symbol)
            {
                Location = new LocationPoint(connectors.Select(c => c.Origin).Aggregate((a, b) => a + b) / connectors.Length),
                LevelId = connectors[0].Owner.LevelId,
                MEPModel = new MEPModel()
            };
            for (int i = 0; i < connectors.Length; i++)
            {
                Connector c = new Connector(fi, i, connectors[i].Origin) { Domain = domain, Shape = connectors[i].Shape };
                fi.MEPModel.ConnectorManager.Connectors.Insert(c);
                c.ConnectTo(connectors[i]);
            }
            return fi;
        }
        public FamilyInstance NewUnionFitting(Connector connector1, Connector connector2) => NewFitting("union", connector1, connector2);
        public FamilyInstance NewElbowFitting(Connector connector1, Connector connector2) => NewFitting("elbow", connector1, connector2);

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
