// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.RevisionCloud.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class RevisionCloud : Element
    {
        public RevisionCloud(Document document) : base(document) { }
        public IList<Curve> Curves { get; set; } = new List<Curve>();
        public IList<Curve> GetSketchCurves() => Curves;
    }
}
