using System.Collections.Generic;
using System.Windows.Forms;

namespace BriraRel
{
    /// <summary>
    /// Расчет плинтуса: уровень или все уровни (вместе или раздельно по этажам), вычет ширины дверей,
    /// ноль для помещений без плинтуса. Выбор хранится в GARDELIX.Config
    /// </summary>
    public partial class PlintusFrm : BimForm
    {
        public PlintusFrm(List<string> levels)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            levels.Sort();
            cmb1.Items.AddRange(levels.ToArray());

            GARDELIX.Config config = new GARDELIX.Config("");
            string level = config.Read("PlintusFrmcmb1", "");
            if (cmb1.Items.Contains(level)) cmb1.SelectedItem = level;
            else if (cmb1.Items.Count != 0) cmb1.SelectedIndex = 0;
            if (config.Read("PlintusFrmrbtAllLevels", "Нет") == "Да") rbtAllLevels.Checked = true; else rbtLevel.Checked = true;
            chbxSborByLevel.Checked = config.Read("PlintusFrmchbxSborByLevel", "Да") == "Да";
            chbxShirinaDoors.Checked = config.Read("PlintusFrmchbxShirinaDoors", "Да") == "Да";
            chbxZeroForRoomsWithoutPlintus.Checked = config.Read("PlintusFrmchbxZeroForRoomsWithoutPlintus", "Нет") == "Да";

            FormClosing += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("PlintusFrmcmb1", cmb1.Text);
                config.Write("PlintusFrmrbtAllLevels", rbtAllLevels.Checked ? "Да" : "Нет");
                config.Write("PlintusFrmchbxSborByLevel", chbxSborByLevel.Checked ? "Да" : "Нет");
                config.Write("PlintusFrmchbxShirinaDoors", chbxShirinaDoors.Checked ? "Да" : "Нет");
                config.Write("PlintusFrmchbxZeroForRoomsWithoutPlintus", chbxZeroForRoomsWithoutPlintus.Checked ? "Да" : "Нет");
            };
        }
    }
}
