/*
 * Edits filters, conditions and named sets of checks that WorkWithXML keeps in a chosen folder,
 * and opens the report dialog for a run. The constructor wires every button, restores folder,
 * scope, size and sort settings from Config, then fills the lists through UpdateInfoFromXML;
 * closing writes the same settings back. Each filter or condition action first rereads the model
 * from the folder into ModelChecksDorriTia, so the in-memory copy is only a cache of the last
 * read. Delete and reorder save straight back to the folder; create, copy and change pass the
 * chosen row and this form to CreateFilterManager.
 */
using SolraTro.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using GARDELIX;
using ComboBox = System.Windows.Forms.ComboBox;
using TextBox = System.Windows.Forms.TextBox;

namespace SolraTro
{
    /// <summary>
    /// Controls that other code may need are public. This instance is itself passed to
    /// FrmCheckAndReport and CreateFilterManager.
    /// </summary>
    public class FrmModelCheck : BimForm
    {
        /// <summary>
        /// Holds the last model read from the folder. Every reader method replaces it instead of
        /// merging, so changes written by another path show up on the next action.
        /// </summary>
        public ModelChecksDorriTia ModelChecksDorriTia;
        public RequestHandlerModelCheck handler;
        public ExternalEvent exEvent;
        public Document doc;
        /// <summary>
        /// Passed to every CreateFilterManager opened from this form.
        /// </summary>
        public UIApplication uiapp;
        public CreateFilterManager.RevitWindowWrapper wrapper;
        public OpenFileDialog openFileDialog1;
        private Button btnCreateFilter;
        public Button btnSelectFolder;
        public TextBox pathToFolder;
        private GroupBox gbSelectFolder;
        private Button btnDeleteFilter;
        private Button btnCopyFilter;
        private Button btnChangeFilter;
        private Button btnDeleteCondition;
        private Button btnCreateCondition;
        private Button btnCopyCondition;
        private Button btnChangeCondition;
        public Button btnSelectByFilter;
        public ListBox ListFilters;
        public ListBox ListConditions;
        private Label label1;
        public Button btnAddSetChecks;
        public Button btnDeleteSetChecks;
        private Button btnCopySetChecks;
        public DataGridView dgv1;
        private Button btnSaveSet;
        public Button btnAddRow;
        public Button btnDeleteRow;
        public Button btnSelectByCond;
        public Button btnSelectByCondNot;
        public ComboBox cbxSetChecks;
        public RadioButton rbtView;
        public RadioButton rbtAllModel;
        public Button btnCalculate;
        private Button btnChangeSet;
        private Label label2;
        private Label label3;
        private GroupBox groupBox1;
        public Button btnUp;
        public Button btnDown;
        private Button btnGuide;
        private Button btnYouTube;
        public Button btnDownFilter;
        public Button btnUpFilter;
        private CheckBox chbxAlphabet;
        public Button btnDownCond;
        public Button btnUpCond;
        private DataGridViewComboBoxColumn dgvfilters;
        private DataGridViewComboBoxColumn dgvconditions;
        /// <summary>
        /// Key passed to the video link, its hover tooltip and the instruction opener.
        /// </summary>
        private string namePlug = "Проверка параметров";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters here. InitializeComponent must run first so the controls exist. Handlers
        /// are attached before settings are restored, so restoring chbxAlphabet near the end
        /// already fires ReClickAlphabet. pathToFolder is filled before that point because every
        /// load reads it.
        /// </summary>
        public FrmModelCheck(Document _doc, RequestHandlerModelCheck _handler, ExternalEvent _exEvent, UIApplication _uiapp)
        {
            InitializeComponent();
            // KeyPreview is set in InitializeComponent, so this handler sees keys before the
            // focused control does.
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            // Button "Обзор" use the HelpForms method
            btnSelectFolder.Click += (sender, e) => HelpForms.btnSelectFolderExtra(pathToFolder);
            // Handlers run in the order they were added, so this reload reads the folder that the
            // previous handler has just put into pathToFolder.
            btnSelectFolder.Click += (sender, e) => UpdateInfoFromXML();
            btnUpFilter.Click += (sender, e) => ReorderFilters(true);
            btnDownFilter.Click += (sender, e) => ReorderFilters(false);
            btnUpCond.Click += (sender, e) => ReorderConds(true);
            btnDownCond.Click += (sender, e) => ReorderConds(false);
            // In all four shared methods below, 1 targets ListFilters and the model's ListFilters,
            // and 2 targets ListConditions and the model's ListConditions.
            btnDeleteFilter.Click += (sender, e) => DeleteFilter(1);
            btnDeleteCondition.Click += (sender, e) => DeleteFilter(2);
            btnCreateFilter.Click += (sender, e) => CreateFilter(1);
            btnCreateCondition.Click += (sender, e) => CreateFilter(2);
            btnCopyFilter.Click += (sender, e) => CopyFilter(1);
            btnCopyCondition.Click += (sender, e) => CopyFilter(2);
            btnChangeFilter.Click += (sender, e) => ChangeFilter(1);
            btnChangeCondition.Click += (sender, e) => ChangeFilter(2);
            // Choosing a set loads it into dgv1 by its displayed name from the current folder.
            cbxSetChecks.SelectedIndexChanged += (sender, e) => HelperWithSetsChecks.SelectSetChecks(cbxSetChecks.Text, dgv1, pathToFolder.Text);
            // The add, copy and rename buttons call one helper. Add passes an empty name and
            // false, copy passes the current set name and true, and rename passes the current name
            // and false.
            btnAddSetChecks.Click += (sender, e) => HelperWithSetsChecks.AddNewSetChecksInXML(pathToFolder.Text, cbxSetChecks, "", false);
            btnDeleteSetChecks.Click += (sender, e) => HelperWithSetsChecks.DeleteSetChecksFromXML(pathToFolder.Text, cbxSetChecks.Text, cbxSetChecks, dgv1);
            btnCopySetChecks.Click += (sender, e) => HelperWithSetsChecks.AddNewSetChecksInXML(pathToFolder.Text, cbxSetChecks, cbxSetChecks.Text, true);
            btnChangeSet.Click += (sender, e) => HelperWithSetsChecks.AddNewSetChecksInXML(pathToFolder.Text, cbxSetChecks, cbxSetChecks.Text, false);
            btnSaveSet.Click += (sender, e) => HelperWithSetsChecks.SaveSetChecksInXML(pathToFolder.Text, cbxSetChecks.Text, dgv1);
            btnAddRow.Click += (sender, e) => HelperWithSetsChecks.AddNewRow(dgv1, pathToFolder.Text);
            btnDeleteRow.Click += (sender, e) => HelperWithSetsChecks.DeleteRow(dgv1, pathToFolder.Text);
            btnUp.Click += (sender, e) => HelpForms.moveUp(dgv1);
            btnDown.Click += (sender, e) => HelpForms.moveDown(dgv1);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            chbxAlphabet.CheckedChanged += (sender, e) => ReClickAlphabet();

            ToolTip toolTipThree = new ToolTip();
            toolTipThree.SetToolTip(btnCreateFilter, TR.GT("Добавить новый фильтр"));
            toolTipThree.SetToolTip(btnDeleteFilter, TR.GT("Удалить фильтр"));
            toolTipThree.SetToolTip(btnCopyFilter, TR.GT("Скопировать фильтр"));
            toolTipThree.SetToolTip(btnChangeFilter, TR.GT("Изменить фильтр"));
            toolTipThree.SetToolTip(btnSelectByFilter, TR.GT("Найти элементы по фильтру"));

            ToolTip toolTipTwo = new ToolTip();
            toolTipTwo.SetToolTip(btnCreateCondition, TR.GT("Добавить новое условие"));
            toolTipTwo.SetToolTip(btnDeleteCondition, TR.GT("Удалить условие"));
            toolTipTwo.SetToolTip(btnCopyCondition, TR.GT("Скопировать условие"));
            toolTipTwo.SetToolTip(btnChangeCondition, TR.GT("Изменить условие"));

            ToolTip toolTipOne = new ToolTip();
            toolTipOne.SetToolTip(btnAddSetChecks, TR.GT("Добавить набор проверок"));
            toolTipOne.SetToolTip(btnDeleteSetChecks, TR.GT("Удалить набор проверок"));
            toolTipOne.SetToolTip(btnCopySetChecks, TR.GT("Скопировать набор проверок"));
            toolTipOne.SetToolTip(btnChangeSet, TR.GT("Переименовать набор проверок"));
            toolTipOne.SetToolTip(btnSaveSet, TR.GT("Сохранить набор проверок"));
            toolTipOne.SetToolTip(btnAddRow, TR.GT("Добавить проверку"));
            toolTipOne.SetToolTip(btnDeleteRow, TR.GT("Удалить проверку"));
            toolTipOne.SetToolTip(btnSelectByCond, TR.GT("Выбрать элементы, которые удовлетворяют проверке"));
            toolTipOne.SetToolTip(btnSelectByCondNot, TR.GT("Выбрать элементы, которые НЕ удовлетворяют проверке"));
            toolTipOne.SetToolTip(btnCalculate, TR.GT("Запустить проверку/проверки с выводом отчета"));

            TR.TranslateForm(this);
            Location = HelpForms.Position();
            doc = _doc;
            uiapp = _uiapp;
            handler = _handler;
            exEvent = _exEvent;
            Config config = new Config("");
            // Only a stored "1" selects the whole model. The default "2", or any other value,
            // selects the current view.
            if (config.Read("FrmModelCheckFormatWork", "2") == "1") rbtAllModel.Checked = true;
            else rbtView.Checked = true;
            string path = config.Read("FrmModelCheckpathToFolder", "");

            // With no saved folder, or a folder that no longer exists, this uses
            // %AppData%\DorriTia\ModelChecks\ and creates it if needed. The trailing backslash is
            // part of the stored path.
            if (string.IsNullOrEmpty(path) || !Directory.Exists(path))
            {
                string userFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string dorriTiaFolder = userFolder + @"\DorriTia\ModelChecks\";
                if (!Directory.Exists(dorriTiaFolder)) Directory.CreateDirectory(dorriTiaFolder);
                pathToFolder.Text = dorriTiaFolder;
            }
            else pathToFolder.Text = path;

            // A stored size is applied only when neither value is the "0" default. A non-numeric
            // value parses to 0, and the form's MinimumSize of 921 by 495 then enlarges the size
            // to at least that.
            string widthStr = config.Read("FrmModelCheckWidth", "0");
            string heightStr = config.Read("FrmModelCheckHeight", "0");
            if (widthStr != "0" && heightStr != "0")
            {
                int.TryParse(widthStr, out int width);
                int.TryParse(heightStr, out int height);
                this.Size = new System.Drawing.Size(width, height);
            }
            // Only "Да" checks the box, and "Да" is the default, so a first run sorts
            // alphabetically. Checking fires CheckedChanged, which hides the arrow buttons and
            // loads the lists once before the call below loads them again. When the box stays
            // unchecked no event fires, and only the call below loads the lists.
            if (config.Read("FrmModelCheckchbxAlphabet", "Да") == "Да") chbxAlphabet.Checked = true;
            UpdateInfoFromXML();
        }
     
        /// <summary>
        /// Position is saved under the keys "X" and "Y", which have no form prefix, unlike the
        /// other keys. Each radio button is tested on its own, so if neither is checked the earlier
        /// FormatWork value is kept.
        /// </summary>
        private void FrmExportImportExcel_FormClosing(object sender, FormClosingEventArgs e)
        {
            Config config = new Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            config.Write("FrmModelCheckpathToFolder", pathToFolder.Text);
            if (rbtAllModel.Checked) config.Write("FrmModelCheckFormatWork", "1");
            if (rbtView.Checked) config.Write("FrmModelCheckFormatWork", "2");
            config.Write("FrmModelCheckWidth", Size.Width.ToString());
            config.Write("FrmModelCheckHeight", Size.Height.ToString());
            if (chbxAlphabet.Checked) config.Write("FrmModelCheckchbxAlphabet", "Да");
            else config.Write("FrmModelCheckchbxAlphabet", "Нет");
        }

        /// <summary>
        /// Rereads the folder on every call and replaces the cached ModelChecksDorriTia, so any
        /// unsaved in-memory change is discarded. Each list is cleared before filling, so it never
        /// holds duplicates from earlier loads.
        /// </summary>
        public void UpdateInfoFromXML()
        {

            ModelChecksDorriTia = WorkWithXML.GetModelChecksDorriTia(pathToFolder.Text);
            ListFilters.Items.Clear();
            if (ModelChecksDorriTia.ListFilters.Count > 0)
            {
                List<string> names = ModelChecksDorriTia.ListFilters.Select(x => x.name).ToList();
                // Without the checkbox the names keep file order, which is the order that
                // ReorderFilters and ReorderConds save.
                if (chbxAlphabet.Checked)
                {
                    var comparer = new NameComparer();
                    names.Sort(comparer);
                }
                ListFilters.Items.AddRange(names.ToArray());
            }
            ListConditions.Items.Clear();
            if (ModelChecksDorriTia.ListConditions.Count > 0)
            {
                List<string> names = ModelChecksDorriTia.ListConditions.Select(x => x.name).ToList();
                if (chbxAlphabet.Checked)
                {
                    var comparer = new NameComparer();
                    names.Sort(comparer);
                }
                ListConditions.Items.AddRange(names.ToArray());
            }
            cbxSetChecks.Items.Clear();
            if (ModelChecksDorriTia.ListChecks.Count > 0)
            {
                // Set names are always sorted, whatever the checkbox says.
                List<string> names = ModelChecksDorriTia.ListChecks.Select(x => x.nameCheck).ToList();
                var comparer = new NameComparer();
                names.Sort(comparer);
                cbxSetChecks.Items.AddRange(names.ToArray());
            }
            HelpForms.AutoSizeCombobox(cbxSetChecks);
        }

        /// <summary>
        /// Opens the editor with no source row and a copy flag of false. CopyFilter passes a row
        /// with true and ChangeFilter passes a row with false. The new instance is kept only in a
        /// local variable, and this form is passed in as its last argument.
        /// </summary>
        private void CreateFilter(int formatWork)
        {
            CreateFilterManager form = new CreateFilterManager(uiapp, pathToFolder.Text, null, formatWork, false, this);
        }

        private void DeleteFilter(int formatWork)
        {
            // Rereads first so that the removal and the save act on the file's current contents,
            // not on the cached copy.
            ModelChecksDorriTia = WorkWithXML.GetModelChecksDorriTia(pathToFolder.Text);
            if (formatWork == 1)
            {
                // Nothing happens unless exactly one name is selected. This early return also
                // skips the refresh at the end of the method.
                if (ListFilters.SelectedItems.Count != 1) return;
                // The items are the plain name strings added by UpdateInfoFromXML, so the cast
                // holds and the name matches a row by string equality.
                string nameFilter = ListFilters.SelectedItems.Cast<string>().FirstOrDefault();
                if (MessageBox.Show(TR.GT("Вы действительно хотите удалить фильтр ") + nameFilter + "?", TR.GT("Сообщение"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // With duplicate names, only the first match is removed. When no row matches,
                    // nothing is saved and no message appears, but the lists still refresh.
                    RowFilterClass rowFilterClass = ModelChecksDorriTia.ListFilters.Where(x => x.name == nameFilter).FirstOrDefault();
                    if (rowFilterClass != null)
                    {
                        ModelChecksDorriTia.ListFilters.Remove(rowFilterClass);
                        WorkWithXML.SaveXML(pathToFolder.Text, ModelChecksDorriTia);
                        MessageBox.Show(TR.GT("Фильтр ") + nameFilter + TR.GT(" был удален из XML"));
                    }
                }
            }
            if (formatWork == 2)
            {
                if (ListConditions.SelectedItems.Count != 1) return;
                string nameFilter = ListConditions.SelectedItems.Cast<string>().FirstOrDefault();
                if (MessageBox.Show(TR.GT("Вы действительно хотите удалить условие ") + nameFilter + "?", TR.GT("Сообщение"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    RowFilterClass rowFilterClass = ModelChecksDorriTia.ListConditions.Where(x => x.name == nameFilter).FirstOrDefault();
                    if (rowFilterClass != null)
                    {
                        ModelChecksDorriTia.ListConditions.Remove(rowFilterClass);
                        WorkWithXML.SaveXML(pathToFolder.Text, ModelChecksDorriTia);
                        MessageBox.Show(TR.GT("Условие ") + nameFilter + TR.GT(" было удалено из XML"));
                    }
                }

            }
            // Runs after either branch, including when the user answers No. The lists are reloaded
            // first, and the grid update follows.
            UpdateInfoFromXML();
            HelperWithSetsChecks.UpdateFiltersAndConds(dgv1, pathToFolder.Text);
        }

        private void CopyFilter(int formatWork)
        {
            RowFilterClass rowFilterClass = null;
            // Reads fresh so that the row handed to the editor reflects the file, not an older
            // cache.
            ModelChecksDorriTia = WorkWithXML.GetModelChecksDorriTia(pathToFolder.Text);
            if (formatWork == 1)
            {
                if (ListFilters.SelectedItems.Count != 1) return;
                string nameFilter = ListFilters.SelectedItems.Cast<string>().FirstOrDefault();
                rowFilterClass = ModelChecksDorriTia.ListFilters.Where(x => x.name == nameFilter).FirstOrDefault();
            }
            if (formatWork == 2)
            {
                if (ListConditions.SelectedItems.Count != 1) return;
                string nameFilter = ListConditions.SelectedItems.Cast<string>().FirstOrDefault();
                rowFilterClass = ModelChecksDorriTia.ListConditions.Where(x => x.name == nameFilter).FirstOrDefault();
            }
            // A name not found in the file leaves the row null, and no editor opens. Unlike
            // DeleteFilter, this method does not refresh any list.
            if (rowFilterClass != null)
            {
                CreateFilterManager form = new CreateFilterManager(uiapp, pathToFolder.Text, rowFilterClass, formatWork, true, this);
            }
        }

        private void ChangeFilter(int formatWork)
        {
            // Uses the same selection and lookup as CopyFilter and differs only in passing false
            // as the copy flag.
            ModelChecksDorriTia = WorkWithXML.GetModelChecksDorriTia(pathToFolder.Text);
            RowFilterClass rowFilterClass = null;
            if (formatWork == 1)
            {
                if (ListFilters.SelectedItems.Count != 1) return;
                string nameFilter = ListFilters.SelectedItems.Cast<string>().FirstOrDefault();
                rowFilterClass = ModelChecksDorriTia.ListFilters.Where(x => x.name == nameFilter).FirstOrDefault();
            }
            if (formatWork == 2)
            {
                if (ListConditions.SelectedItems.Count != 1) return;
                string nameFilter = ListConditions.SelectedItems.Cast<string>().FirstOrDefault();
                rowFilterClass = ModelChecksDorriTia.ListConditions.Where(x => x.name == nameFilter).FirstOrDefault();
            }
            if (rowFilterClass != null)
            {
                CreateFilterManager form = new CreateFilterManager(uiapp, pathToFolder.Text, rowFilterClass, formatWork, false, this);
            }
        }




        private void btnCalculate_Click_1(object sender, EventArgs e)
        {
            // ShowDialog blocks this form until the report dialog closes. The dialog receives this
            // form, including the scope radio buttons and the grid.
            FrmCheckAndReport frmCheckAndReport = new FrmCheckAndReport(this);
            frmCheckAndReport.ShowDialog();
        }

        private void FrmModelCheck_Resize(object sender, EventArgs e)
        {
            // The extra width is split into thirds between the two lists and the grid. For
            // example, a ClientSize of 1011 by 623 gives widthForm 1011-921+10 = 100 and
            // heightForm 623-523+40 = 140. Then 100/3 = 33, so ListFilters becomes 243 by 474,
            // ListConditions starts at x 335, and dgv1 starts at x 528+66 = 594 with a size of 359
            // by 485.
            int widthForm = this.ClientSize.Width - 921 + 10;
            int heightForm = this.ClientSize.Height - 523 + 40;

            ListFilters.Size = new System.Drawing.Size(210 + widthForm / 3, 334 + heightForm);
            btnCreateCondition.Location = new System.Drawing.Point(264 + widthForm / 3, 102);
            btnDeleteCondition.Location = new System.Drawing.Point(264 + widthForm / 3, 140);
            btnCopyCondition.Location = new System.Drawing.Point(264 + widthForm / 3, 178);
            btnChangeCondition.Location = new System.Drawing.Point(264 + widthForm / 3, 216);
            btnUpCond.Location = new System.Drawing.Point(264 + widthForm / 3, 292);
            btnDownCond.Location = new System.Drawing.Point(264 + widthForm / 3, 330);
            label3.Location = new System.Drawing.Point(302 + widthForm / 3, 73);
            ListConditions.Location = new System.Drawing.Point(302 + widthForm / 3, 102);
            ListConditions.Size = new System.Drawing.Size(210 + widthForm / 3, 334 + heightForm);
            // Integer division truncates before doubling, so a widthForm of 100 shifts the grid by
            // 66, not 67. Controls not moved here, such as the row buttons, follow the form
            // through their Right anchors.
            dgv1.Location = new System.Drawing.Point(528 + (widthForm / 3 * 2), 102);
            dgv1.Size = new System.Drawing.Size(326 + widthForm / 3, 345 + heightForm);
            groupBox1.Location = new System.Drawing.Point(528 + (widthForm / 3 * 2), 12);
        }

        /// <summary>
        /// The arrows are hidden in alphabetical mode because the reorder methods save the ListBox
        /// order as the file order. Moving an item in a sorted list would write the whole sorted
        /// order to the file. The reload then switches the lists between sorted order and file
        /// order.
        /// </summary>
        private void ReClickAlphabet()
        {
            if (chbxAlphabet.Checked)
            {
                btnUpFilter.Visible = false;
                btnDownFilter.Visible = false;
                btnUpCond.Visible = false;
                btnDownCond.Visible = false;
            }
            else
            {
                btnUpFilter.Visible = true;
                btnDownFilter.Visible = true;
                btnUpCond.Visible = true;
                btnDownCond.Visible = true;
            }
            UpdateInfoFromXML();
        }

        // Универсальный метод для перемещения фильтров
        private void ReorderFilters(bool moveUp)
        {
            // For example, with items A, B, C and C selected, moving up gives newIndex 1 and the
            // order A, C, B. Moving up on the first item or down on the last item returns without
            // saving.
            int selectedIndex = ListFilters.SelectedIndex;
            if (selectedIndex < 0) return;

            int newIndex = moveUp ? selectedIndex - 1 : selectedIndex + 1;
            if (newIndex < 0 || newIndex >= ListFilters.Items.Count) return;

            // Меняем элементы местами в ListBox
            object item = ListFilters.Items[selectedIndex];
            ListFilters.Items.RemoveAt(selectedIndex);
            ListFilters.Items.Insert(newIndex, item);
            // Reselecting keeps the moved item selected, so repeated clicks keep moving the same
            // item.
            ListFilters.SelectedIndex = newIndex;

            // Обновляем список в XML
            ModelChecksDorriTia = WorkWithXML.GetModelChecksDorriTia(pathToFolder.Text);
            var filters = ModelChecksDorriTia.ListFilters;
            // The saved order is exactly the ListBox order, mapped back to objects by name. This
            // uses ModelChecksDorriTia as just reread from the file.
            var itemsList = ListFilters.Items.Cast<string>().ToList();
            var newFilters = new List<RowFilterClass>();
            foreach (var name in itemsList)
            {
                var filter = filters.FirstOrDefault(x => x.name == name);
                // Names with no row in the file are dropped. Any file row whose name is not in the
                // ListBox is also left out, so the saved list holds only the rows shown when the
                // arrow was clicked.
                if (filter != null) newFilters.Add(filter);
            }
            ModelChecksDorriTia.ListFilters = newFilters;
            WorkWithXML.SaveXML(pathToFolder.Text, ModelChecksDorriTia);
        }

        // Универсальный метод для перемещения условий
        private void ReorderConds(bool moveUp)
        {
            // Follows the same steps as ReorderFilters, applied to ListConditions and the model's
            // ListConditions.
            int selectedIndex = ListConditions.SelectedIndex;
            if (selectedIndex < 0) return;

            int newIndex = moveUp ? selectedIndex - 1 : selectedIndex + 1;
            if (newIndex < 0 || newIndex >= ListConditions.Items.Count) return;

            // Меняем элементы местами в ListBox
            object item = ListConditions.Items[selectedIndex];
            ListConditions.Items.RemoveAt(selectedIndex);
            ListConditions.Items.Insert(newIndex, item);
            ListConditions.SelectedIndex = newIndex;

            // Обновляем список в XML
            ModelChecksDorriTia = WorkWithXML.GetModelChecksDorriTia(pathToFolder.Text);
            var filters = ModelChecksDorriTia.ListConditions;
            // The saved order is exactly the ListBox order, mapped back to objects by name from
            // the model just reread from the file.
            var itemsList = ListConditions.Items.Cast<string>().ToList();
            var newFilters = new List<RowFilterClass>();
            foreach (var name in itemsList)
            {
                var filter = filters.FirstOrDefault(x => x.name == name);
                if (filter != null) newFilters.Add(filter);
            }
            ModelChecksDorriTia.ListConditions = newFilters;
            WorkWithXML.SaveXML(pathToFolder.Text, ModelChecksDorriTia);
        }

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing ComboBox across cells. Without the removal, each edit
            // would add one more DropDown subscription, and the width pass would run several times
            // per opening.
            if (e.Control is ComboBox comboBox)
            {
                // Удаляем старый обработчик, если он уже подключён
                comboBox.DropDown -= Combo_DropDown;
                // Добавляем обработчик заново
                comboBox.DropDown += new EventHandler(Combo_DropDown);
            }
        }

        private void Combo_DropDown(object sender, EventArgs e)
        {
            // This handler is only subscribed for ComboBox editing controls, so the cast yields a
            // ComboBox here.
            var comboBox = sender as ComboBox;
            // Starts from the current width, so the drop-down only ever widens and never narrows
            // below its earlier size.
            var maxWidth = comboBox.DropDownWidth;

            // The Graphics from CreateGraphics is disposed by the using block once measuring is
            // done.
            using (var g = comboBox.CreateGraphics())
            {
                var font = comboBox.Font;
                // The scrollbar width is added only when the list holds more items than
                // MaxDropDownItems. With 10 items and a maximum of 8, every measured width gets
                // the scrollbar width added.
                var scrollbarWidth = comboBox.Items.Count > comboBox.MaxDropDownItems ? SystemInformation.VerticalScrollBarWidth : 0;
                foreach (var item in comboBox.Items)
                {
                    // MeasureString returns a float width, and the cast to int truncates it.
                    int itemWidth = (int)g.MeasureString(item.ToString(), font).Width + scrollbarWidth;
                    if (maxWidth < itemWidth) maxWidth = itemWidth;
                }
            }
            comboBox.DropDownWidth = maxWidth;
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing from code and when it exists.
            // base.Dispose runs in every case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnCreateFilter = new System.Windows.Forms.Button();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.pathToFolder = new System.Windows.Forms.TextBox();
            this.gbSelectFolder = new System.Windows.Forms.GroupBox();
            this.ListFilters = new System.Windows.Forms.ListBox();
            this.btnDeleteFilter = new System.Windows.Forms.Button();
            this.btnCopyFilter = new System.Windows.Forms.Button();
            this.btnChangeFilter = new System.Windows.Forms.Button();
            this.ListConditions = new System.Windows.Forms.ListBox();
            this.btnDeleteCondition = new System.Windows.Forms.Button();
            this.btnCreateCondition = new System.Windows.Forms.Button();
            this.btnCopyCondition = new System.Windows.Forms.Button();
            this.btnChangeCondition = new System.Windows.Forms.Button();
            this.btnSelectByFilter = new System.Windows.Forms.Button();
            this.cbxSetChecks = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAddSetChecks = new System.Windows.Forms.Button();
            this.btnDeleteSetChecks = new System.Windows.Forms.Button();
            this.btnCopySetChecks = new System.Windows.Forms.Button();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.dgvfilters = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dgvconditions = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnSaveSet = new System.Windows.Forms.Button();
            this.btnAddRow = new System.Windows.Forms.Button();
            this.btnDeleteRow = new System.Windows.Forms.Button();
            this.btnSelectByCond = new System.Windows.Forms.Button();
            this.btnSelectByCondNot = new System.Windows.Forms.Button();
            this.rbtView = new System.Windows.Forms.RadioButton();
            this.rbtAllModel = new System.Windows.Forms.RadioButton();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.btnChangeSet = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnUp = new System.Windows.Forms.Button();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnDownFilter = new System.Windows.Forms.Button();
            this.btnUpFilter = new System.Windows.Forms.Button();
            this.chbxAlphabet = new System.Windows.Forms.CheckBox();
            this.btnDownCond = new System.Windows.Forms.Button();
            this.btnUpCond = new System.Windows.Forms.Button();
            this.gbSelectFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnCreateFilter
            // 
            this.btnCreateFilter.FlatAppearance.BorderSize = 0;
            this.btnCreateFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateFilter.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnCreateFilter.Image = global::SolraTro.Properties.Resources.add_24;
            this.btnCreateFilter.Location = new System.Drawing.Point(9, 102);
            this.btnCreateFilter.Name = "btnCreateFilter";
            this.btnCreateFilter.Size = new System.Drawing.Size(32, 32);
            this.btnCreateFilter.TabIndex = 0;
            this.btnCreateFilter.UseVisualStyleBackColor = false;
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Location = new System.Drawing.Point(6, 19);
            this.btnSelectFolder.Name = "btnSelectFolder";
            this.btnSelectFolder.Size = new System.Drawing.Size(54, 30);
            this.btnSelectFolder.TabIndex = 3;
            this.btnSelectFolder.Text = "Обзор";
            this.btnSelectFolder.UseVisualStyleBackColor = true;
            // 
            // pathToFolder
            // 
            this.pathToFolder.Location = new System.Drawing.Point(66, 25);
            this.pathToFolder.Name = "pathToFolder";
            this.pathToFolder.Size = new System.Drawing.Size(218, 23);
            this.pathToFolder.TabIndex = 4;
            // 
            // gbSelectFolder
            // 
            this.gbSelectFolder.Controls.Add(this.btnSelectFolder);
            this.gbSelectFolder.Controls.Add(this.pathToFolder);
            this.gbSelectFolder.Location = new System.Drawing.Point(12, 12);
            this.gbSelectFolder.Name = "gbSelectFolder";
            this.gbSelectFolder.Size = new System.Drawing.Size(293, 58);
            this.gbSelectFolder.TabIndex = 5;
            this.gbSelectFolder.TabStop = false;
            this.gbSelectFolder.Text = "Папка";
            // 
            // ListFilters
            // 
            this.ListFilters.FormattingEnabled = true;
            this.ListFilters.ItemHeight = 15;
            this.ListFilters.Location = new System.Drawing.Point(47, 102);
            this.ListFilters.Name = "ListFilters";
            this.ListFilters.Size = new System.Drawing.Size(210, 334);
            this.ListFilters.TabIndex = 6;
            // 
            // btnDeleteFilter
            // 
            this.btnDeleteFilter.FlatAppearance.BorderSize = 0;
            this.btnDeleteFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteFilter.Image = global::SolraTro.Properties.Resources.remove_24;
            this.btnDeleteFilter.Location = new System.Drawing.Point(9, 140);
            this.btnDeleteFilter.Name = "btnDeleteFilter";
            this.btnDeleteFilter.Size = new System.Drawing.Size(32, 32);
            this.btnDeleteFilter.TabIndex = 7;
            this.btnDeleteFilter.UseVisualStyleBackColor = false;
            // 
            // btnCopyFilter
            // 
            this.btnCopyFilter.FlatAppearance.BorderSize = 0;
            this.btnCopyFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyFilter.Image = global::SolraTro.Properties.Resources.copy_24;
            this.btnCopyFilter.Location = new System.Drawing.Point(9, 178);
            this.btnCopyFilter.Name = "btnCopyFilter";
            this.btnCopyFilter.Size = new System.Drawing.Size(32, 32);
            this.btnCopyFilter.TabIndex = 8;
            this.btnCopyFilter.UseVisualStyleBackColor = false;
            // 
            // btnChangeFilter
            // 
            this.btnChangeFilter.FlatAppearance.BorderSize = 0;
            this.btnChangeFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeFilter.Image = global::SolraTro.Properties.Resources.edit_24;
            this.btnChangeFilter.Location = new System.Drawing.Point(9, 216);
            this.btnChangeFilter.Name = "btnChangeFilter";
            this.btnChangeFilter.Size = new System.Drawing.Size(32, 32);
            this.btnChangeFilter.TabIndex = 9;
            this.btnChangeFilter.UseVisualStyleBackColor = false;
            // 
            // ListConditions
            // 
            this.ListConditions.FormattingEnabled = true;
            this.ListConditions.ItemHeight = 15;
            this.ListConditions.Location = new System.Drawing.Point(302, 102);
            this.ListConditions.Name = "ListConditions";
            this.ListConditions.Size = new System.Drawing.Size(210, 334);
            this.ListConditions.TabIndex = 10;
            // 
            // btnDeleteCondition
            // 
            this.btnDeleteCondition.FlatAppearance.BorderSize = 0;
            this.btnDeleteCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteCondition.Image = global::SolraTro.Properties.Resources.remove_24;
            this.btnDeleteCondition.Location = new System.Drawing.Point(264, 140);
            this.btnDeleteCondition.Name = "btnDeleteCondition";
            this.btnDeleteCondition.Size = new System.Drawing.Size(32, 32);
            this.btnDeleteCondition.TabIndex = 11;
            this.btnDeleteCondition.UseVisualStyleBackColor = false;
            // 
            // btnCreateCondition
            // 
            this.btnCreateCondition.FlatAppearance.BorderSize = 0;
            this.btnCreateCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreateCondition.Image = global::SolraTro.Properties.Resources.add_24;
            this.btnCreateCondition.Location = new System.Drawing.Point(264, 102);
            this.btnCreateCondition.Name = "btnCreateCondition";
            this.btnCreateCondition.Size = new System.Drawing.Size(32, 32);
            this.btnCreateCondition.TabIndex = 12;
            this.btnCreateCondition.UseVisualStyleBackColor = false;
            // 
            // btnCopyCondition
            // 
            this.btnCopyCondition.FlatAppearance.BorderSize = 0;
            this.btnCopyCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopyCondition.Image = global::SolraTro.Properties.Resources.copy_24;
            this.btnCopyCondition.Location = new System.Drawing.Point(264, 178);
            this.btnCopyCondition.Name = "btnCopyCondition";
            this.btnCopyCondition.Size = new System.Drawing.Size(32, 32);
            this.btnCopyCondition.TabIndex = 13;
            this.btnCopyCondition.UseVisualStyleBackColor = false;
            // 
            // btnChangeCondition
            // 
            this.btnChangeCondition.FlatAppearance.BorderSize = 0;
            this.btnChangeCondition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeCondition.Image = global::SolraTro.Properties.Resources.edit_24;
            this.btnChangeCondition.Location = new System.Drawing.Point(264, 216);
            this.btnChangeCondition.Name = "btnChangeCondition";
            this.btnChangeCondition.Size = new System.Drawing.Size(32, 32);
            this.btnChangeCondition.TabIndex = 14;
            this.btnChangeCondition.UseVisualStyleBackColor = false;
            // 
            // btnSelectByFilter
            // 
            this.btnSelectByFilter.FlatAppearance.BorderSize = 0;
            this.btnSelectByFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectByFilter.Image = global::SolraTro.Properties.Resources.Выбрать_элементы_по_фильтру24;
            this.btnSelectByFilter.Location = new System.Drawing.Point(9, 254);
            this.btnSelectByFilter.Name = "btnSelectByFilter";
            this.btnSelectByFilter.Size = new System.Drawing.Size(32, 32);
            this.btnSelectByFilter.TabIndex = 15;
            this.btnSelectByFilter.UseVisualStyleBackColor = false;
            // 
            // cbxSetChecks
            // 
            this.cbxSetChecks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.cbxSetChecks.FormattingEnabled = true;
            this.cbxSetChecks.Location = new System.Drawing.Point(14, 39);
            this.cbxSetChecks.Name = "cbxSetChecks";
            this.cbxSetChecks.Size = new System.Drawing.Size(149, 23);
            this.cbxSetChecks.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 15);
            this.label1.TabIndex = 19;
            this.label1.Text = "Имя  набора проверок";
            // 
            // btnAddSetChecks
            // 
            this.btnAddSetChecks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAddSetChecks.FlatAppearance.BorderSize = 0;
            this.btnAddSetChecks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddSetChecks.Image = global::SolraTro.Properties.Resources.add_24;
            this.btnAddSetChecks.Location = new System.Drawing.Point(169, 28);
            this.btnAddSetChecks.Name = "btnAddSetChecks";
            this.btnAddSetChecks.Size = new System.Drawing.Size(32, 32);
            this.btnAddSetChecks.TabIndex = 20;
            this.btnAddSetChecks.UseVisualStyleBackColor = false;
            // 
            // btnDeleteSetChecks
            // 
            this.btnDeleteSetChecks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnDeleteSetChecks.FlatAppearance.BorderSize = 0;
            this.btnDeleteSetChecks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteSetChecks.Image = global::SolraTro.Properties.Resources.delete_basket_24;
            this.btnDeleteSetChecks.Location = new System.Drawing.Point(207, 28);
            this.btnDeleteSetChecks.Name = "btnDeleteSetChecks";
            this.btnDeleteSetChecks.Size = new System.Drawing.Size(32, 32);
            this.btnDeleteSetChecks.TabIndex = 21;
            this.btnDeleteSetChecks.UseVisualStyleBackColor = false;
            // 
            // btnCopySetChecks
            // 
            this.btnCopySetChecks.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCopySetChecks.FlatAppearance.BorderSize = 0;
            this.btnCopySetChecks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCopySetChecks.Image = global::SolraTro.Properties.Resources.copy_24;
            this.btnCopySetChecks.Location = new System.Drawing.Point(245, 28);
            this.btnCopySetChecks.Name = "btnCopySetChecks";
            this.btnCopySetChecks.Size = new System.Drawing.Size(32, 32);
            this.btnCopySetChecks.TabIndex = 22;
            this.btnCopySetChecks.UseVisualStyleBackColor = false;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToOrderColumns = true;
            this.dgv1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvfilters,
            this.dgvconditions});
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv1.Location = new System.Drawing.Point(528, 102);
            this.dgv1.Name = "dgv1";
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(326, 345);
            this.dgv1.TabIndex = 23;
            this.dgv1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            // 
            // dgvfilters
            // 
            this.dgvfilters.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvfilters.DisplayStyleForCurrentCellOnly = true;
            this.dgvfilters.HeaderText = "Фильтр";
            this.dgvfilters.MinimumWidth = 10;
            this.dgvfilters.Name = "dgvfilters";
            this.dgvfilters.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dgvconditions
            // 
            this.dgvconditions.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvconditions.DisplayStyleForCurrentCellOnly = true;
            this.dgvconditions.HeaderText = "Условие";
            this.dgvconditions.MinimumWidth = 10;
            this.dgvconditions.Name = "dgvconditions";
            this.dgvconditions.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // btnSaveSet
            // 
            this.btnSaveSet.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSaveSet.FlatAppearance.BorderSize = 0;
            this.btnSaveSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveSet.Image = global::SolraTro.Properties.Resources.Save_24_Light;
            this.btnSaveSet.Location = new System.Drawing.Point(318, 28);
            this.btnSaveSet.Name = "btnSaveSet";
            this.btnSaveSet.Size = new System.Drawing.Size(32, 32);
            this.btnSaveSet.TabIndex = 24;
            this.btnSaveSet.UseVisualStyleBackColor = false;
            // 
            // btnAddRow
            // 
            this.btnAddRow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnAddRow.FlatAppearance.BorderSize = 0;
            this.btnAddRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddRow.Image = global::SolraTro.Properties.Resources.add_24;
            this.btnAddRow.Location = new System.Drawing.Point(860, 129);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Size = new System.Drawing.Size(32, 32);
            this.btnAddRow.TabIndex = 25;
            this.btnAddRow.UseVisualStyleBackColor = false;
            // 
            // btnDeleteRow
            // 
            this.btnDeleteRow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnDeleteRow.FlatAppearance.BorderSize = 0;
            this.btnDeleteRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteRow.Image = global::SolraTro.Properties.Resources.remove_24;
            this.btnDeleteRow.Location = new System.Drawing.Point(860, 167);
            this.btnDeleteRow.Name = "btnDeleteRow";
            this.btnDeleteRow.Size = new System.Drawing.Size(32, 32);
            this.btnDeleteRow.TabIndex = 26;
            this.btnDeleteRow.UseVisualStyleBackColor = false;
            // 
            // btnSelectByCond
            // 
            this.btnSelectByCond.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSelectByCond.FlatAppearance.BorderSize = 0;
            this.btnSelectByCond.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectByCond.Image = global::SolraTro.Properties.Resources.Выбрать_элементы_true_24;
            this.btnSelectByCond.Location = new System.Drawing.Point(860, 205);
            this.btnSelectByCond.Name = "btnSelectByCond";
            this.btnSelectByCond.Size = new System.Drawing.Size(32, 32);
            this.btnSelectByCond.TabIndex = 27;
            this.btnSelectByCond.UseVisualStyleBackColor = false;
            // 
            // btnSelectByCondNot
            // 
            this.btnSelectByCondNot.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSelectByCondNot.FlatAppearance.BorderSize = 0;
            this.btnSelectByCondNot.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectByCondNot.Image = global::SolraTro.Properties.Resources.Выбрать_элементы_false_24;
            this.btnSelectByCondNot.Location = new System.Drawing.Point(860, 243);
            this.btnSelectByCondNot.Name = "btnSelectByCondNot";
            this.btnSelectByCondNot.Size = new System.Drawing.Size(32, 32);
            this.btnSelectByCondNot.TabIndex = 28;
            this.btnSelectByCondNot.UseVisualStyleBackColor = false;
            // 
            // rbtView
            // 
            this.rbtView.AutoSize = true;
            this.rbtView.Location = new System.Drawing.Point(311, 40);
            this.rbtView.Name = "rbtView";
            this.rbtView.Size = new System.Drawing.Size(120, 19);
            this.rbtView.TabIndex = 30;
            this.rbtView.TabStop = true;
            this.rbtView.Text = "На текущем виде";
            this.rbtView.UseVisualStyleBackColor = true;
            // 
            // rbtAllModel
            // 
            this.rbtAllModel.AutoSize = true;
            this.rbtAllModel.Location = new System.Drawing.Point(311, 17);
            this.rbtAllModel.Name = "rbtAllModel";
            this.rbtAllModel.Size = new System.Drawing.Size(112, 19);
            this.rbtAllModel.TabIndex = 29;
            this.rbtAllModel.TabStop = true;
            this.rbtAllModel.Text = "Во всей модели";
            this.rbtAllModel.UseVisualStyleBackColor = true;
            // 
            // btnCalculate
            // 
            this.btnCalculate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnCalculate.FlatAppearance.BorderSize = 0;
            this.btnCalculate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCalculate.Image = global::SolraTro.Properties.Resources.BS_Проверка_параметров_Выгрузка_24;
            this.btnCalculate.Location = new System.Drawing.Point(861, 443);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(32, 32);
            this.btnCalculate.TabIndex = 31;
            this.btnCalculate.UseVisualStyleBackColor = false;
            this.btnCalculate.Click += new System.EventHandler(this.btnCalculate_Click_1);
            // 
            // btnChangeSet
            // 
            this.btnChangeSet.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnChangeSet.FlatAppearance.BorderSize = 0;
            this.btnChangeSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeSet.Image = global::SolraTro.Properties.Resources.edit_24;
            this.btnChangeSet.Location = new System.Drawing.Point(280, 28);
            this.btnChangeSet.Name = "btnChangeSet";
            this.btnChangeSet.Size = new System.Drawing.Size(32, 32);
            this.btnChangeSet.TabIndex = 32;
            this.btnChangeSet.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(47, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 20);
            this.label2.TabIndex = 33;
            this.label2.Text = "Фильтры";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(302, 73);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.TabIndex = 34;
            this.label3.Text = "Условия";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox1.Controls.Add(this.cbxSetChecks);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.btnAddSetChecks);
            this.groupBox1.Controls.Add(this.btnChangeSet);
            this.groupBox1.Controls.Add(this.btnDeleteSetChecks);
            this.groupBox1.Controls.Add(this.btnCopySetChecks);
            this.groupBox1.Controls.Add(this.btnSaveSet);
            this.groupBox1.Location = new System.Drawing.Point(528, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(356, 74);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Наборы проверок";
            // 
            // btnUp
            // 
            this.btnUp.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnUp.FlatAppearance.BorderSize = 0;
            this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUp.Image = global::SolraTro.Properties.Resources.arrow_up_24;
            this.btnUp.Location = new System.Drawing.Point(860, 281);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(32, 32);
            this.btnUp.TabIndex = 36;
            this.btnUp.UseVisualStyleBackColor = false;
            // 
            // btnDown
            // 
            this.btnDown.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnDown.FlatAppearance.BorderSize = 0;
            this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDown.Image = global::SolraTro.Properties.Resources.arrow_down_24;
            this.btnDown.Location = new System.Drawing.Point(860, 319);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(32, 32);
            this.btnDown.TabIndex = 37;
            this.btnDown.UseVisualStyleBackColor = false;
            // 
            // btnGuide
            // 
            this.btnGuide.BackColor = System.Drawing.SystemColors.Control;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::SolraTro.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(490, 17);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 39;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // btnYouTube
            // 
            this.btnYouTube.BackColor = System.Drawing.SystemColors.Control;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::SolraTro.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(444, 17);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 38;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnDownFilter
            // 
            this.btnDownFilter.FlatAppearance.BorderSize = 0;
            this.btnDownFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownFilter.Image = global::SolraTro.Properties.Resources.arrow_down_24;
            this.btnDownFilter.Location = new System.Drawing.Point(9, 330);
            this.btnDownFilter.Name = "btnDownFilter";
            this.btnDownFilter.Size = new System.Drawing.Size(32, 32);
            this.btnDownFilter.TabIndex = 41;
            this.btnDownFilter.UseVisualStyleBackColor = false;
            // 
            // btnUpFilter
            // 
            this.btnUpFilter.FlatAppearance.BorderSize = 0;
            this.btnUpFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpFilter.Image = global::SolraTro.Properties.Resources.arrow_up_24;
            this.btnUpFilter.Location = new System.Drawing.Point(9, 292);
            this.btnUpFilter.Name = "btnUpFilter";
            this.btnUpFilter.Size = new System.Drawing.Size(32, 32);
            this.btnUpFilter.TabIndex = 40;
            this.btnUpFilter.UseVisualStyleBackColor = false;
            // 
            // chbxAlphabet
            // 
            this.chbxAlphabet.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.chbxAlphabet.AutoSize = true;
            this.chbxAlphabet.Location = new System.Drawing.Point(47, 451);
            this.chbxAlphabet.Name = "chbxAlphabet";
            this.chbxAlphabet.Size = new System.Drawing.Size(146, 19);
            this.chbxAlphabet.TabIndex = 42;
            this.chbxAlphabet.Text = "Алфавитный порядок";
            this.chbxAlphabet.UseVisualStyleBackColor = true;
            // 
            // btnDownCond
            // 
            this.btnDownCond.FlatAppearance.BorderSize = 0;
            this.btnDownCond.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownCond.Image = global::SolraTro.Properties.Resources.arrow_down_24;
            this.btnDownCond.Location = new System.Drawing.Point(263, 330);
            this.btnDownCond.Name = "btnDownCond";
            this.btnDownCond.Size = new System.Drawing.Size(32, 32);
            this.btnDownCond.TabIndex = 44;
            this.btnDownCond.UseVisualStyleBackColor = false;
            // 
            // btnUpCond
            // 
            this.btnUpCond.FlatAppearance.BorderSize = 0;
            this.btnUpCond.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpCond.Image = global::SolraTro.Properties.Resources.arrow_up_24;
            this.btnUpCond.Location = new System.Drawing.Point(263, 292);
            this.btnUpCond.Name = "btnUpCond";
            this.btnUpCond.Size = new System.Drawing.Size(32, 32);
            this.btnUpCond.TabIndex = 43;
            this.btnUpCond.UseVisualStyleBackColor = false;
            // 
            // FrmModelCheck
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(905, 484);
            this.Controls.Add(this.btnDownCond);
            this.Controls.Add(this.btnUpCond);
            this.Controls.Add(this.chbxAlphabet);
            this.Controls.Add(this.btnDownFilter);
            this.Controls.Add(this.btnUpFilter);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.rbtView);
            this.Controls.Add(this.rbtAllModel);
            this.Controls.Add(this.btnSelectByCondNot);
            this.Controls.Add(this.btnSelectByCond);
            this.Controls.Add(this.btnDeleteRow);
            this.Controls.Add(this.btnAddRow);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.btnSelectByFilter);
            this.Controls.Add(this.btnChangeCondition);
            this.Controls.Add(this.btnCopyCondition);
            this.Controls.Add(this.btnCreateCondition);
            this.Controls.Add(this.btnDeleteCondition);
            this.Controls.Add(this.ListConditions);
            this.Controls.Add(this.btnChangeFilter);
            this.Controls.Add(this.btnCopyFilter);
            this.Controls.Add(this.btnDeleteFilter);
            this.Controls.Add(this.ListFilters);
            this.Controls.Add(this.gbSelectFolder);
            this.Controls.Add(this.btnCreateFilter);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimumSize = new System.Drawing.Size(921, 495);
            this.Name = "FrmModelCheck";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Проверка параметров";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmExportImportExcel_FormClosing);
            this.Resize += new System.EventHandler(this.FrmModelCheck_Resize);
            this.gbSelectFolder.ResumeLayout(false);
            this.gbSelectFolder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
