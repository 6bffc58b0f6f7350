using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Point = System.Drawing.Point;

namespace LannoVo
{
    /// <summary>
    /// Копия из файла: документ-источник и дерево его элементов
    /// </summary>
    public partial class FrmCopyTemplates : BimForm
    {
        public ComboBox cbxDocs;
        public TreeView tvw1;
        public Button btnSettings;
        public Button btnOk;

        public FrmCopyTemplates(List<Document> docs)
        {
            _designerSize = new Size(360, 480);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            tvw1.AfterCheck += HelpForms.treeView1_AfterCheck;
            cbxDocs.SelectedIndexChanged += (sender, e) =>
            {
                tvw1.Nodes.Clear();
                tvw1.Nodes.AddRange(CopyTemplates.GetTree(docs[cbxDocs.SelectedIndex]).ToArray());
            };
            btnSettings.Click += (sender, e) => new FrmSettingsCopyFromFile().ShowDialog();
            TR.TranslateForm(this);
            FormClosing += (sender, e) =>
            {
                GARDELIX.Config config = new GARDELIX.Config("");
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
            };
            cbxDocs.Items.AddRange(docs.Select(x => x.Title).ToArray());
            cbxDocs.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            cbxDocs = new ComboBox { Location = new Point(10, 10), Width = 340, DropDownStyle = ComboBoxStyle.DropDownList, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            tvw1 = new TreeView { Location = new Point(10, 40), Size = new Size(340, 390), CheckBoxes = true, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            btnSettings = new Button { Text = "Настройки", Location = new Point(10, 440), Size = new Size(90, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            btnOk = new Button { Text = "Ok", Location = new Point(275, 440), Size = new Size(75, 28), DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { cbxDocs, tvw1, btnSettings, btnOk });
            ClientSize = new Size(360, 480);
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            Name = "FrmCopyTemplates";
            Text = "Копия из файла";
        }
    }
}
