using System.Collections.Generic;
using System.Windows.Forms;

namespace MelreRa
{
    /// <summary>
    /// Высотные отметки: категории (или выбор вручную), ориентация отметок (верх, низ, ось) и типы отметок для каждой
    /// </summary>
    public partial class FrmStandElemMarks : BimForm
    {
        public FrmStandElemMarks(List<string> SDT)
        {
            _designerSize = new System.Drawing.Size(420, 330);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);

            clb1.Items.AddRange(new object[] { TR.GT("Трубы"), TR.GT("Воздуховоды"), TR.GT("Кабельные лотки") });
            clb2.Items.AddRange(new object[] { TR.GT("Верх"), TR.GT("Низ"), TR.GT("Ось") });
            GARDELIX.Config set = new GARDELIX.Config("");
            if (set.Read("FrmStandElemMarksrbt1", "Да") == "Да") rbt1.Checked = true; else rbt2.Checked = true;
            foreach (ComboBox cbx in new[] { cbx1, cbx2, cbx3 })
            {
                cbx.Items.AddRange(SDT.ToArray());
                string s = set.Read("FrmStandElemMarks" + cbx.Name, "");
                if (SDT.Contains(s)) cbx.SelectedItem = s;
                HelpForms.AutoSizeCombobox(cbx);
            }
            foreach (CheckedListBox clb in new[] { clb1, clb2 })
                for (int i = 0; i < clb.Items.Count; i++)
                    clb.SetItemChecked(i, set.Read("FrmStandElemMarks" + clb.Name + clb.Items[i], "Нет") == "Да");
        }

        private void FrmStandElemMarks_FormClosed(object sender, FormClosedEventArgs e)
        {
            GARDELIX.Config set = new GARDELIX.Config("");
            set.Write("X", Location.X.ToString());
            set.Write("Y", Location.Y.ToString());
            set.Write("FrmStandElemMarksrbt1", rbt1.Checked ? "Да" : "Нет");
            foreach (ComboBox cbx in new[] { cbx1, cbx2, cbx3 })
                set.Write("FrmStandElemMarks" + cbx.Name, cbx.Text);
            foreach (CheckedListBox clb in new[] { clb1, clb2 })
                for (int i = 0; i < clb.Items.Count; i++)
                    set.Write("FrmStandElemMarks" + clb.Name + clb.Items[i], clb.GetItemChecked(i) ? "Да" : "Нет");
        }
    }
}
