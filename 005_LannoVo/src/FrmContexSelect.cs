/*
 * Shows the Revit elements of the active view or of the whole model as a checkable tree, grouped
 * by category, then family, then type, with one leaf per element id, and lets the user build a
 * table of parameter conditions. The constructor wires the events, restores four saved checkbox
 * states, builds the tree with UpdateDataGrid and then lays out the form with EnableControls;
 * closing the form writes those states back. UpdateListParameters fills ListAllParams from the
 * checked tree items, and AddParameterToTable reads the offered values from that list, so
 * parameters must be refreshed before rows are added. EnableControls changes the form height when
 * the parameter panel is shown or hidden, and ChangeSize fits the tree into the remaining space.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LannoVo
{
    public class FrmContexSelect : BimForm
    {
        /// <summary>
        /// Key passed to the help handlers for the video link, the hover text and the instruction;
        /// it is not shown in the form itself.
        /// </summary>
        private string namePlug = "Контекстный фильтр";
        public Document doc;
        public UIDocument uidoc;
        /// <summary>
        /// Rebuilt on every UpdateDataGrid call, with one entry per listed element; each entry
        /// starts with an empty parameter list.
        /// </summary>
        public List<ElemAndParams> ListElemsInfos = new List<ElemAndParams>();
        /// <summary>
        /// Holds the parameters of the checked elements from the last UpdateListParameters call,
        /// including one entry per element for the same name; AddParameterToTable draws its value
        /// choices from it.
        /// </summary>
        public List<ParameterInfo> ListAllParams = new List<ParameterInfo>();

        public System.Windows.Forms.Button btnPin;
        public System.Windows.Forms.Button btnUnPin;
        public System.Windows.Forms.Button btnSelect;
        public System.Windows.Forms.Button btnIsolate;
        public System.Windows.Forms.Button btnHide;
        public System.Windows.Forms.TreeView tvw1;
        public System.Windows.Forms.Button btnHideByFilter;
        public System.Windows.Forms.TextBox tbx1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button btnEscape;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chbxSelectAll;
        public System.Windows.Forms.CheckBox chbxWithParameters;
        private System.Windows.Forms.Button btnYouTube;
        public System.Windows.Forms.Button btnUpgate;
        public System.Windows.Forms.RadioButton rbtActiveView;
        private System.Windows.Forms.Button btnGuide;
        public System.Windows.Forms.RadioButton rbtAllModel;
        public System.Windows.Forms.DataGridView dgv2;
        public System.Windows.Forms.ListBox listParameters;
        private System.Windows.Forms.Button btnLevo;
        private System.Windows.Forms.Button btnPravo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgwNameParameter;
        private System.Windows.Forms.DataGridViewComboBoxColumn uslovie;
        private System.Windows.Forms.DataGridViewComboBoxColumn value;
        private System.Windows.Forms.DataGridViewTextBoxColumn customValue;
        private System.Windows.Forms.GroupBox gbParameters;
        private System.Windows.Forms.GroupBox gbGroup;
        private System.Windows.Forms.GroupBox gbFamilies;
        public System.Windows.Forms.CheckBox chbxInGroup;
        public System.Windows.Forms.CheckBox chbxOutGroup;
        public System.Windows.Forms.CheckBox chbxNested;
        public System.Windows.Forms.CheckBox chbxParent;
        public System.Windows.Forms.Button btnUpdateParam;
        private System.ComponentModel.IContainer components = null;

        public FrmContexSelect(Document _doc, UIDocument _uidoc)
        {
            // Equals the ClientSize set in InitializeComponent (913×728).
            _designerSize = new System.Drawing.Size(913, 728);
            InitializeComponent();
            doc = _doc;
            uidoc = _uidoc;
            // Works for keys pressed inside child controls too, because InitializeComponent sets
            // KeyPreview, so the form receives them first.
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new System.Drawing.Bitmap(Properties.Resources.YouTube_Серый);
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image = new System.Drawing.Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            SizeChanged += (sender, e) => ChangeSize();          
            // Must run after InitializeComponent, because it works on the controls already
            // created.
            TR.TranslateForm(this);
            // Replaces the designer's (0,0); StartPosition is Manual, so this value is used when
            // the form opens.
            Location = HelpForms.Position();
            //Таймер, который будет ждать сколько-то, чтобы закрыть сообщение
            System.Windows.Forms.Timer timerAlive = new System.Windows.Forms.Timer();
            // Ticks every 10 s while the form is open, passing the document each time.
            timerAlive.Interval = 10000;
            timerAlive.Tick += (sender, e) => HelpForms.timer_MessageAlive(doc, this);
            timerAlive.Start();
            // The timer stops when the form closes, restarts if the form becomes visible again,
            // and is disposed with the form, so it never ticks against a disposed form.
            FormClosed += (sender, e) => timerAlive.Stop();
            VisibleChanged += (sender, e) => { if (Visible) timerAlive.Start(); };
            Disposed += (sender, e) => timerAlive.Dispose();
            tvw1.AfterCheck += new TreeViewEventHandler((sender, e) => HelpForms.treeView1_AfterCheck(sender, e));
            btnUpgate.Click += (sender, e) => UpdateDataGrid();
            // Set before the CheckedChanged handlers are attached, so it does not trigger a
            // rebuild; the explicit call below builds the tree once.
            rbtActiveView.Checked = true;
            // Switching scope raises CheckedChanged on both radio buttons (one unchecks, the other
            // checks), so UpdateDataGrid runs once per button.
            rbtActiveView.CheckedChanged += (sender, e) => UpdateDataGrid();
            rbtAllModel.CheckedChanged += (sender, e) => UpdateDataGrid();
            btnUpdateParam.Click += (sender, e) => UpdateListParameters();
            btnPravo.Click += (sender, e) => AddParameterToTable();
            btnLevo.Click += (sender, e) => DeleteParFromTable();
            chbxWithParameters.CheckedChanged += (sender, e) => EnableControls();



            //Чтение сохранённых настроек
            GARDELIX.Config config = new GARDELIX.Config("");
            // A missing key defaults to "Да", so on first use all four checkboxes start checked;
            // any stored value other than exactly "Да" unchecks the box.
            if (config.Read("FrmContexSelectchbxOutGroup", "Да") == "Да")
                chbxOutGroup.Checked = true;
            else
                chbxOutGroup.Checked = false;
            if (config.Read("FrmContexSelectchbxInGroup", "Да") == "Да")
                chbxInGroup.Checked = true;
            else
                chbxInGroup.Checked = false;
            if (config.Read("FrmContexSelectchbxParent", "Да") == "Да")
                chbxParent.Checked = true;
            else
                chbxParent.Checked = false;
            if (config.Read("FrmContexSelectchbxNested", "Да") == "Да")
                chbxNested.Checked = true;
            else
                chbxNested.Checked = false;
            // CheckBox already defaults to false, so no CheckedChanged fires here; that is why
            // EnableControls is called explicitly below.
            chbxWithParameters.Checked = false;
            // Runs after the saved checkbox states are restored; the helper receives the whole
            // form rather than single values.
            UpdateDataGrid();
            EnableControls();
        }
        /// <summary>
        /// Запоминаем изменения в настройках
        /// </summary>
        private void ContexSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Основные координаты
            GARDELIX.Config config = new GARDELIX.Config("");
            // Position keys carry no form prefix, unlike the checkbox keys written below.
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            //Запись настроек
            if (chbxOutGroup.Checked)
                config.Write("FrmContexSelectchbxOutGroup", "Да");
            else
                config.Write("FrmContexSelectchbxOutGroup", "Нет");
            // Written as "Да" or "Нет" to match the read side in the constructor, which treats
            // only "Да" as checked.
            if (chbxInGroup.Checked)
                config.Write("FrmContexSelectchbxInGroup", "Да");
            else
                config.Write("FrmContexSelectchbxInGroup", "Нет");
            if (chbxParent.Checked)
                config.Write("FrmContexSelectchbxParent", "Да");
            else
                config.Write("FrmContexSelectchbxParent", "Нет");
            if (chbxNested.Checked)
                config.Write("FrmContexSelectchbxNested", "Да");
            else
                config.Write("FrmContexSelectchbxNested", "Нет");
        }
        /// <summary>
        /// Обновить дерево элементов по текущему фильтру
        /// </summary>
        public void UpdateDataGrid()
        {
            //Очищаем
            tvw1.Nodes.Clear();
            //Находим отфильтрованные элементы
            List<Element> listAvailibleElements = HelpContexSelect.GetListAvailibleElements(this, doc);
            //Отбираем только видимые для выбора
            listAvailibleElements = listAvailibleElements
                .Where(x => (x.Category.CategoryType == CategoryType.Model ||
                    x.Category.CategoryType == CategoryType.Annotation ||
                    x.Category.CategoryType == CategoryType.AnalyticalModel) &&
                    !(x.Category.Id.Value == -2000500)).ToList();
            // Parameters are not read here; they are filled later, and only for the checked
            // leaves, by UpdateListParameters.
            ListElemsInfos = listAvailibleElements.Select(x => new ElemAndParams(x, new List<string>())).ToList();
            List<string> listCats = ListElemsInfos.Select(x => x.catName).Distinct().ToList();
            // Categories and types are sorted, but the families below keep the order in which they
            // first appear in the element list.
            listCats.Sort();
            foreach (string cat in listCats)
            {
                List<ElemAndParams> infos = ListElemsInfos.Where(x => x.catName == cat).ToList();
                List<string> listFams = infos.Select(x => x.famName).Distinct().ToList();
                // The count covers every element of the category, for example three families of
                // four elements give "name (12)".
                System.Windows.Forms.TreeNode node1 = new System.Windows.Forms.TreeNode(cat + " (" + infos.Count() + ")");
                foreach (string fam in listFams)
                {
                    List<ElemAndParams> infosFam = infos.Where(x => x.famName == fam).ToList();
                    System.Windows.Forms.TreeNode node2 = new System.Windows.Forms.TreeNode(fam + " (" + infosFam.Count() + ")");
                    node1.Nodes.Add(node2);
                    List<string> listTypes = infosFam.Select(x => x.typeName).Distinct().ToList();
                    listTypes.Sort();
                    foreach (string type in listTypes)
                    {
                        List<ElemAndParams> infosFamType = infosFam.Where(x => x.typeName == type).ToList();
                        System.Windows.Forms.TreeNode node3 = new System.Windows.Forms.TreeNode(type + " (" + infosFamType.Count() + ")");
                        node2.Nodes.Add(node3);
                        //Добавляем элементы
                        foreach (ElemAndParams info in infosFamType)
                        {
                            // Only these leaf nodes carry a Tag; the category, family and type
                            // nodes have none.
                            System.Windows.Forms.TreeNode node4 = new System.Windows.Forms.TreeNode(info.elem.Id.ToString());
                            node4.Tag = info;
                            node3.Nodes.Add(node4);
                        }
                    }
                }
                tvw1.Nodes.Add(node1);
                tvw1.CheckBoxes = true;
            }
        }
        /// <summary>
        /// Обновляет лист параметров
        /// </summary>
        private void UpdateListParameters()
        {
            // Takes its input from the form's current tree check state, so the tree must be built
            // and checked first.
            List<ElemAndParams> listOfCheckedParams = HelpContexSelect.GetSelectedElemAndParams(this);
            listOfCheckedParams.ForEach(x => ElemAndParams.FillParamsElem(x));
            ListAllParams = listOfCheckedParams.SelectMany(x => x.ListParams).ToList();
            // Keeps the first parameter for each name and then sorts by name; parameters that
            // share a name but differ in id or storage type collapse into one entry, and that
            // entry's storage type decides which conditions are offered.
            List<ParameterInfo> ListAllParamsUnic = ListAllParams.
                GroupBy(x => x.namePar).Select(g => g.First()).ToList().OrderBy(x => x.namePar).ToList();
            listParameters.DataSource = ListAllParamsUnic;
            listParameters.DisplayMember = "namePar";
            listParameters.ValueMember = "parId";
        }
        /// <summary>
        /// Добавляем в таблицу параметр, все доступные значения к этому параметру и условия
        /// </summary>
        private void AddParameterToTable()
        {
            // The selection is copied first because the list allows several selected items
            // (MultiExtended); each one becomes a new row, and a parameter already in the table is
            // added again.
            List<ParameterInfo> listIndexes = new List<ParameterInfo>();
            for (int i = 0; i < listParameters.SelectedIndices.Count; i++)
            {
                int index = listParameters.SelectedIndices[i];
                object item = listParameters.Items[index];
                listIndexes.Add(item as ParameterInfo);
            }
            foreach (ParameterInfo parInfo in listIndexes)
            {
                //Добавляем имя
                dgv2.Rows.Add();
                // Rows.Count - 1 is the row just added, because AllowUserToAddRows is false and
                // there is no empty new-row placeholder at the end.
                dgv2.Rows[dgv2.Rows.Count - 1].Cells[0].Value = parInfo.namePar;
                #region Добавляем условия
                //Проверяем тип хранения параметра
                List<string> conditionsForString = CondHelp.ListCondsString(new List<Cond>()
                        {
                            Cond.Equals,
                            Cond.NotEquals,
                            Cond.Contains,
                            Cond.NotContains,
                            Cond.HasValue,
                            Cond.NoValue,
                            Cond.StartsWith,
                            Cond.NotStartsWith,
                            Cond.EndsWith,
                            Cond.NotEndsWith
                        });
                //Добавляем для числа еще сравнения
                List<string> conditionsForDouble = new List<string>(conditionsForString);
                // The numeric list is the ten text conditions plus four comparisons, fourteen
                // entries in all.
                conditionsForDouble.AddRange(CondHelp.ListCondsString(new List<Cond>()
                        {
                            Cond.Greater,
                            Cond.GreaterOrEqual,
                            Cond.Less,
                            Cond.LessOrEqual,
                        }).ToArray());
                // ElementId and String parameters get the text conditions, Double and Integer get
                // all fourteen; any other storage type gets no list from this switch.
                switch (parInfo.parameter.StorageType)
                {
                    case StorageType.ElementId:
                        HelpForms.CreateCustomComboBoxDataSouce(1, dgv2.Rows.Count - 1, conditionsForString, dgv2);
                        break;
                    case StorageType.Double:
                        HelpForms.CreateCustomComboBoxDataSouce(1, dgv2.Rows.Count - 1, conditionsForDouble, dgv2);
                        break;
                    case StorageType.Integer:
                        HelpForms.CreateCustomComboBoxDataSouce(1, dgv2.Rows.Count - 1, conditionsForDouble, dgv2);
                        break;
                    case StorageType.String:
                        HelpForms.CreateCustomComboBoxDataSouce(1, dgv2.Rows.Count - 1, conditionsForString, dgv2);
                        break;
                }
                // Equals is the default condition because it appears in both lists, so it is valid
                // for every row that gets one.
                dgv2.Rows[dgv2.Rows.Count - 1].Cells[1].Value = CondHelp.LocStr(Cond.Equals);
                #endregion
                #region Добавляем возможные значения в комбобокс
                // Values come from every element that has a parameter with this name, so each
                // distinct value appears once however many elements share it.
                List<ParameterInfo> ali = ListAllParams.Where(x => x.namePar == parInfo.namePar).ToList();
                List<string> vals = ali.Select(x => x.valueString).Distinct().ToList();
                vals.Sort(new NameComparer());
                HelpForms.CreateCustomComboBoxDataSouce(2, dgv2.Rows.Count - 1, vals, dgv2);
                // With no values the choice cell stays empty; the fourth column (customValue) is
                // never filled here.
                if (vals.Count != 0)
                    dgv2.Rows[dgv2.Rows.Count - 1].Cells[2].Value = vals[0];
                #endregion
            }
        }
        /// <summary>
        /// Удаляем выбранную строку из таблицы фильтра
        /// </summary>
        private void DeleteParFromTable()
        {
            // Removes only the current row, even when several rows are selected; with full-row
            // selection the current row is normally one of them.
            if (dgv2.RowCount > 0 && dgv2.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dgv2.CurrentRow;
                dgv2.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Показывает и скрывает панель параметров
        /// </summary>
        private void EnableControls()
        {
            // 1. Показ/скрытие параметров
            if (chbxWithParameters.Checked)
            {
                // For example a height of 525 becomes (int)(525 × 1.4609524) = 767, the minimum
                // height that ChangeSize uses when parameters are shown.
                gbParameters.Visible = true;
                this.Size = new System.Drawing.Size(this.Width, (int)(this.Height * 1.4609524f));
                this.MinimumSize = new System.Drawing.Size(MinimumSize.Width, (int)(MinimumSize.Height * 1.4609524f));
            }
            else
            {
                // Hiding derives the height from the current width instead of undoing the
                // multiplication, so repeated calls give the same result; the showing branch
                // scales whatever height the form has at that moment.
                gbParameters.Visible = false;
                this.Size = new System.Drawing.Size(this.Width, (int)(this.Width * 0.5651238f) + S(30));
                this.MinimumSize = new System.Drawing.Size(MinimumSize.Width, (int)(MinimumSize.Width * 0.59203446f) + S(30));
            }

            // 2. Позиции панелей (по базовой высоте)
            int baseY = chbxWithParameters.Checked
                ? ClientSize.Height - S(346)
                : ClientSize.Height - S(110);

            gbGroup.Location = new System.Drawing.Point(gbGroup.Location.X, baseY);
            gbFamilies.Location = new System.Drawing.Point(gbFamilies.Location.X, baseY);
            chbxSelectAll.Location = new System.Drawing.Point(chbxSelectAll.Location.X, baseY);
            chbxWithParameters.Location = new System.Drawing.Point(
                chbxWithParameters.Location.X,
                ClientSize.Height - (chbxWithParameters.Checked ? S(320) : S(70)));
            // Must come after the repositioning, because ChangeSize reads chbxSelectAll.Top. The
            // Size changes above already triggered ChangeSize through SizeChanged, but against the
            // old positions.
            ChangeSize(); // расчет размеров tvw1

        }
        /// <summary>
        /// Grows the tree from its base size by as much as the form exceeds its minimum size, but
        /// caps the height so the tree ends 10 units above the select-all checkbox. Taking the S
        /// values as written: a form 1029×625 without parameters gives a growth of 100 each, so the
        /// tree is 776 wide and would be 464 high; if chbxSelectAll.Top is 500, the cap is 490 − 49
        /// = 441.
        /// </summary>
        private void ChangeSize()
        {
            int minWidth = S(929);
            int minHeight = chbxWithParameters.Checked ? S(767) : S(525);
            int minTvwWidth = S(676);
            int minTvwHeight = S(364); // базовая высота

            int bottomLimit = chbxSelectAll.Top - S(10); // нижний край дерева

            int growWidth = this.Width - minWidth;
            int growHeight = this.Height - minHeight;

            int desiredHeight = minTvwHeight + growHeight;
            int maxHeight = bottomLimit - tvw1.Top;
            int tvwHeight = Math.Min(desiredHeight, maxHeight);

            tvw1.Size = new System.Drawing.Size(minTvwWidth + growWidth, tvwHeight);
        }
        /// <summary>
        /// The constructor has already run EnableControls; this second run places the panels
        /// against the sizes the form has after loading.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            EnableControls(); // теперь Width/Height уже актуальны
        }

        /// <summary>
        /// The alive timer is disposed through the Disposed handler in the constructor, not through
        /// components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control in designer units while layout is suspended; the order of the
        /// columns added to dgv2 fixes the cell indices 0–3 that AddParameterToTable writes to.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle alternatingStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle rowHeaderStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.tvw1 = new System.Windows.Forms.TreeView();
            this.btnHideByFilter = new System.Windows.Forms.Button();
            this.tbx1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chbxSelectAll = new System.Windows.Forms.CheckBox();
            this.chbxWithParameters = new System.Windows.Forms.CheckBox();
            this.rbtActiveView = new System.Windows.Forms.RadioButton();
            this.rbtAllModel = new System.Windows.Forms.RadioButton();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.dgwNameParameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uslovie = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.value = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.customValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.listParameters = new System.Windows.Forms.ListBox();
            this.gbParameters = new System.Windows.Forms.GroupBox();
            this.btnUpdateParam = new System.Windows.Forms.Button();
            this.btnLevo = new System.Windows.Forms.Button();
            this.btnPravo = new System.Windows.Forms.Button();
            this.gbGroup = new System.Windows.Forms.GroupBox();
            this.chbxInGroup = new System.Windows.Forms.CheckBox();
            this.chbxOutGroup = new System.Windows.Forms.CheckBox();
            this.gbFamilies = new System.Windows.Forms.GroupBox();
            this.chbxNested = new System.Windows.Forms.CheckBox();
            this.chbxParent = new System.Windows.Forms.CheckBox();
            this.btnUpgate = new System.Windows.Forms.Button();
            this.btnUnPin = new System.Windows.Forms.Button();
            this.btnPin = new System.Windows.Forms.Button();
            this.btnEscape = new System.Windows.Forms.Button();
            this.btnHide = new System.Windows.Forms.Button();
            this.btnIsolate = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            this.gbParameters.SuspendLayout();
            this.gbGroup.SuspendLayout();
            this.gbFamilies.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvw1
            // 
            this.tvw1.Location = new System.Drawing.Point(13, 49);
            this.tvw1.Name = "tvw1";
            this.tvw1.Size = new System.Drawing.Size(676, 364);
            this.tvw1.TabIndex = 1;
            // 
            // btnHideByFilter
            // 
            this.btnHideByFilter.BackColor = System.Drawing.Color.White;
            this.btnHideByFilter.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnHideByFilter.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnHideByFilter.Location = new System.Drawing.Point(6, 71);
            this.btnHideByFilter.Name = "btnHideByFilter";
            this.btnHideByFilter.Size = new System.Drawing.Size(187, 25);
            this.btnHideByFilter.TabIndex = 3;
            this.btnHideByFilter.Text = "Создать и применить на виде";
            this.btnHideByFilter.UseVisualStyleBackColor = false;
            // 
            // tbx1
            // 
            this.tbx1.Location = new System.Drawing.Point(6, 42);
            this.tbx1.Name = "tbx1";
            this.tbx1.Size = new System.Drawing.Size(187, 23);
            this.tbx1.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 15);
            this.label1.TabIndex = 5;
            this.label1.Text = "Имя нового фильтра";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.tbx1);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.btnHideByFilter);
            this.groupBox3.Location = new System.Drawing.Point(695, 279);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(206, 109);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Создание нового фильтра";
            // 
            // chbxSelectAll
            // 
            this.chbxSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chbxSelectAll.AutoSize = true;
            this.chbxSelectAll.Location = new System.Drawing.Point(15, 421);
            this.chbxSelectAll.Name = "chbxSelectAll";
            this.chbxSelectAll.Size = new System.Drawing.Size(94, 19);
            this.chbxSelectAll.TabIndex = 12;
            this.chbxSelectAll.Text = "Выбрать все";
            this.chbxSelectAll.UseVisualStyleBackColor = true;
            // 
            // chbxWithParameters
            // 
            this.chbxWithParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chbxWithParameters.AutoSize = true;
            this.chbxWithParameters.Location = new System.Drawing.Point(15, 458);
            this.chbxWithParameters.Name = "chbxWithParameters";
            this.chbxWithParameters.Size = new System.Drawing.Size(149, 19);
            this.chbxWithParameters.TabIndex = 13;
            this.chbxWithParameters.Text = "Учитывать параметры";
            this.chbxWithParameters.UseVisualStyleBackColor = true;
            // 
            // rbtActiveView
            // 
            this.rbtActiveView.AutoSize = true;
            this.rbtActiveView.Location = new System.Drawing.Point(140, 17);
            this.rbtActiveView.Name = "rbtActiveView";
            this.rbtActiveView.Size = new System.Drawing.Size(102, 19);
            this.rbtActiveView.TabIndex = 19;
            this.rbtActiveView.TabStop = true;
            this.rbtActiveView.Text = "Активный вид";
            this.rbtActiveView.UseVisualStyleBackColor = true;
            // 
            // rbtAllModel
            // 
            this.rbtAllModel.AutoSize = true;
            this.rbtAllModel.Location = new System.Drawing.Point(248, 17);
            this.rbtAllModel.Name = "rbtAllModel";
            this.rbtAllModel.Size = new System.Drawing.Size(88, 19);
            this.rbtAllModel.TabIndex = 28;
            this.rbtAllModel.TabStop = true;
            this.rbtAllModel.Text = "Вся модель";
            this.rbtAllModel.UseVisualStyleBackColor = true;
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            alternatingStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            alternatingStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.dgv2.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.dgv2.BackgroundColor = System.Drawing.SystemColors.Control;
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("Segoe UI", 9F);
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgwNameParameter,
            this.uslovie,
            this.value,
            this.customValue});
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            cellStyle.BackColor = System.Drawing.SystemColors.Window;
            cellStyle.Font = new System.Drawing.Font("Segoe UI", 9F);
            cellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            cellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            cellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.DefaultCellStyle = cellStyle;
            this.dgv2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.dgv2.Location = new System.Drawing.Point(265, 65);
            this.dgv2.Margin = new System.Windows.Forms.Padding(4);
            this.dgv2.Name = "dgv2";
            rowHeaderStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            rowHeaderStyle.BackColor = System.Drawing.SystemColors.Control;
            rowHeaderStyle.Font = new System.Drawing.Font("Segoe UI", 9F);
            rowHeaderStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.RowHeadersDefaultCellStyle = rowHeaderStyle;
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.RowHeadersWidth = 51;
            this.dgv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv2.Size = new System.Drawing.Size(618, 154);
            this.dgv2.TabIndex = 97;
            // 
            // dgwNameParameter
            // 
            this.dgwNameParameter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgwNameParameter.HeaderText = "Имя параметра";
            this.dgwNameParameter.MinimumWidth = 6;
            this.dgwNameParameter.Name = "dgwNameParameter";
            // 
            // uslovie
            // 
            this.uslovie.HeaderText = "Условие";
            this.uslovie.Name = "uslovie";
            this.uslovie.Width = 150;
            // 
            // value
            // 
            this.value.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.value.HeaderText = "Выбор";
            this.value.Name = "value";
            this.value.Width = 150;
            // 
            // customValue
            // 
            this.customValue.HeaderText = "Значение";
            this.customValue.Name = "customValue";
            // 
            // listParameters
            // 
            this.listParameters.FormattingEnabled = true;
            this.listParameters.HorizontalScrollbar = true;
            this.listParameters.ItemHeight = 15;
            this.listParameters.Location = new System.Drawing.Point(17, 65);
            this.listParameters.Margin = new System.Windows.Forms.Padding(4);
            this.listParameters.Name = "listParameters";
            this.listParameters.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listParameters.Size = new System.Drawing.Size(232, 154);
            this.listParameters.TabIndex = 95;
            // 
            // gbParameters
            // 
            this.gbParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbParameters.Controls.Add(this.btnUpdateParam);
            this.gbParameters.Controls.Add(this.listParameters);
            this.gbParameters.Controls.Add(this.dgv2);
            this.gbParameters.Controls.Add(this.btnLevo);
            this.gbParameters.Controls.Add(this.btnPravo);
            this.gbParameters.Location = new System.Drawing.Point(13, 483);
            this.gbParameters.Name = "gbParameters";
            this.gbParameters.Size = new System.Drawing.Size(890, 236);
            this.gbParameters.TabIndex = 100;
            this.gbParameters.TabStop = false;
            // 
            // btnUpdateParam
            // 
            this.btnUpdateParam.BackColor = System.Drawing.Color.White;
            this.btnUpdateParam.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnUpdateParam.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btnUpdateParam.Image = Properties.Resources.BS_Обновить_24_96dpi;
            this.btnUpdateParam.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpdateParam.Location = new System.Drawing.Point(17, 20);
            this.btnUpdateParam.Name = "btnUpdateParam";
            this.btnUpdateParam.Size = new System.Drawing.Size(120, 35);
            this.btnUpdateParam.TabIndex = 106;
            this.btnUpdateParam.Text = " Обновить";
            this.btnUpdateParam.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpdateParam.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpdateParam.UseVisualStyleBackColor = false;
            // 
            // btnLevo
            // 
            this.btnLevo.Image = Properties.Resources.BS_arrow_left_16_96dpi;
            this.btnLevo.Location = new System.Drawing.Point(143, 20);
            this.btnLevo.Name = "btnLevo";
            this.btnLevo.Size = new System.Drawing.Size(50, 35);
            this.btnLevo.TabIndex = 98;
            this.btnLevo.UseVisualStyleBackColor = true;
            // 
            // btnPravo
            // 
            this.btnPravo.Image = Properties.Resources.BS_arrow_right_16_96dpi;
            this.btnPravo.Location = new System.Drawing.Point(199, 20);
            this.btnPravo.Name = "btnPravo";
            this.btnPravo.Size = new System.Drawing.Size(50, 35);
            this.btnPravo.TabIndex = 99;
            this.btnPravo.UseVisualStyleBackColor = true;
            // 
            // gbGroup
            // 
            this.gbGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbGroup.Controls.Add(this.chbxInGroup);
            this.gbGroup.Controls.Add(this.chbxOutGroup);
            this.gbGroup.Location = new System.Drawing.Point(191, 421);
            this.gbGroup.Name = "gbGroup";
            this.gbGroup.Size = new System.Drawing.Size(227, 56);
            this.gbGroup.TabIndex = 102;
            this.gbGroup.TabStop = false;
            this.gbGroup.Text = "Группы";
            // 
            // chbxInGroup
            // 
            this.chbxInGroup.AutoSize = true;
            this.chbxInGroup.Location = new System.Drawing.Point(116, 24);
            this.chbxInGroup.Name = "chbxInGroup";
            this.chbxInGroup.Size = new System.Drawing.Size(100, 19);
            this.chbxInGroup.TabIndex = 1;
            this.chbxInGroup.Text = "Внутри групп";
            this.chbxInGroup.UseVisualStyleBackColor = true;
            // 
            // chbxOutGroup
            // 
            this.chbxOutGroup.AutoSize = true;
            this.chbxOutGroup.Location = new System.Drawing.Point(9, 24);
            this.chbxOutGroup.Name = "chbxOutGroup";
            this.chbxOutGroup.Size = new System.Drawing.Size(81, 19);
            this.chbxOutGroup.TabIndex = 0;
            this.chbxOutGroup.Text = "Вне групп";
            this.chbxOutGroup.UseVisualStyleBackColor = true;
            // 
            // gbFamilies
            // 
            this.gbFamilies.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbFamilies.Controls.Add(this.chbxNested);
            this.gbFamilies.Controls.Add(this.chbxParent);
            this.gbFamilies.Location = new System.Drawing.Point(424, 421);
            this.gbFamilies.Name = "gbFamilies";
            this.gbFamilies.Size = new System.Drawing.Size(215, 56);
            this.gbFamilies.TabIndex = 103;
            this.gbFamilies.TabStop = false;
            this.gbFamilies.Text = "Семейства";
            // 
            // chbxNested
            // 
            this.chbxNested.AutoSize = true;
            this.chbxNested.Location = new System.Drawing.Point(122, 24);
            this.chbxNested.Name = "chbxNested";
            this.chbxNested.Size = new System.Drawing.Size(91, 19);
            this.chbxNested.TabIndex = 1;
            this.chbxNested.Text = "Вложенные";
            this.chbxNested.UseVisualStyleBackColor = true;
            // 
            // chbxParent
            // 
            this.chbxParent.AutoSize = true;
            this.chbxParent.Location = new System.Drawing.Point(9, 24);
            this.chbxParent.Name = "chbxParent";
            this.chbxParent.Size = new System.Drawing.Size(102, 19);
            this.chbxParent.TabIndex = 0;
            this.chbxParent.Text = "Родительские";
            this.chbxParent.UseVisualStyleBackColor = true;
            // 
            // btnUpgate
            // 
            this.btnUpgate.BackColor = System.Drawing.Color.White;
            this.btnUpgate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnUpgate.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.btnUpgate.Image = Properties.Resources.BS_Обновить_24_96dpi;
            this.btnUpgate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpgate.Location = new System.Drawing.Point(13, 8);
            this.btnUpgate.Name = "btnUpgate";
            this.btnUpgate.Size = new System.Drawing.Size(120, 35);
            this.btnUpgate.TabIndex = 6;
            this.btnUpgate.Text = " Обновить";
            this.btnUpgate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpgate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpgate.UseVisualStyleBackColor = false;
            // 
            // btnUnPin
            // 
            this.btnUnPin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnPin.BackColor = System.Drawing.Color.White;
            this.btnUnPin.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnUnPin.Image = Properties.Resources.BS_Открепить_96dpi;
            this.btnUnPin.Location = new System.Drawing.Point(801, 233);
            this.btnUnPin.Name = "btnUnPin";
            this.btnUnPin.Size = new System.Drawing.Size(100, 40);
            this.btnUnPin.TabIndex = 105;
            this.btnUnPin.Text = "Открепить";
            this.btnUnPin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUnPin.UseVisualStyleBackColor = false;
            // 
            // btnPin
            // 
            this.btnPin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPin.BackColor = System.Drawing.Color.White;
            this.btnPin.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnPin.Image = Properties.Resources.BS_Закрепить_24_96dpi;
            this.btnPin.Location = new System.Drawing.Point(695, 233);
            this.btnPin.Name = "btnPin";
            this.btnPin.Size = new System.Drawing.Size(100, 40);
            this.btnPin.TabIndex = 104;
            this.btnPin.Text = "Закрепить";
            this.btnPin.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPin.UseVisualStyleBackColor = false;
            // 
            // btnEscape
            // 
            this.btnEscape.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEscape.BackColor = System.Drawing.Color.White;
            this.btnEscape.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnEscape.Image = Properties.Resources.BS_Восстановить_вид_24_96dpi;
            this.btnEscape.Location = new System.Drawing.Point(695, 187);
            this.btnEscape.Name = "btnEscape";
            this.btnEscape.Size = new System.Drawing.Size(206, 40);
            this.btnEscape.TabIndex = 4;
            this.btnEscape.Text = "Восстановить";
            this.btnEscape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnEscape.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnEscape.UseVisualStyleBackColor = false;
            // 
            // btnHide
            // 
            this.btnHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHide.BackColor = System.Drawing.Color.White;
            this.btnHide.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnHide.Image = Properties.Resources.BS_Скрыть_элементы_24_96dpi;
            this.btnHide.Location = new System.Drawing.Point(695, 141);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(206, 40);
            this.btnHide.TabIndex = 4;
            this.btnHide.Text = "Скрыть";
            this.btnHide.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnHide.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnHide.UseVisualStyleBackColor = false;
            // 
            // btnIsolate
            // 
            this.btnIsolate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnIsolate.BackColor = System.Drawing.Color.White;
            this.btnIsolate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnIsolate.Image = Properties.Resources.BS_Изолировать_элементы_24_96dpi;
            this.btnIsolate.Location = new System.Drawing.Point(695, 95);
            this.btnIsolate.Name = "btnIsolate";
            this.btnIsolate.Size = new System.Drawing.Size(206, 40);
            this.btnIsolate.TabIndex = 5;
            this.btnIsolate.Text = "Изолировать";
            this.btnIsolate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnIsolate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnIsolate.UseVisualStyleBackColor = false;
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(823, 394);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 27;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(861, 394);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 18;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.BackColor = System.Drawing.Color.White;
            this.btnSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSelect.Image = Properties.Resources.BS_Выбрать_24_96dpi;
            this.btnSelect.Location = new System.Drawing.Point(695, 49);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(206, 40);
            this.btnSelect.TabIndex = 6;
            this.btnSelect.Text = "Выбрать элементы";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelect.UseVisualStyleBackColor = false;
            // 
            // FrmContexSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(913, 728);
            this.Controls.Add(this.btnUnPin);
            this.Controls.Add(this.btnPin);
            this.Controls.Add(this.btnEscape);
            this.Controls.Add(this.gbFamilies);
            this.Controls.Add(this.btnHide);
            this.Controls.Add(this.gbGroup);
            this.Controls.Add(this.btnIsolate);
            this.Controls.Add(this.gbParameters);
            this.Controls.Add(this.rbtAllModel);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.rbtActiveView);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.chbxWithParameters);
            this.Controls.Add(this.chbxSelectAll);
            this.Controls.Add(this.btnUpgate);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.tvw1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimumSize = new System.Drawing.Size(929, 550);
            this.Name = "FrmContexSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Context selection";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ContexSelect_FormClosing);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            this.gbParameters.ResumeLayout(false);
            this.gbGroup.ResumeLayout(false);
            this.gbGroup.PerformLayout();
            this.gbFamilies.ResumeLayout(false);
            this.gbFamilies.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
