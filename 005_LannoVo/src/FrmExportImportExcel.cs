/*
 * Builds the export/import dialog for schedules of a Revit document. It lists the document's
 * non-template schedules that are not title-block revision schedules, fills the text-note type
 * list, and restores earlier choices from a config store. Four mode radio buttons route through
 * EnabledControls, which switches groups and buttons on and off for the chosen mode. Sheet names
 * for import are read from the workbook through Excel automation. FormClosing writes the settings
 * back under the same config keys the constructor reads, so the two must stay in step.
 */
using LannoVo.Properties;
using HtmlAgilityPack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Application = System.Windows.Forms.Application;
using DataTable = System.Data.DataTable;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Parameter = Autodesk.Revit.DB.Parameter;

namespace LannoVo
{
    public partial class FrmExportImportExcel : BimForm
    {
        /// <summary>
        /// Full sorted list of schedule names, built once in the constructor; SetSchedulesInList
        /// filters it and the set-selection handler receives it, so it is never changed after
        /// loading.
        /// </summary>
        private List<string> ViewSchedulesNames;
        Document _doc;
        private Button btnCancel;
        public OpenFileDialog openFileDialog1;
        public Button btnSelect;
        public TextBox textBox1;
        public Button btnOk;
        public Button btnImport;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Button btnLevo;
        private Button btnVniz;
        private Button btnVverh;
        private Button btnPravo;
        public ListBox lbSelectedSchedules;
        private ListBox lbAllSchedules;
        private GroupBox groupBox3;
        public ComboBox comboBox1;
        private Button btnDeleteSet;
        private Button btnSaveSets;
        public TextBox tbx3;
        private Label label7;
        private Label label6;
        public RadioButton rbtScheduleFromActiveView;
        public RadioButton rbtSeveralSchedules;
        public CheckBox cbx1;
        public RadioButton rbtToSeveralSheets;
        public RadioButton rbtToOneShhet;
        public RadioButton rbtToDifferentDocs;
        public RadioButton rbtImportSchedule;
        private GroupBox groupBox4;
        public TextBox textBox2;
        public Button button1;
        private Button btnYouTube;
        public RadioButton rbtImportOnView;
        public ComboBox cbxSheetsExcel;
        private Label label1;
        private Label label2;
        public TextBox tbxNewNameView;
        private GroupBox gbImportInView;
        public RadioButton rbtPlaceInLegend;
        public RadioButton rbtPlaceInDraftView;
        public ComboBox cbxTextNotesTypes;
        private Label label4;
        private Label label3;
        public RadioButton rbtPlaceInSchedule;
        private Button btnGuide;
        private Label label5;
        public TextBox tbxFilter;

        /// <summary>
        /// Key passed to the help helpers to pick this dialog's video link, tooltip and
        /// instruction.
        /// </summary>
        string namePlug = "Excel";

        public FrmExportImportExcel(Document doc)
        {
            _designerSize = new System.Drawing.Size(702, 852);
            InitializeComponent();

            // Отбираем только не шаблонные и не заголовочные спецификации...


            ViewSchedulesNames = new FilteredElementCollector(doc)
                .OfCategory(BuiltInCategory.OST_Schedules) //Выбираем спецификации
                .WhereElementIsNotElementType() //ненужные хрени выкидываем
                .ToElements()
                .Where(x => x is ViewSchedule &&
                    ((ViewSchedule)x).IsTitleblockRevisionSchedule == false &&
                    ((ViewSchedule)x).IsTemplate == false)
                .Select(x => x.Name)
                .ToList();
            // Sorting here fixes the order of the left list box, since SetSchedulesInList keeps
            // the order of this list when it filters.
            ViewSchedulesNames.Sort();
           
            // Works only because the designer sets KeyPreview, so the form sees key presses before
            // the focused control does.
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug,btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new System.Drawing.Bitmap(Resources.YouTube_Серый);
            btnSelect.Click += (sender, e) => HelpForms.btnSelectFolder(textBox1);
            // Double-clicking an item and pressing an arrow button call the same helpers, so both
            // paths move schedules between the lists the same way.
            lbAllSchedules.DoubleClick += (sender, e) => HelpForms.Vpravo(lbAllSchedules, lbSelectedSchedules);
            lbSelectedSchedules.DoubleClick += (sender, e) => HelpForms.Vlevo(lbAllSchedules, lbSelectedSchedules);
            btnPravo.Click += (sender, e) => HelpForms.Vpravo(lbAllSchedules, lbSelectedSchedules);
            btnLevo.Click += (sender, e) => HelpForms.Vlevo(lbAllSchedules, lbSelectedSchedules);
            // The first argument is the step: -1 moves the selection up one place in the selected
            // list, 1 moves it down.
            btnVverh.Click += (sender, e) => HelpForms.MoveItem(-1, lbSelectedSchedules);
            btnVniz.Click += (sender, e) => HelpForms.MoveItem(1, lbSelectedSchedules);
            // The set handlers read _doc when clicked, so the field only has to be assigned before
            // the user can click, not before the handlers are wired.
            btnSaveSets.Click += (sender, e) => HelpSchemeSchedule.btnSaveSet_Click(_doc, tbx3, lbSelectedSchedules, comboBox1);
            btnDeleteSet.Click += (sender, e) => HelpSchemeSchedule.DeleteSet(_doc, tbx3.Text, true, comboBox1);
            comboBox1.SelectedIndexChanged += (sender, e) => HelpSchemeSchedule.comboBox1_SelectedIndexChanged(_doc, tbx3, lbAllSchedules, lbSelectedSchedules, comboBox1, ViewSchedulesNames);

            // CheckedChanged fires both when a button is checked and when it is unchecked, so
            // EnabledControls handles both cases for each mode.
            rbtScheduleFromActiveView.CheckedChanged += (sender, e) => EnabledControls(rbtScheduleFromActiveView);
            rbtSeveralSchedules.CheckedChanged += (sender, e) => EnabledControls(rbtSeveralSchedules);
            rbtImportSchedule.CheckedChanged += (sender, e) => EnabledControls(rbtImportSchedule);
            rbtImportOnView.CheckedChanged += (sender, e) => EnabledControls(rbtImportOnView);

            this.Location = HelpForms.Position();
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image = new System.Drawing.Bitmap(Resources.BS_info_grey_24);

            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            // Each keystroke rebuilds the left list from the full name list, so the filter never
            // narrows an already filtered list.
            tbxFilter.TextChanged += (sender, e) => SetSchedulesInList();
            TR.TranslateForm(this);
            this._doc = doc;

            // Same store and key names that FrmExportImportExcel_FormClosing writes to.
            GARDELIX.Config config = new GARDELIX.Config("");

            string tbxNV = config.Read("FrmExportImportExceltbxNewNameView", TR.GT("Новый вид спецификации из Excel"));
            tbxNewNameView.Text = tbxNV;

            // The saved export folder is restored only if it still exists on disk; otherwise the
            // text box stays empty.
            string textbox1path = config.Read("FrmExportImportExceltextBox1", "");
            if (!string.IsNullOrEmpty(textbox1path))
            {
                if (Directory.Exists(textbox1path))
                {
                    textBox1.Text = textbox1path;
                }
            }

            string textBox2path = config.Read("FrmExportImportExceltextBox2", "");
            if (!string.IsNullOrEmpty(textBox2path))
            {
                if (File.Exists(textBox2path))
                {
                    textBox2.Text = textBox2path;
                    // Any failure while reading the saved workbook is swallowed so the dialog
                    // still opens, just without sheet names.
                    try
                    {
                        AddSheetsFromExcel(textBox2path);

                        if (cbxSheetsExcel.Items.Count != 0)
                        {
                            // Restores the saved sheet only if the workbook still has a sheet by
                            // that name; otherwise, or when none was saved, the first sheet is
                            // chosen.
                            string sheetName = config.Read("FrmExportImportExcelcbxSheetsExcel", "");
                            if (!string.IsNullOrEmpty(sheetName))
                            {
                                if (cbxSheetsExcel.Items.Contains(sheetName))
                                {
                                    cbxSheetsExcel.Text = sheetName;
                                }
                                else
                                {
                                    cbxSheetsExcel.Text = cbxSheetsExcel.Items[0].ToString();
                                }
                            }
                            else
                            {
                                cbxSheetsExcel.Text = cbxSheetsExcel.Items[0].ToString();
                            }

                        }
                    }
                    catch { }
                }
            }
            // Checking this fires EnabledControls, but the four lines after it disable the groups
            // again; those lines must stay after this call or the import groups would start
            // enabled.
            rbtScheduleFromActiveView.Checked = true;
            rbtToSeveralSheets.Checked = true;

            groupBox3.Enabled = false;
            groupBox4.Enabled = false;
            btnImport.Enabled = false;
            gbImportInView.Enabled = false;

            // The helper runs inside a committed transaction, as Revit requires for any change it
            // makes to the document; it needs _doc, assigned above.
            using (Transaction transaction = new Transaction(_doc))
            {
                transaction.Start("LannoVo" + TR.GT(" Запись набора спецификаций"));

                HelpSchemeSchedule.UpdateListSchedSets(doc, comboBox1);

                transaction.Commit();
            }

            // Element types of class TextNoteType; their names feed the text type combo box.
            var textNoteTypeNames = new FilteredElementCollector(doc)
                .OfClass(typeof(TextNoteType))
                .WhereElementIsElementType()
                .ToElements()
                .Where(x => x is TextNoteType)
                .Select(x => x.Name)
                .ToList();

            textNoteTypeNames.Sort();

            // A saved type name is used only if that type still exists; otherwise the first name
            // in sorted order is shown, and nothing is shown if the document has no text types.
            string cbxTextNotesTypesName = config.Read("FrmExportImportExcelcbxTextNotesTypes", "");
            if (textNoteTypeNames.Contains(cbxTextNotesTypesName)) cbxTextNotesTypes.Text = cbxTextNotesTypesName;
            else
            {
                if (textNoteTypeNames.Count != 0) cbxTextNotesTypes.Text = textNoteTypeNames[0];
            }
            cbxTextNotesTypes.Items.AddRange(textNoteTypeNames.ToArray());

            // Runs after the defaults above, so a saved mode other than "1" fires EnabledControls
            // and re-enables its groups; with "1" the button is already checked, no event fires
            // and the disabled state set above remains.
            string rbt1 = config.Read("FrmExportImportExcelrbt1", "1");
            switch (rbt1)
            {
                case "1": rbtScheduleFromActiveView.Checked = true; break;
                case "2": rbtSeveralSchedules.Checked = true; break;
                case "3": rbtImportSchedule.Checked = true; break;
                case "4": rbtImportOnView.Checked = true; break;
                default: break;
            }
            // Must come after the mode switch, because choosing import-on-view mode checks the
            // legend option, and this saved choice has to override it.
            string rbt2 = config.Read("FrmExportImportExcelrbtPlaceInLegend", "1");
            switch (rbt2)
            {
                case "1": rbtPlaceInLegend.Checked = true; break;
                case "2": rbtPlaceInDraftView.Checked = true; break;
                case "3": rbtPlaceInSchedule.Checked = true; break;
                default: break;
            }

            // Overrides the default set earlier; codes 1 to 3 match the values FormClosing writes
            // for this group.
            string rbt3 = config.Read("FrmExportImportExcelrbt3", "1");
            switch (rbt3)
            {
                case "1": rbtToOneShhet.Checked = true; break;
                case "2": rbtToSeveralSheets.Checked = true; break;
                case "3": rbtToDifferentDocs.Checked = true; break;
                default: break;
            }
            SetSchedulesInList();
        }
        private void FrmExportImportExcel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the checked button of each group writes its code, so a group with nothing
            // checked leaves its previously saved value in place.
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", this.Location.X.ToString());
            config.Write("Y", this.Location.Y.ToString());
            config.Write("FrmExportImportExceltbxNewNameView", tbxNewNameView.Text);
            config.Write("FrmExportImportExcelcbxTextNotesTypes", cbxTextNotesTypes.Text);
            config.Write("FrmExportImportExceltextBox1", textBox1.Text);
            config.Write("FrmExportImportExceltextBox2", textBox2.Text);
            config.Write("FrmExportImportExcelcbxSheetsExcel", cbxSheetsExcel.Text);
            if (rbtPlaceInLegend.Checked) config.Write("FrmExportImportExcelrbtPlaceInLegend", "1");
            if (rbtPlaceInDraftView.Checked) config.Write("FrmExportImportExcelrbtPlaceInLegend", "2");
            if (rbtPlaceInSchedule.Checked) config.Write("FrmExportImportExcelrbtPlaceInLegend", "3");
            if (rbtScheduleFromActiveView.Checked) config.Write("FrmExportImportExcelrbt1", "1");
            if (rbtSeveralSchedules.Checked) config.Write("FrmExportImportExcelrbt1", "2");
            if (rbtImportSchedule.Checked) config.Write("FrmExportImportExcelrbt1", "3");
            if (rbtImportOnView.Checked) config.Write("FrmExportImportExcelrbt1", "4");
            if (rbtToOneShhet.Checked) config.Write("FrmExportImportExcelrbt3", "1");
            if (rbtToSeveralSheets.Checked) config.Write("FrmExportImportExcelrbt3", "2");
            if (rbtToDifferentDocs.Checked) config.Write("FrmExportImportExcelrbt3", "3");
        }
        private void btnSelectAndOpenExcel_Click(object sender, EventArgs e)
        {
            // The helper updates textBox2; sheet names are then loaded only in import-on-view
            // mode, the one mode that uses the sheet list.
            HelpForms.btnSelectExcel(textBox2);

            if (rbtImportOnView.Checked)
            {
                AddSheetsFromExcel(textBox2.Text);
                // Preselects the first sheet so the box is never left blank once a workbook with
                // sheets is loaded.
                if (cbxSheetsExcel.Items.Count != 0) cbxSheetsExcel.Text = cbxSheetsExcel.Items[0].ToString();
            }
        }
        /// <summary>
        /// Each case sets up the controls of a mode when its button becomes checked and undoes its
        /// own settings when unchecked. For example, checking rbtImportSchedule enables the
        /// workbook group and the import button while disabling the export button and the folder
        /// group; cbx1 stays enabled only in the single-schedule mode.
        /// </summary>
        private void EnabledControls(RadioButton rbt)
        {
            switch (rbt.Name)
            {
                case "rbtScheduleFromActiveView":
                    if (rbtScheduleFromActiveView.Checked)
                    {
                        btnImport.Enabled = true;
                        cbx1.Enabled = true;
                        btnOk.Enabled = false;
                        btnImport.Enabled = false;
                        groupBox2.Enabled = true;
                        btnOk.Enabled = true;
                        gbImportInView.Enabled = false;
                    }
                    else { btnImport.Enabled = false; }
                    break;

                case "rbtSeveralSchedules":
                    if (rbtSeveralSchedules.Checked)
                    {
                        groupBox3.Enabled = true;
                        cbx1.Enabled = false;
                        btnOk.Enabled = false;
                        btnImport.Enabled = false;
                        groupBox2.Enabled = true;
                        btnOk.Enabled = true;
                        gbImportInView.Enabled = false;
                    }
                    else { groupBox3.Enabled = false; }
                    break;
                case "rbtImportSchedule":
                    if (rbtImportSchedule.Checked)
                    {
                        groupBox3.Enabled = false;
                        cbx1.Enabled = false;
                        groupBox4.Enabled = true;
                        btnImport.Enabled = true;
                        btnOk.Enabled = false;
                        groupBox2.Enabled = false;
                        gbImportInView.Enabled = false;
                    }
                    else
                    {
                        groupBox4.Enabled = false;
                        btnImport.Enabled = false;
                        btnOk.Enabled = true;
                        groupBox2.Enabled = true;
                    }

                    break;
                case "rbtImportOnView":
                    if (rbtImportOnView.Checked)
                    {
                        groupBox3.Enabled = false;
                        cbx1.Enabled = false;
                        groupBox4.Enabled = true;
                        btnImport.Enabled = true;
                        btnOk.Enabled = false;
                        groupBox2.Enabled = false;
                        gbImportInView.Enabled = true;
                        // The legend option becomes the default each time this mode is entered;
                        // the constructor applies the saved placement afterwards.
                        rbtPlaceInLegend.Checked = true;
                    }
                    else
                    {
                        groupBox4.Enabled = false;
                        btnImport.Enabled = false;
                        btnOk.Enabled = true;
                        groupBox2.Enabled = true;
                        gbImportInView.Enabled = false;
                    }

                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Reads the sheet names of a workbook through Excel automation, replacing the sheet list;
        /// any error is swallowed.
        /// </summary>
        private void AddSheetsFromExcel(string filePath)
        {
            try
            {
                dynamic excelApp = null, workbooks = null;

                try
                {
                    // Returns null when no Excel is registered on the machine, which the next line
                    // turns into an exception caught below.
                    Type excelType = Type.GetTypeFromProgID("Excel.Application");
                    if (excelType == null)
                        throw new Exception("Excel не установлен.");

                    excelApp = Activator.CreateInstance(excelType);
                    // Falls back to the interop class if late-bound creation gave no object.
                    if (excelApp == null) excelApp = new Microsoft.Office.Interop.Excel.Application();
                    workbooks = excelApp.Workbooks.Open(filePath);
                }
                catch
                {
                    if (excelApp != null) excelApp.Quit();
                    // The sheet list is cleared only after the workbook opens, so a failed open
                    // keeps the names already shown.
                    return;
                }

                // Получаем листы
                dynamic sheets = excelApp.Sheets;

                // Добавляем в ComboBox
                cbxSheetsExcel.Items.Clear();
                // Automation collections are 1-based, so indexing runs from 1 through Count;
                // Sheets here belongs to the workbook just opened, which is the active one.
                for (int i = 1; i <= sheets.Count; i++)
                {
                    cbxSheetsExcel.Items.Add(sheets[i].Name);
                }
                // Quit runs only after every name is read; any error before it goes to the outer
                // catch, which skips it.
                excelApp.Quit();
            }
            catch { }
        }
        /// <summary>
        /// Rebuilds the left list from names that contain the filter text, a case-sensitive
        /// substring match where an empty filter matches every name, and that are not already in
        /// the selected list. For example, with names A-1 and B-2, filter "A" and nothing selected,
        /// only A-1 is listed.
        /// </summary>
        public void SetSchedulesInList()
        {
            List<string> ViewSchedulesNamesFilter = ViewSchedulesNames
                .Where(x =>
                    x.Contains(tbxFilter.Text) && !lbSelectedSchedules.Items.Contains(x)
                    ).ToList();

            // Обновляем лист 1
            lbAllSchedules.Items.Clear();
            lbAllSchedules.Items.AddRange(ViewSchedulesNamesFilter.ToArray());

        }
    }
}
