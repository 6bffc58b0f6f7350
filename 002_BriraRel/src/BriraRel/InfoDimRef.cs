/*
 * Holds a dimension together with two element ids, all set through the constructor.
 */
using Autodesk.Revit.DB;

namespace BriraRel
{
    public class InfoDimRef
    {
        public Dimension dim { get; set; }
        public ElementId elId1 { get; set; }
        public ElementId elId2 { get; set; }
        public InfoDimRef(Dimension dim, ElementId elId1, ElementId elId2)
        {
            this.dim = dim;
            this.elId1 = elId1;
            this.elId2 = elId2;
        }
    }
}
