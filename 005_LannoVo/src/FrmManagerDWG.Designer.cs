using System.Drawing;
using Point = System.Drawing.Point;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace LannoVo
{
    /// <summary>
    /// Менеджер DWG: связанные и импортированные DWG документа, их вид; показ и удаление выбранных
    /// </summary>
    public partial class FrmManagerDWG : BimForm
    {
        private Document doc;
        private UIDocument uidoc;
        public DataGridView dgv1;
        public Button btnShow;
        public Button btnDelete;

        public FrmManagerDWG(Document _doc, UIDocument _uidoc)
        {
            doc = _doc;
            uidoc = _uidoc;
            _designerSize = new Size(600, 400);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            btnShow.Click += (sender, e) =>
            {
                uidoc.Selection.SetElementIds(SelectedIds());
                uidoc.ShowElements(SelectedIds());
            };
            btnDelete.Click += (sender, e) =>
            {
                using (Transaction t = new Transaction(doc))
                {
                    t.Start("LannoVo" + TR.GT(" Удаление DWG"));
                    doc.Delete(SelectedIds());
                    t.Commit();
                }
                Fill();
            };
            TR.TranslateForm(this);
            FormClosing += (sender, e) =>
            {
                GARDELIX.Config config = new GARDELIX.Config("");
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
            };
            Fill();
        }

        /// <summary>
        /// Строка таблицы - DWG документа: имя, вид (для импорта на вид), связь или импорт
        /// </summary>
        public void Fill()
        {
            dgv1.Rows.Clear();
            foreach (ImportInstance ii in new FilteredElementCollector(doc).OfClass(typeof(ImportInstance)).Cast<ImportInstance>())
            {
                string view = ii.OwnerViewId == ElementId.InvalidElementId ? TR.GT("Все виды") : doc.GetElement(ii.OwnerViewId)?.Name;
                string name = ii.Category?.Name ?? doc.GetElement(ii.GetTypeId())?.Name ?? ii.Name;
                dgv1.Rows.Add(name, view, ii.IsLinked ? TR.GT("Связь") : TR.GT("Импорт"), ii.Id.ToString());
            }
        }

        private List<ElementId> SelectedIds()
        {
            return dgv1.SelectedRows.Cast<DataGridViewRow>().Select(r => new ElementId(Convert.ToInt64(r.Cells[3].Value))).ToList();
        }

        private void InitializeComponent()
        {
            dgv1 = new DataGridView { Location = new Point(10, 10), Size = new Size(580, 340), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, SelectionMode = DataGridViewSelectionMode.FullRowSelect, AllowUserToAddRows = false, ReadOnly = true, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            dgv1.Columns.Add("Name", "Имя");
            dgv1.Columns.Add("View", "Вид");
            dgv1.Columns.Add("Type", "Тип");
            dgv1.Columns.Add("Id", "Id");
            btnShow = new Button { Text = "Показать", Location = new Point(430, 360), Size = new Size(75, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnDelete = new Button { Text = "Удалить", Location = new Point(515, 360), Size = new Size(75, 28), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { dgv1, btnShow, btnDelete });
            ClientSize = new Size(600, 400);
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            Name = "FrmManagerDWG";
            Text = "Менеджер DWG";
        }
    }
}
