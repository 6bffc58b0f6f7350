/*
 * Bundles a curve with its list index, room, WTgroup string and wall, plus the document that holds
 * the room and the link instance that document comes through. The constructor only copies each
 * argument into a settable property.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;


namespace BriraRel
{
    public class CurSegment
    {
        public Curve curve { get; set; }
        public int curList { get; set; }
        public Room room { get; set; }
        public string WTgroup { get; set; }
        public Element wall { get; set; }
        public Document roomDoc { get; set; } // документ, в котором находится помещение
        public RevitLinkInstance link { get; set; } // ссылочный документ  в котором находится помещение

        public CurSegment(Curve curve, int curList, Room room, string wTgroup, Element wall, Document roomDoc, RevitLinkInstance link)
        {
            this.curve = curve;
            this.curList = curList;
            this.room = room;
            WTgroup = wTgroup;
            this.wall = wall;
            this.roomDoc = roomDoc;
            this.link = link;
        }
    }
}
