// Заглушка (stand-in) BrightIdeasSoftware.OlvListViewHitTestInfo: строка и колонка под точкой
namespace BrightIdeasSoftware
{
    public class OlvListViewHitTestInfo
    {
        public OLVListItem Item { get; }
        public OLVColumn Column { get; }
        public object RowObject => Item?.RowObject;
        public OlvListViewHitTestInfo(OLVListItem item, OLVColumn column) { Item = item; Column = column; }
    }
}
