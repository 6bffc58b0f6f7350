using System;
using System.Linq;
using System.Windows.Forms;

namespace BriraRel.HELPERS
{
    /// <summary>
    /// Ширина выпадающего списка ячеек-комбобоксов таблицы по самому длинному значению
    /// </summary>
    public static class DgvComboAutoWidth
    {
        public static void Attach(DataGridView dgv)
        {
            dgv.EditingControlShowing += (sender, e) =>
            {
                if (e.Control is ComboBox cbx && cbx.Items.Count != 0)
                    cbx.DropDownWidth = Math.Max(cbx.Width, cbx.Items.Cast<object>().Max(x => TextRenderer.MeasureText(x.ToString(), cbx.Font).Width) + SystemInformation.VerticalScrollBarWidth);
            };
        }
    }
}
