using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Point = System.Drawing.Point;

namespace LannoVo
{
    /// <summary>
    /// Экспорт спецификаций в Word: слева спецификации проекта, справа выгружаемые в их порядке; формат, ориентация и папка
    /// </summary>
    public partial class FrmExportWord : BimForm
    {
        public ListBox listBox1;
        public ListBox listBox2;
        public RadioButton rbt1;
        public RadioButton rbt2;
        public RadioButton rbt3;
        public RadioButton rbt4;
        public TextBox textBox1;
        public Button btnOk;

        public FrmExportWord(Document doc)
        {
            _designerSize = new Size(560, 400);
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
            // Те же спецификации, что выгружает команда: без ревизий основной надписи и ведомостей материалов
            listBox1.Items.AddRange(new FilteredElementCollector(doc).OfClass(typeof(ViewSchedule)).Cast<ViewSchedule>()
                .Where(x => !x.IsTitleblockRevisionSchedule && !x.Definition.IsMaterialTakeoff).Select(x => x.Name).OrderBy(x => x).ToArray());
        }

        private void InitializeComponent()
        {
            listBox1 = new ListBox { Location = new Point(10, 10), Size = new Size(220, 300), SelectionMode = SelectionMode.MultiExtended };
            listBox2 = new ListBox { Location = new Point(290, 10), Size = new Size(220, 300), SelectionMode = SelectionMode.MultiExtended };
            Button btnRight = new Button { Text = ">", Location = new Point(240, 110), Size = new Size(40, 28) };
            Button btnLeft = new Button { Text = "<", Location = new Point(240, 150), Size = new Size(40, 28) };
            Button btnUp = new Button { Text = "↑", Location = new Point(520, 110), Size = new Size(30, 28) };
            Button btnDown = new Button { Text = "↓", Location = new Point(520, 150), Size = new Size(30, 28) };
            btnRight.Click += (sender, e) => HelpForms.Vpravo(listBox1, listBox2);
            btnLeft.Click += (sender, e) => HelpForms.Vlevo(listBox1, listBox2);
            btnUp.Click += (sender, e) => HelpForms.MoveItem(-1, listBox2);
            btnDown.Click += (sender, e) => HelpForms.MoveItem(1, listBox2);
            GroupBox gbFormat = new GroupBox { Text = "Формат", Location = new Point(10, 315), Size = new Size(120, 70) };
            rbt1 = new RadioButton { Text = "А3", Location = new Point(10, 20), AutoSize = true };
            rbt2 = new RadioButton { Text = "А4", Location = new Point(10, 42), AutoSize = true, Checked = true };
            gbFormat.Controls.AddRange(new Control[] { rbt1, rbt2 });
            GroupBox gbOrient = new GroupBox { Text = "Ориентация", Location = new Point(140, 315), Size = new Size(130, 70) };
            rbt3 = new RadioButton { Text = "Альбомная", Location = new Point(10, 20), AutoSize = true };
            rbt4 = new RadioButton { Text = "Книжная", Location = new Point(10, 42), AutoSize = true, Checked = true };
            gbOrient.Controls.AddRange(new Control[] { rbt3, rbt4 });
            textBox1 = new TextBox { Location = new Point(280, 325), Width = 200 };
            Button btnFolder = new Button { Text = "...", Location = new Point(485, 323), Size = new Size(30, 24) };
            btnFolder.Click += (sender, e) => HelpForms.btnSelectFolder(textBox1);
            btnOk = new Button { Text = "Готово", Location = new Point(460, 360), Size = new Size(90, 30), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { listBox1, listBox2, btnRight, btnLeft, btnUp, btnDown, gbFormat, gbOrient, textBox1, btnFolder, btnOk });
            ClientSize = new Size(560, 400);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            Name = "FrmExportWord";
            Text = "Экспорт спецификаций в Word";
        }
    }
}
