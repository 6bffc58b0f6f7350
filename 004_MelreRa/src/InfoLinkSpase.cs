/*
 * Plain data holder for one room's name, number, area, change value and level, all filled in by
 * the constructor and still writable afterwards.
 */
namespace MelreRa
{
    public class InfoLinkSpase
    {
      
            // Свойства класса
            public string roomName { get; set; }
            public string roomNumber { get; set; }
            public double roomArea { get; set; }
            public string roomChange { get; set; }
            public string roomLevel { get; set; }

            // Конструктор класса
            public InfoLinkSpase(string roomName, string roomNumber,
                          double roomArea, string roomChange, string roomLevel)
            {
                // The this prefix is needed because the parameters share the property names;
                // without it each assignment would write the parameter back to itself.
                this.roomName = roomName;
                this.roomNumber = roomNumber;
                this.roomArea = roomArea;
                this.roomChange = roomChange;
                this.roomLevel = roomLevel;
            }

        
    }
}
