using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace MelreRa
{
    /// <summary>
    /// Растянуть пространства: 3D вид для поиска, категории конструкций, уровень или все уровни
    /// (при выбранных пространствах уровень не учитывается)
    /// </summary>
    public partial class FrmStretchSpaces : BimForm
    {
        public FrmStretchSpaces(Document doc, int countSelected)
        {
            _designerSize = new System.Drawing.Size(330, 300);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            cbx3.Items.AddRange(new FilteredElementCollector(doc).OfClass(typeof(View3D)).Cast<View3D>().Where(x => !x.IsTemplate).Select(x => x.Name).OrderBy(x => x).ToArray());
            cmb1.Items.AddRange(new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Levels).WhereElementIsNotElementType().Select(x => x.Name).OrderBy(x => x).ToArray());
            lblSelected.Text = TR.GT("Выбрано пространств: ") + countSelected;

            GARDELIX.Config config = new GARDELIX.Config("");
            string view = config.Read("FrmStretchSpacesIOScbx3", "");
            if (cbx3.Items.Contains(view)) cbx3.Text = view; else if (cbx3.Items.Count != 0) cbx3.SelectedIndex = 0;
            string level = config.Read("FrmStretchSpacesIOScmb1", "");
            if (cmb1.Items.Contains(level)) cmb1.Text = level; else if (cmb1.Items.Count != 0) cmb1.SelectedIndex = 0;
            if (config.Read("FrmStretchSpacesIOSrbtAllLevels", "Нет") == "Да") rbtAllLevels.Checked = true; else rbtLevel.Checked = true;
            CheckBox[] checks = { chbx1, chbx2, chbx3, chbx4 };
            foreach (CheckBox chbx in checks)
                chbx.Checked = config.Read("FrmStretchSpacesIOS" + chbx.Name, chbx == chbx4 ? "Нет" : "Да") == "Да";
            FormClosing += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("FrmStretchSpacesIOScbx3", cbx3.Text);
                config.Write("FrmStretchSpacesIOScmb1", cmb1.Text);
                config.Write("FrmStretchSpacesIOSrbtAllLevels", rbtAllLevels.Checked ? "Да" : "Нет");
                foreach (CheckBox chbx in checks)
                    config.Write("FrmStretchSpacesIOS" + chbx.Name, chbx.Checked ? "Да" : "Нет");
            };
        }
    }
}
