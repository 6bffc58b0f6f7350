using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace MelreRa
{
    /// <summary>
    /// Расстановка подвесов: шаг, уголок, диаметр арматуры, 3D вид для поиска перекрытий и варианты опор
    /// </summary>
    public partial class FrmSuspension : BimForm
    {
        public FrmSuspension(Document doc, UIDocument uidoc)
        {
            _designerSize = new System.Drawing.Size(360, 400);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);

            cbx1.Items.AddRange(FrmSettingForSleeves.TypeAngle.ToArray());
            cbx2.Items.AddRange(new object[] { "6", "8", "10", "12", "14", "16" });
            List<string> views = new FilteredElementCollector(doc).OfClass(typeof(View3D)).WhereElementIsNotElementType().ToElements()
                .Where(x => x is View3D && !((View3D)x).IsTemplate).Select(x => x.Name).ToList();
            views.Sort(new NameComparer());
            cbx3.Items.AddRange(views.ToArray());

            GARDELIX.Config config = new GARDELIX.Config("");
            tbx1.Text = config.Read("FrmSuspensiontbx1", "1500");
            cbx1.Text = config.Read("FrmSuspensioncbx1", "40х25х4");
            cbx2.Text = config.Read("FrmSuspensioncbx2", "8");
            string view = config.Read("FrmSuspensioncbx3", "");
            cbx3.Text = views.Contains(view) ? view : views.FirstOrDefault() ?? "";
            foreach (CheckBox chbx in Checks())
                chbx.Checked = config.Read("FrmSuspension" + chbx.Name, chbx == chbx1 ? "Да" : "Нет") == "Да";
            HelpForms.AutoSizeCombobox(cbx3);
        }

        CheckBox[] Checks() => new[] { chbx1, chbx2, chbx3, chbxSeparate, chbxPrigimSkoba, chbxShpilkaHomul, chbxSeveralLevels };

        private void FrmSuspension_FormClosed(object sender, FormClosedEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            config.Write("FrmSuspensiontbx1", tbx1.Text);
            config.Write("FrmSuspensioncbx1", cbx1.Text);
            config.Write("FrmSuspensioncbx2", cbx2.Text);
            config.Write("FrmSuspensioncbx3", cbx3.Text);
            foreach (CheckBox chbx in Checks())
                config.Write("FrmSuspension" + chbx.Name, chbx.Checked ? "Да" : "Нет");
        }
    }
}
