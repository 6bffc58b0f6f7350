/*
 * Pairs a Revit room with an XYZ point; the constructor sets both public fields.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;

namespace LannoVo
{
    public class InfoPointByRoom
    {
        public Room room;
        public XYZ point;
        public InfoPointByRoom(Room room, XYZ point)
        {
            this.room = room;
            this.point = point;
        }
    }
}
