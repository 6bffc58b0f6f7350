// Заглушка (stand-in) BrightIdeasSoftware.OLVListItem: строка списка со своим объектом
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    public class OLVListItem : ListViewItem
    {
        public object RowObject { get; }
        public OLVListItem(object rowObject) { RowObject = rowObject; }
    }
}
