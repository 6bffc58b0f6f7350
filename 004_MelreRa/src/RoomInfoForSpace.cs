using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;

namespace MelreRa
{
    /// <summary>
    /// Помещение связанной модели с именем его уровня и стадии
    /// </summary>
    public class RoomInfoForSpace
    {
        public Room room;
        public string level;
        public string phaseName;
        public Phase phase;

        public RoomInfoForSpace(Room room, string level, string phaseName, Phase phase)
        {
            this.room = room;
            this.level = level;
            this.phaseName = phaseName;
            this.phase = phase;
        }
    }
}
