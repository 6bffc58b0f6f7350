using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace BriraRel
{
    /// <summary>
    /// Флажок пирога конструкции: семейство флажка (из модели или с сайта), имя типа, строки слоев (текст и размер),
    /// длина до стрелки и длина флажка в мм, положение стрелки (rbt1..rbt8)
    /// </summary>
    public partial class FrmFlagSlab : BimForm
    {
        public Family flagFamily;

        public FrmFlagSlab(Document doc)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            if (new HT().GetLan() == "RU")
                flagFamily = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Флажок", @"AR\Annotation");
            else
                flagFamily = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Flag", @"AR\Annotation");

            GARDELIX.Config config = new GARDELIX.Config("");
            tbxNewNameType.Text = config.Read("FrmFlagSlabtbxNewNameType", TR.GT("Пирог"));
            tbx1.Text = config.Read("FrmFlagSlabtbx1", "5");
            tbx2.Text = config.Read("FrmFlagSlabtbx2", "40");
            RadioButton[] rbts = { rbt1, rbt2, rbt3, rbt4, rbt5, rbt6, rbt7, rbt8 };
            int.TryParse(config.Read("FrmFlagSlabrbt", "1"), out int n);
            rbts[n >= 1 && n <= 8 ? n - 1 : 0].Checked = true;
            foreach (string row in config.Read("FrmFlagSlabdgv1", "").Split(new[] { "###" }, System.StringSplitOptions.RemoveEmptyEntries))
                dgv1.Rows.Add(row.Split('|'));

            FormClosing += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("FrmFlagSlabtbxNewNameType", tbxNewNameType.Text);
                config.Write("FrmFlagSlabtbx1", tbx1.Text);
                config.Write("FrmFlagSlabtbx2", tbx2.Text);
                config.Write("FrmFlagSlabrbt", (System.Array.FindIndex(rbts, x => x.Checked) + 1).ToString());
                string rows = "";
                foreach (DataGridViewRow r in dgv1.Rows)
                    if (!r.IsNewRow) rows += HelpWorkDGV.GetValueFromDGV(r.Cells[0].Value) + "|" + HelpWorkDGV.GetValueFromDGV(r.Cells[1].Value) + "###";
                config.Write("FrmFlagSlabdgv1", rows);
            };
        }
    }
}
