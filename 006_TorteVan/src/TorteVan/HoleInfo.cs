/*
 * Holds one hole element, one of its solids and its vert or gor kind, as built by HelpHoles.
 */
using Autodesk.Revit.DB;

namespace TorteVan
{
    public class HoleInfo
    {
        public Element hole;
        public Solid s;
        public typeHole typeHole;

        public HoleInfo(Element hole, Solid s, typeHole typeHole)
        {
            this.hole = hole;
            this.s = s;
            this.typeHole = typeHole;
        }
    }
}
