/*
 * Pairs an MEP space with an XYZ point; the constructor sets both public fields, which stay
 * writable afterwards.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;

namespace LannoVo
{
    public class InfoPointBySpace
    {
        public Space Space;
        public XYZ point;
        public InfoPointBySpace(Space space, XYZ point)
        {
            this.Space = space;
            this.point = point;
        }
    }
}
