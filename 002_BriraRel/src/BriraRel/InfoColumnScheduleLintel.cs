/*
 * Holds the display settings for one lintel schedule column: its name, whether it is hidden, and
 * its width.
 */
namespace BriraRel
{
    public class InfoColumnScheduleLintel
    {
        public string name { get; set; }
        public bool hide { get; set; }
        public double width { get; set; }
        public InfoColumnScheduleLintel(string name, bool hide, double width)
        {
            this.name = name;
            this.hide = hide;
            this.width = width;
        }
    }
}
