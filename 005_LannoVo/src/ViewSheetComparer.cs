using Autodesk.Revit.DB;

namespace LannoVo
{
    /// <summary>
    /// Листы по номеру: числа в номере сравниваются по значению ("2" раньше "10")
    /// </summary>
    public class ViewSheetComparer : IComparer<ViewSheet>
    {
        public int Compare(ViewSheet x, ViewSheet y)
        {
            return new NameComparer().Compare(x.SheetNumber, y.SheetNumber);
        }
    }
}
