// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Electrical.CableTray.
namespace Autodesk.Revit.DB.Electrical
{
    public class CableTray : CableTrayConduitBase
    {
        public CableTray(Document document) : base(document) { Category = Category.GetCategory(document, BuiltInCategory.OST_CableTray); }
        public static CableTray Create(Document document, ElementId cableTrayType, XYZ startPoint, XYZ endPoint, ElementId levelId)
        {
            CableTray t = new CableTray(document) { Location = new LocationCurve(Line.CreateBound(startPoint, endPoint)), LevelId = levelId };
            t.ChangeTypeId(cableTrayType);
            t.ConnectorManager.Connectors.Insert(new Connector(t, 0, startPoint) { Domain = Domain.DomainCableTrayConduit });
            t.ConnectorManager.Connectors.Insert(new Connector(t, 1, endPoint) { Domain = Domain.DomainCableTrayConduit });
            return t;
        }
        // Ширина и высота лотка - его параметры
        internal override Parameter BuiltIn(BuiltInParameter id) =>
            id == BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM ? Tied(id, StorageType.Double, e => ((CableTray)e).Width, (e, v) => ((CableTray)e).Width = (double)v)
            : id == BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM ? Tied(id, StorageType.Double, e => ((CableTray)e).Height, (e, v) => ((CableTray)e).Height = (double)v)
            : base.BuiltIn(id);
    }
}
