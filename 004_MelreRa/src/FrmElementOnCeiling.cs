using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace MelreRa
{
    /// <summary>
    /// Элемент на потолок: смещение, 3D вид для поиска, категории поверхностей, потолок или пол и точка отсчёта
    /// </summary>
    public partial class FrmElementOnCeiling : BimForm
    {
        public FrmElementOnCeiling(Document doc)
        {
            _designerSize = new System.Drawing.Size(330, 330);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);

            List<string> views = new FilteredElementCollector(doc).OfClass(typeof(View3D)).WhereElementIsNotElementType().ToElements()
                .Where(x => x is View3D && !((View3D)x).IsTemplate).Select(x => x.Name).ToList();
            views.Sort(new NameComparer());
            cbx3.Items.AddRange(views.ToArray());

            GARDELIX.Config config = new GARDELIX.Config("");
            tbxSmeschenie.Text = config.Read("FrmElementOnCeilingtbxSmeschenie", "0");
            string view = config.Read("FrmElementOnCeilingcbx3", "");
            cbx3.Text = views.Contains(view) ? view : views.FirstOrDefault() ?? "";
            chbx1.Checked = config.Read("FrmElementOnCeilingchbx1", "Да") == "Да";
            chbx2.Checked = config.Read("FrmElementOnCeilingchbx2", "Да") == "Да";
            chbx3.Checked = config.Read("FrmElementOnCeilingchbx3", "Нет") == "Да";
            if (config.Read("FrmElementOnCeilingrbtCeiling", "Да") == "Да") rbtCeiling.Checked = true; else rbtFloor.Checked = true;
            if (config.Read("FrmElementOnCeilingrbt1", "Да") == "Да") rbt1.Checked = true; else rbt2.Checked = true;
            HelpForms.AutoSizeCombobox(cbx3);
        }

        private void FrmElementOnCeiling_FormClosed(object sender, FormClosedEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            config.Write("FrmElementOnCeilingtbxSmeschenie", tbxSmeschenie.Text);
            config.Write("FrmElementOnCeilingcbx3", cbx3.Text);
            config.Write("FrmElementOnCeilingchbx1", chbx1.Checked ? "Да" : "Нет");
            config.Write("FrmElementOnCeilingchbx2", chbx2.Checked ? "Да" : "Нет");
            config.Write("FrmElementOnCeilingchbx3", chbx3.Checked ? "Да" : "Нет");
            config.Write("FrmElementOnCeilingrbtCeiling", rbtCeiling.Checked ? "Да" : "Нет");
            config.Write("FrmElementOnCeilingrbt1", rbt1.Checked ? "Да" : "Нет");
        }
    }
}
