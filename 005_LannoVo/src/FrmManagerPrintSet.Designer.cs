using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Point = System.Drawing.Point;

namespace LannoVo
{
    /// <summary>
    /// Наборы печати документа: листы выбранного набора в порядке печати
    /// </summary>
    public partial class FrmManagerPrintSet : BimForm
    {
        private Document doc;
        public ComboBox cbxSets;
        public ListBox lbSheets;
        public Button btnUp;
        public Button btnDown;
        public Button btnRemove;
        public Button btnDeleteSet;
        public Button btnOk;

        public FrmManagerPrintSet(Document _doc)
        {
            doc = _doc;
            _designerSize = new Size(400, 420);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            lbSheets.Format += (sender, e) => e.Value = ((ViewSheet)e.ListItem).SheetNumber + " - " + ((ViewSheet)e.ListItem).Name;
            cbxSets.SelectedIndexChanged += (sender, e) =>
            {
                lbSheets.Items.Clear();
                lbSheets.Items.AddRange(HelperPDF.GetAllSheetsFromSet(doc, cbxSets.Text).ToArray());
            };
            btnUp.Click += (sender, e) => HelpForms.MoveItem(-1, lbSheets);
            btnDown.Click += (sender, e) => HelpForms.MoveItem(1, lbSheets);
            btnRemove.Click += (sender, e) => { if (lbSheets.SelectedIndex >= 0) lbSheets.Items.RemoveAt(lbSheets.SelectedIndex); };
            btnDeleteSet.Click += (sender, e) =>
            {
                Element set = new FilteredElementCollector(doc).OfClass(typeof(ViewSheetSet)).FirstOrDefault(x => x.Name == cbxSets.Text);
                if (set == null) return;
                using (Transaction t = new Transaction(doc))
                {
                    t.Start("LannoVo" + TR.GT(" Удаление набора"));
                    doc.Delete(set.Id);
                    t.Commit();
                }
                FillSets();
            };
            TR.TranslateForm(this);
            FormClosing += (sender, e) =>
            {
                GARDELIX.Config config = new GARDELIX.Config("");
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
            };
            FillSets();
        }

        private void FillSets()
        {
            cbxSets.Items.Clear();
            lbSheets.Items.Clear();
            List<string> names = new FilteredElementCollector(doc).OfClass(typeof(ViewSheetSet)).Select(x => x.Name).ToList();
            names.Sort(new NameComparer());
            cbxSets.Items.AddRange(names.ToArray());
            if (names.Count > 0) cbxSets.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            cbxSets = new ComboBox { Location = new Point(10, 10), Width = 290, DropDownStyle = ComboBoxStyle.DropDownList };
            btnDeleteSet = new Button { Text = "Удалить набор", Location = new Point(305, 9), Size = new Size(85, 24) };
            lbSheets = new ListBox { Location = new Point(10, 40), Size = new Size(290, 330), FormattingEnabled = true, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            btnUp = new Button { Text = "Вверх", Location = new Point(305, 40), Size = new Size(85, 28), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnDown = new Button { Text = "Вниз", Location = new Point(305, 75), Size = new Size(85, 28), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnRemove = new Button { Text = "Убрать лист", Location = new Point(305, 110), Size = new Size(85, 28), Anchor = AnchorStyles.Top | AnchorStyles.Right };
            btnOk = new Button { Text = "Сохранить", Location = new Point(305, 380), Size = new Size(85, 28), DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { cbxSets, btnDeleteSet, lbSheets, btnUp, btnDown, btnRemove, btnOk });
            ClientSize = new Size(400, 420);
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            Name = "FrmManagerPrintSet";
            Text = "Менеджер наборов";
        }
    }
}
