using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace BriraRel
{
    /// <summary>
    /// Квартирография: уровень или все уровни, округление, двухуровневые квартиры, секция и коэффициенты площадей.
    /// Выбор хранится в GARDELIX.Config; окно остаётся открытым после расчёта
    /// </summary>
    public partial class FlatsFrm : BimForm
    {
        public FlatsFrm(List<string> stages, Document doc)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            cmb1.Items.AddRange(stages.ToArray());
            cbxParametersRooms.Items.AddRange(GetParameters.GetTextParam(doc, BuiltInCategory.OST_Rooms).ToArray());

            GARDELIX.Config config = new GARDELIX.Config("");
            string level = config.Read("FlatsFrmcmb1", "");
            if (cmb1.Items.Contains(level)) cmb1.SelectedItem = level;
            if (config.Read("FlatsFrmrbtAllLevels", "Нет") == "Да") rbtAllLevels.Checked = true; else rbtLevel.Checked = true;
            if (config.Read("FlatsFrmrbtDesyat", "Нет") == "Да") rbtDesyat.Checked = true; else rbtSto.Checked = true;
            chbxTwoLevelFlats.Checked = config.Read("FlatsFrmchbxTwoLevelFlats", "Нет") == "Да";
            chbxrbtSection.Checked = config.Read("FlatsFrmchbxrbtSection", "Нет") == "Да";
            cbxParametersRooms.Text = config.Read("FlatsFrmcbxParametersRooms", "");
            // Коэффициенты по умолчанию: жилые и нежилые 1, балкон 0,3, лоджия 0,5, терраса 0,3
            tbxCoeffLife.Text = config.Read("FlatsFrmtbxCoeffLife", "1");
            tbxCoeffNotLife.Text = config.Read("FlatsFrmtbxCoeffNotLife", "1");
            tbxBalkon.Text = config.Read("FlatsFrmtbxBalkon", "0,3");
            tbxLodgiya.Text = config.Read("FlatsFrmtbxLodgiya", "0,5");
            tbxTerrasa.Text = config.Read("FlatsFrmtbxTerrasa", "0,3");

            FormClosing += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("FlatsFrmcmb1", cmb1.Text);
                config.Write("FlatsFrmrbtAllLevels", rbtAllLevels.Checked ? "Да" : "Нет");
                config.Write("FlatsFrmrbtDesyat", rbtDesyat.Checked ? "Да" : "Нет");
                config.Write("FlatsFrmchbxTwoLevelFlats", chbxTwoLevelFlats.Checked ? "Да" : "Нет");
                config.Write("FlatsFrmchbxrbtSection", chbxrbtSection.Checked ? "Да" : "Нет");
                config.Write("FlatsFrmcbxParametersRooms", cbxParametersRooms.Text);
                config.Write("FlatsFrmtbxCoeffLife", tbxCoeffLife.Text);
                config.Write("FlatsFrmtbxCoeffNotLife", tbxCoeffNotLife.Text);
                config.Write("FlatsFrmtbxBalkon", tbxBalkon.Text);
                config.Write("FlatsFrmtbxLodgiya", tbxLodgiya.Text);
                config.Write("FlatsFrmtbxTerrasa", tbxTerrasa.Text);
            };
        }
    }
}
