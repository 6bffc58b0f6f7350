using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Point = System.Drawing.Point;
using Autodesk.Revit.UI;

namespace LannoVo
{
    /// <summary>
    /// Номер помещения: категории (или выбранные элементы), где искать помещения/пространства, стадия, 3D вид для лучей,
    /// состав текста из параметров помещения и параметр элемента для записи
    /// </summary>
    public partial class FrmWriteNumberRoom : BimForm
    {
        private Document doc;
        private List<RevitLinkInstance> allLinkInstances;
        /// <summary>
        /// Документы, в которых ищутся помещения: отмеченные связи или сам документ
        /// </summary>
        public List<Document> ListWorkDocuments = new List<Document>();
        public CheckedListBox cbxl1;
        public RadioButton rbtRoomInLink;
        public RadioButton rbtRoomInModel;
        public RadioButton rbtSpaceInModel;
        public CheckedListBox chlbxLinks;
        public ComboBox cbxStadia;
        public ComboBox cbxNameView;
        public CheckBox chbxDop;
        public TextBox tbxValueUnFloor;
        public TextBox tbxValue;
        public DataGridView dgv2;
        public ComboBox cmb1;
        public Button btnOk;

        public FrmWriteNumberRoom(List<string> listName, List<RevitLinkInstance> _allLinkInstances, Document _doc, UIApplication uiapp, bool firstStart, List<Element> Elements)
        {
            doc = _doc;
            allLinkInstances = _allLinkInstances;
            _designerSize = new Size(640, 520);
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
            cbxl1.Items.AddRange(listName.ToArray());
            // Выбранные элементы заменяют выбор категорий
            cbxl1.Enabled = !firstStart;
            chlbxLinks.Items.AddRange(allLinkInstances.Select(x => x.GetLinkDocument().Title).Distinct().ToArray());
            cbxStadia.Items.AddRange(doc.Phases.Cast<Phase>().Select(x => x.Name).ToArray());
            if (cbxStadia.Items.Count > 0) cbxStadia.SelectedIndex = cbxStadia.Items.Count - 1;
            cbxNameView.Items.AddRange(new FilteredElementCollector(doc).OfClass(typeof(View3D)).Cast<View3D>().Where(x => !x.IsTemplate).Select(x => x.Name).OrderBy(x => x).ToArray());
            if (cbxNameView.Items.Count > 0) cbxNameView.SelectedIndex = 0;
            cmb1.Items.AddRange(Elements.SelectMany(x => x.Parameters.Cast<Parameter>()).Where(x => x.StorageType == StorageType.String && !x.IsReadOnly)
                .Select(x => x.Definition.Name).Distinct().OrderBy(x => x).ToArray());
            dgv2.Rows.Add("", "Номер", "", false);
            // Обработчик формы стоит первым: список документов готов до обработчика команды
            btnOk.Click += (sender, e) =>
            {
                ListWorkDocuments = rbtRoomInLink.Checked
                    ? allLinkInstances.Select(x => x.GetLinkDocument()).Where(x => chlbxLinks.CheckedItems.Contains(x.Title)).Distinct().ToList()
                    : new List<Document> { doc };
            };
        }

        private void InitializeComponent()
        {
            cbxl1 = new CheckedListBox { Location = new Point(10, 10), Size = new Size(300, 200), CheckOnClick = true };
            rbtRoomInLink = new RadioButton { Text = "Помещения в связи", Location = new Point(320, 10), AutoSize = true, Checked = true };
            rbtRoomInModel = new RadioButton { Text = "Помещения в модели", Location = new Point(320, 32), AutoSize = true };
            rbtSpaceInModel = new RadioButton { Text = "Пространства в модели", Location = new Point(320, 54), AutoSize = true };
            chlbxLinks = new CheckedListBox { Location = new Point(320, 80), Size = new Size(310, 130), CheckOnClick = true };
            rbtRoomInLink.CheckedChanged += (sender, e) => chlbxLinks.Enabled = rbtRoomInLink.Checked;
            Label l1 = new Label { Text = "Стадия", Location = new Point(10, 223), AutoSize = true };
            cbxStadia = new ComboBox { Location = new Point(160, 220), Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
            Label l2 = new Label { Text = "3D вид", Location = new Point(320, 223), AutoSize = true };
            cbxNameView = new ComboBox { Location = new Point(420, 220), Width = 210, DropDownStyle = ComboBoxStyle.DropDownList };
            Label l3 = new Label { Text = "Тонкие перекрытия, мм", Location = new Point(10, 253), AutoSize = true };
            tbxValueUnFloor = new TextBox { Location = new Point(160, 250), Width = 60, Text = "100" };
            Label l4 = new Label { Text = "Тонкие стены, мм", Location = new Point(320, 253), AutoSize = true };
            tbxValue = new TextBox { Location = new Point(420, 250), Width = 60, Text = "100" };
            chbxDop = new CheckBox { Text = "Лучи сквозь тонкие элементы", Location = new Point(10, 280), AutoSize = true };
            dgv2 = new DataGridView { Location = new Point(10, 305), Size = new Size(620, 130), AllowUserToAddRows = true };
            dgv2.Columns.Add("start", "Перед");
            dgv2.Columns.Add("param", "Параметр помещения");
            dgv2.Columns.Add("end", "После");
            dgv2.Columns.Add(new DataGridViewCheckBoxColumn { Name = "enter", HeaderText = "Перенос" });
            Label l5 = new Label { Text = "Параметр элемента", Location = new Point(10, 448), AutoSize = true };
            cmb1 = new ComboBox { Location = new Point(160, 445), Width = 250 };
            btnOk = new Button { Text = "Готово", Location = new Point(540, 480), Size = new Size(90, 30) };
            Controls.AddRange(new Control[] { cbxl1, rbtRoomInLink, rbtRoomInModel, rbtSpaceInModel, chlbxLinks, l1, cbxStadia, l2, cbxNameView, l3, tbxValueUnFloor, l4, tbxValue, chbxDop, dgv2, l5, cmb1, btnOk });
            ClientSize = new Size(640, 520);
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            Name = "FrmWriteNumberRoom";
            Text = "Номер помещения";
        }
    }
}
