/*
 * Holds the start and end points of one picked segment as two Revit XYZ values.
 */
using Autodesk.Revit.DB;

namespace LannoVo
{
    public class PointInfoWelding
    {
        public XYZ P1 { get; set; }
        public XYZ P2 { get; set; }

        public PointInfoWelding(XYZ p1, XYZ p2)
        {
            this.P1 = p1;
            this.P2 = p2;
        }
    }
}
