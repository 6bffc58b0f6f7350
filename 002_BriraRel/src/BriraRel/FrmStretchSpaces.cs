using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace DorriTia_AR
{
    /// <summary>
    /// Растягивание помещений: 3D-вид для поиска пересечений, категории конструкций, уровень или все уровни,
    /// исключаемые имена помещений (через ";"). При выбранных помещениях уровень не учитывается
    /// </summary>
    public partial class FrmStretchSpaces : BimForm
    {
        public FrmStretchSpaces(Document doc, UIDocument uidoc, int countSelected)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            cbx3.Items.AddRange(new FilteredElementCollector(doc).OfClass(typeof(View3D)).Cast<View3D>().Where(x => !x.IsTemplate).Select(x => x.Name).OrderBy(x => x).ToArray());
            cmb1.Items.AddRange(new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Levels).WhereElementIsNotElementType().Select(x => x.Name).OrderBy(x => x).ToArray());
            lblSelected.Text = TR.GT("Выбрано помещений: ") + countSelected;

            GARDELIX.Config config = new GARDELIX.Config("");
            string view = config.Read("FrmStretchSpacescbx3", "");
            if (cbx3.Items.Contains(view)) cbx3.Text = view; else if (cbx3.Items.Count != 0) cbx3.SelectedIndex = 0;
            string level = config.Read("FrmStretchSpacescmb1", "");
            if (cmb1.Items.Contains(level)) cmb1.Text = level; else if (cmb1.Items.Count != 0) cmb1.SelectedIndex = 0;
            if (config.Read("FrmStretchSpacesrbtAllLevels", "Нет") == "Да") rbtAllLevels.Checked = true; else rbtLevel.Checked = true;
            chbx1.Checked = config.Read("FrmStretchSpaceschbx1", "Да") == "Да";
            chbx2.Checked = config.Read("FrmStretchSpaceschbx2", "Да") == "Да";
            chbx3.Checked = config.Read("FrmStretchSpaceschbx3", "Да") == "Да";
            chbx4.Checked = config.Read("FrmStretchSpaceschbx4", "Нет") == "Да";
            tbxExcept.Text = config.Read("FrmStretchSpacestbxExcept", "");

            FormClosing += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("FrmStretchSpacescbx3", cbx3.Text);
                config.Write("FrmStretchSpacescmb1", cmb1.Text);
                config.Write("FrmStretchSpacesrbtAllLevels", rbtAllLevels.Checked ? "Да" : "Нет");
                config.Write("FrmStretchSpaceschbx1", chbx1.Checked ? "Да" : "Нет");
                config.Write("FrmStretchSpaceschbx2", chbx2.Checked ? "Да" : "Нет");
                config.Write("FrmStretchSpaceschbx3", chbx3.Checked ? "Да" : "Нет");
                config.Write("FrmStretchSpaceschbx4", chbx4.Checked ? "Да" : "Нет");
                config.Write("FrmStretchSpacestbxExcept", tbxExcept.Text);
            };
        }
    }
}
