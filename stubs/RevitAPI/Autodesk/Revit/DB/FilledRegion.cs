// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FilledRegion.
namespace Autodesk.Revit.DB
{
    public class FilledRegion : Element
    {
        public FilledRegion(Document document) : base(document) { Category = Category.GetCategory(document, BuiltInCategory.OST_DetailComponents); }
        System.Collections.Generic.IList<CurveLoop> boundaries = new System.Collections.Generic.List<CurveLoop>();
        public System.Collections.Generic.IList<CurveLoop> GetBoundaries() => boundaries;
        // Область хранит свою копию контуров: список вызывающего после создания может меняться
        public static FilledRegion Create(Document document, ElementId typeId, ElementId viewId, System.Collections.Generic.IList<CurveLoop> boundaries)
        {
            FilledRegion region = new FilledRegion(document) { OwnerViewId = viewId, boundaries = new System.Collections.Generic.List<CurveLoop>(boundaries) };
            region.ChangeTypeId(typeId);
            return region;
        }
    }
}
