// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.RevisionCloud.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class RevisionCloud : Element
    {
        public RevisionCloud(Document document) : base(document) { }
        public ElementId RevisionId { get; set; } = ElementId.InvalidElementId;
        public static RevisionCloud Create(Document document, View view, ElementId revisionId, IList<Curve> curves) =>
            new RevisionCloud(document) { OwnerViewId = view.Id, RevisionId = revisionId, Curves = curves };
        public IList<Curve> Curves { get; set; } = new List<Curve>();
        public IList<Curve> GetSketchCurves() => Curves;
    }
}
