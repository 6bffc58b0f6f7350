using System.Drawing;
using Point = System.Drawing.Point;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace LannoVo
{
    /// <summary>
    /// Копия спецификаций: 1 - строка таблицы = копия со своими значениями фильтров;
    /// 2 - копии по диапазону значений одного параметра фильтра
    /// </summary>
    public partial class FrmCopySchedules : BimForm
    {
        public class RowItem
        {
            public string ParamName;
            public string AllowedValue;
            public string UserValue;
        }
        public class GroupConfig1
        {
            public string FindText;
            public string ReplaceText;
            public List<RowItem> Rows = new List<RowItem>();
        }
        public class GroupConfig2
        {
            public string ParamName;
            public string FirstValue;
            public string LastValue;
            public string Step;
            public string Prefix1;
            public string Prefix2;
            public string FindText;
            public string ReplaceText;
            public bool changeFilter;
        }

        public List<ParamOption> paramOptions;
        public List<ScheduleInfo> ListInfos;
        public Document doc;
        public Button btnOk;
        public DataGridView dgv1;
        public DataGridView dgv2;
        private string namePlug = "Копия спецификаций";

        public FrmCopySchedules(List<ParamOption> _paramOptions, List<ScheduleInfo> _ListInfos, Document _doc)
        {
            paramOptions = _paramOptions;
            ListInfos = _ListInfos;
            doc = _doc;
            _designerSize = new Size(700, 460);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            foreach (string name in paramOptions.Select(x => x.Name).Distinct())
            {
                dgv1.Columns.Add(name, name);
                ((DataGridViewComboBoxColumn)dgv2.Columns[0]).Items.Add(name);
            }
            // Значения параметра собираются с элементов только при правке его столбца: это долго
            dgv1.EditingControlShowing += (sender, e) =>
            {
                if (!(e.Control is TextBox tbx) || dgv1.CurrentCell.ColumnIndex < 2) return;
                tbx.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                tbx.AutoCompleteSource = AutoCompleteSource.CustomSource;
                tbx.AutoCompleteCustomSource = new AutoCompleteStringCollection();
                tbx.AutoCompleteCustomSource.AddRange(GetAllowedValues(dgv1.Columns[dgv1.CurrentCell.ColumnIndex].Name).ToArray());
            };
            TR.TranslateForm(this);
            FormClosing += (sender, e) =>
            {
                GARDELIX.Config config = new GARDELIX.Config("");
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
            };
        }

        /// <summary>
        /// Допустимые значения параметра фильтра (при первом обращении читаются с элементов)
        /// </summary>
        public List<string> GetAllowedValues(string name)
        {
            if (!paramOptions.Where(x => x.Name == name).Any(x => x.AllowedValues.Count > 0))
                paramOptions = HelperCopySchedules.SetInfosAboutParameters(ListInfos, doc, paramOptions, name);
            return paramOptions.Where(x => x.Name == name).SelectMany(x => x.AllowedValues).Select(x => x.value).Where(x => x != null).Distinct().ToList();
        }

        public List<GroupConfig1> GetResultType1()
        {
            List<GroupConfig1> result = new List<GroupConfig1>();
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                if (row.IsNewRow) continue;
                GroupConfig1 gr = new GroupConfig1 { FindText = Cell(row, 0), ReplaceText = Cell(row, 1) };
                for (int i = 2; i < dgv1.Columns.Count; i++)
                {
                    string value = Cell(row, i);
                    if (value.Length == 0) continue;
                    string name = dgv1.Columns[i].Name;
                    // значение из списка допустимых или своё
                    bool allowed = paramOptions.Where(x => x.Name == name).SelectMany(x => x.AllowedValues).Any(x => x.value == value);
                    gr.Rows.Add(new RowItem { ParamName = name, AllowedValue = allowed ? value : null, UserValue = allowed ? null : value });
                }
                result.Add(gr);
            }
            return result;
        }

        public List<GroupConfig2> GetResultType2()
        {
            List<GroupConfig2> result = new List<GroupConfig2>();
            foreach (DataGridViewRow row in dgv2.Rows)
            {
                if (row.IsNewRow || Cell(row, 0).Length == 0) continue;
                result.Add(new GroupConfig2
                {
                    ParamName = Cell(row, 0),
                    FirstValue = Cell(row, 1),
                    LastValue = Cell(row, 2),
                    Step = Cell(row, 3),
                    Prefix1 = Cell(row, 4),
                    Prefix2 = Cell(row, 5),
                    FindText = Cell(row, 6),
                    ReplaceText = Cell(row, 7),
                    changeFilter = row.Cells[8].Value is bool b && b
                });
            }
            return result;
        }

        private static string Cell(DataGridViewRow row, int i)
        {
            return row.Cells[i].Value?.ToString() ?? "";
        }

        private void InitializeComponent()
        {
            Label l1 = new Label { Text = "Копии со своими значениями фильтров (строка - копия)", Location = new Point(10, 8), AutoSize = true };
            dgv1 = new DataGridView { Location = new Point(10, 28), Size = new Size(680, 170), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            dgv1.Columns.Add("FindText", "Найти в имени");
            dgv1.Columns.Add("ReplaceText", "Заменить на");
            Label l2 = new Label { Text = "Копии по диапазону значений параметра", Location = new Point(10, 208), AutoSize = true };
            dgv2 = new DataGridView { Location = new Point(10, 228), Size = new Size(680, 180), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            dgv2.Columns.Add(new DataGridViewComboBoxColumn { Name = "ParamName", HeaderText = "Параметр" });
            dgv2.Columns.Add("FirstValue", "Первое значение");
            dgv2.Columns.Add("LastValue", "Последнее значение");
            dgv2.Columns.Add("Step", "Шаг");
            dgv2.Columns.Add("Prefix1", "Префикс");
            dgv2.Columns.Add("Prefix2", "Суффикс");
            dgv2.Columns.Add("FindText", "Найти в имени");
            dgv2.Columns.Add("ReplaceText", "Заменить на");
            dgv2.Columns.Add(new DataGridViewCheckBoxColumn { Name = "changeFilter", HeaderText = "Значение в имя" });
            btnOk = new Button { Text = "Ok", Location = new Point(615, 420), Size = new Size(75, 28), DialogResult = DialogResult.OK, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { l1, dgv1, l2, dgv2, btnOk });
            ClientSize = new Size(700, 460);
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            Name = "FrmCopySchedules";
            Text = "Копия спецификаций";
        }
    }
}
