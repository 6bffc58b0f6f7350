using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Point = System.Drawing.Point;

namespace LannoVo
{
    /// <summary>
    /// Копия элементов из связи: выбор связи, отбор по значению параметра, дерево "семейство (категория) - тип" ещё не скопированных элементов
    /// </summary>
    public partial class FrmCopyElementsFromLink : BimForm
    {
        private Document doc;
        private List<MappingElements> mappingElements;
        public ComboBox cbxLinkModels;
        public TextBox tbxNameParameter;
        public TextBox tbxValueParameter;
        public TreeView tvw1;
        public CheckBox chbxMonitoring;
        public Button btnOk;

        public FrmCopyElementsFromLink(Document _doc, List<MappingElements> _mappingElements)
        {
            doc = _doc;
            mappingElements = _mappingElements;
            _designerSize = new Size(400, 520);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            FormClosing += (sender, e) =>
            {
                GARDELIX.Config config = new GARDELIX.Config("");
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
            };
            tvw1.AfterCheck += HelpForms.treeView1_AfterCheck;
            cbxLinkModels.Items.AddRange(new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance)).Cast<RevitLinkInstance>()
                .Where(x => x.GetLinkDocument() != null).Select(x => x.GetLinkDocument().Title).Distinct().OrderBy(x => x).ToArray());
            cbxLinkModels.SelectedIndexChanged += (sender, e) => FillTree();
            tbxNameParameter.TextChanged += (sender, e) => FillTree();
            tbxValueParameter.TextChanged += (sender, e) => FillTree();
            if (cbxLinkModels.Items.Count > 0) cbxLinkModels.SelectedIndex = 0;
        }

        /// <summary>
        /// Узлы как ключи команды: семейство экземпляра семейства или категория прочих - имя типа
        /// </summary>
        public void FillTree()
        {
            tvw1.Nodes.Clear();
            Document linkDoc = new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance)).Cast<RevitLinkInstance>()
                .Select(x => x.GetLinkDocument()).FirstOrDefault(x => x != null && x.Title == cbxLinkModels.Text);
            if (linkDoc == null) return;
            foreach (Element el in HelpCopyElementsFromLink.GetAllValidElements(linkDoc, mappingElements, tbxNameParameter.Text, tbxValueParameter.Text))
            {
                string root = el is FamilyInstance fi ? fi.Symbol.Family.Name : el.Category.Name;
                string type = linkDoc.GetElement(el.GetTypeId()).Name;
                TreeNode node = tvw1.Nodes.Cast<TreeNode>().FirstOrDefault(x => x.Text == root) ?? tvw1.Nodes.Add(root);
                if (node.Nodes.Cast<TreeNode>().All(x => x.Text != type)) node.Nodes.Add(type);
            }
            tvw1.Sort();
        }

        private void InitializeComponent()
        {
            Label l1 = new Label { Text = "Связь", Location = new Point(10, 13), AutoSize = true };
            cbxLinkModels = new ComboBox { Location = new Point(120, 10), Width = 270, DropDownStyle = ComboBoxStyle.DropDownList };
            Label l2 = new Label { Text = "Параметр", Location = new Point(10, 43), AutoSize = true };
            tbxNameParameter = new TextBox { Location = new Point(120, 40), Width = 270 };
            Label l3 = new Label { Text = "Значение", Location = new Point(10, 73), AutoSize = true };
            tbxValueParameter = new TextBox { Location = new Point(120, 70), Width = 270 };
            tvw1 = new TreeView { Location = new Point(10, 100), Size = new Size(380, 360), CheckBoxes = true, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            chbxMonitoring = new CheckBox { Text = "Мониторинг", Location = new Point(10, 480), AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            btnOk = new Button { Text = "Готово", Location = new Point(300, 475), Size = new Size(90, 30), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { l1, cbxLinkModels, l2, tbxNameParameter, l3, tbxValueParameter, tvw1, chbxMonitoring, btnOk });
            ClientSize = new Size(400, 520);
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            Name = "FrmCopyElementsFromLink";
            Text = "Копия элементов из связи";
        }
    }
}
