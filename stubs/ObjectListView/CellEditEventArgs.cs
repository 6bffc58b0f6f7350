// Заглушка (stand-in) BrightIdeasSoftware.CellEditEventArgs: правка ячейки (редактор можно заменить, правку — отменить)
using System.Drawing;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class CellEditEventArgs : System.EventArgs
    {
        public OLVColumn Column { get; }
        public Control Control { get; set; }
        public Rectangle CellBounds { get; }
        public OLVListItem ListViewItem { get; }
        public bool Cancel { get; set; }
        public CellEditEventArgs(OLVColumn column, Control control, Rectangle cellBounds, OLVListItem item)
        {
            Column = column; Control = control; CellBounds = cellBounds; ListViewItem = item;
        }
    }
}
