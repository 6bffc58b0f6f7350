/*
 * Builds two Revit schedules of Generic Model elements from a WinForms dialog: a lintel schedule
 * and a lintel parts schedule. Each is built in its own transaction, which is committed only when
 * every configured field was found. Column parameter names come from shared config keys such as
 * FrmSettingtp5cbx1; if a required one is empty, the settings dialog opens on tabPage5 instead.
 * Both builders follow the same path: check the name is unique, create and name the schedule, add
 * fields with widths, filters and sort groups, style the cells, rebuild the header into a title
 * row and a column-title row, then add the level filter. The dialog's own inputs are read from
 * GARDELIX.Config in the constructor and written back when the form closes.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriraRel
{
    /// <summary>
    /// Form that creates the lintel schedule and the lintel parts schedule, each in its own
    /// transaction and optionally limited to one level, and keeps its inputs in GARDELIX.Config between
    /// sessions.
    /// </summary>
    public class FrmCreateScheduleLintel : BimForm
    {
        /// <summary>
        /// Document that every collector and transaction in this form works on; taken from the doc
        /// argument, not derived from _uidoc.
        /// </summary>
        private Document _doc;
        /// <summary>
        /// Used only to ask Revit to switch to a schedule after it has been created and committed.
        /// </summary>
        private UIDocument _uidoc;
        /// <summary>
        /// Settings dialog, opened modally when a required schedule parameter name is missing from
        /// the config.
        /// </summary>
        private FrmArchSetting f3;
        private UIApplication uiapp;
        private GroupBox groupBox2;
        private Label label1;
        public Button btnCreateScheduleLintels;
        private GroupBox groupBox3;
        private Label label2;
        /// <summary>
        /// Name for the parts schedule; checked against existing schedule names and assigned to the
        /// new schedule, and saved on close.
        /// </summary>
        public System.Windows.Forms.TextBox tbx2;
        public Button button1;
        /// <summary>
        /// Name for the lintel schedule; checked against existing schedule names and assigned to
        /// the new schedule, and saved on close.
        /// </summary>
        public System.Windows.Forms.TextBox tbx1;
        private Button btnYouTube;
        private Button btnGuide;
        private Button btnUpdateFamilySteel;
        private Button btnUpdateFamilyReinforcement;
        private Button btnUpdateWeight;
        /// <summary>
        /// When checked, cbxLevels is enabled and AddFilterLevel limits both schedules to the
        /// chosen level.
        /// </summary>
        public RadioButton rbtSelectLevel;
        public RadioButton rbtAllLevels;
        public System.Windows.Forms.ComboBox cbxLevels;
        private Label lbl1;
        /// <summary>
        /// When checked, the parts schedule sorts first by the group parameter and shows a header
        /// for each group.
        /// </summary>
        private CheckBox chbxSortByGroup;
        /// <summary>
        /// Key handed to the help helpers to choose the video link and the instruction for this
        /// dialog.
        /// </summary>
        private string namePlug = "Перемычки";
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Wires help and update buttons, translates the form, then restores the saved names, level
        /// mode, level and sort option from config.
        /// </summary>
        public FrmCreateScheduleLintel(UIDocument uidoc, Document doc, UIApplication _uiapp)
        {
            InitializeComponent();
            _doc = doc;
            // KeyPreview is set in InitializeComponent, so the form receives key presses before
            // the focused control does.
            this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            this.btnYouTube.Click += delegate (object? sender, EventArgs e)
            {
                HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            };
            this.btnYouTube.MouseEnter += delegate (object? sender, EventArgs e)
            {
                HelpForms.btnYouTube_MouseEnter(namePlug, this.btnYouTube);
            };
            this.btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);

            this.btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            this.btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            this.btnGuide.Click += delegate (System.Object? sender, System.EventArgs e)
            {
                HelpForms.OpenInstruction(namePlug);
            };
            btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);

            this.btnUpdateFamilySteel.MouseEnter += HelpForms.btn_MouseEnter;
            this.btnUpdateFamilySteel.MouseLeave += HelpForms.btn_MouseLeave;
            this.btnUpdateFamilySteel.Click += delegate (object? sender, EventArgs e)
            {
                // Refreshes the steel lintel families directly on click; the call is made outside
                // any transaction opened by this form.
                UpdateLintels.UpdateSteelLintel(_doc, true, true);
            };
            ToolTip toolTip2 = new ToolTip();
            toolTip2.SetToolTip(this.btnUpdateFamilySteel, TR.GT("Обновить семейства стальной перемычки"));

            this.btnUpdateFamilyReinforcement.MouseEnter += HelpForms.btn_MouseEnter;
            this.btnUpdateFamilyReinforcement.MouseLeave += HelpForms.btn_MouseLeave;
            this.btnUpdateFamilyReinforcement.Click += delegate (object? sender, EventArgs e)
            {
                UpdateLintels.UpdateReinforCementLintel(_doc, true, true);
            };
            ToolTip toolTip3 = new ToolTip();
            toolTip3.SetToolTip(this.btnUpdateFamilyReinforcement, TR.GT("Обновить семейства ЖБ перемычки"));

            this.btnUpdateWeight.MouseEnter += HelpForms.btn_MouseEnter;
            this.btnUpdateWeight.MouseLeave += HelpForms.btn_MouseLeave;
            ToolTip toolTip4 = new ToolTip();
            // The tooltip text is built from two separately translated parts, the second starting
            // on a new line.
            toolTip4.SetToolTip(this.btnUpdateWeight, TR.GT("Функция по обновлению общей массы перемычки, в случае,") +
                TR.GT("\n если Вы руками поменяли что-то в составе размещенной перемычки."));

            // Outside the RU language setting, the reinforced-concrete update button is hidden.
            if (new HT().GetLan() != "RU") this.btnUpdateFamilyReinforcement.Visible = false;

            // Positions the form before it is shown; StartPosition is Manual, so this location is
            // kept.
            this.Location = HelpForms.Position();

            if (new HT().GetLan() != "RU") this.btnUpdateFamilyReinforcement.Visible = false;

            // Only one radio button is hooked: both sit in the form's own control collection, so
            // checking either one also changes rbtAllLevels and EnableControls runs.
            rbtAllLevels.CheckedChanged += (sender, e) => EnableControls();
            TR.TranslateForm(this);
            _uidoc = uidoc;
            uiapp = _uiapp;

            // The same config keys are written back in FrmSettingFinishing_FormClosed, so a rename
            // must change both places.
            GARDELIX.Config config = new GARDELIX.Config("");
            // On first use the translated default name is shown.
            var tbx1Job = config.Read("FrmSelectTypeLinteltbx1", TR.GT("Спецификация перемычек"));
            tbx1.Text = tbx1Job;
            var tbx2Job = config.Read("FrmSelectTypeLinteltbx2", TR.GT("Спецификация деталей перемычек"));
            tbx2.Text = tbx2Job;

            // Only the stored value "Да" means all levels; any other value selects the
            // single-level mode.
            var rbAllLevelsJob = config.Read("FrmCreateScheduleLintelrbtAllLevels", "Да");
            if (rbAllLevelsJob == "Да")
            {
                rbtAllLevels.Checked = true;
                rbtSelectLevel.Checked = false;
            }
            else
            {
                rbtAllLevels.Checked = false;
                rbtSelectLevel.Checked = true;
            }
            // Called explicitly because the stored setting may leave Checked unchanged, in which
            // case CheckedChanged never fires.
            EnableControls();

            // Получаем все уровни в модели
            List<string> levels = new FilteredElementCollector(doc)
                .OfCategory(BuiltInCategory.OST_Levels)
                .WhereElementIsNotElementType()
                .ToElements()
                .ToList()
                .Select(x => x.Name)
                .ToList();

            // The names are sorted with NameComparer before they fill the combo box, so the list
            // order follows that comparer.
            levels.Sort(new NameComparer());
            // Добавляем все уровни в ComboBox
            cbxLevels.Items.AddRange(levels.ToArray());

            // cbxLevels is a DropDownList, so only names present in the list are restored; a saved
            // level that no longer exists falls back to the first sorted level.
            var sText = config.Read("FrmSelectTypeLintelcbxLevels", "");
            if (levels.Contains(sText))
                cbxLevels.Text = sText;
            else
            {
                // In a model with no levels the combo box stays empty, and a later level filter
                // finds no matching level.
                if (levels.Count > 0)
                    cbxLevels.Text = levels[0];
            }

            // Only "Да" checks the box; a missing key gives "Нет".
            var chbxSortByGroupJob = config.Read("FrmCreateScheduleLintelchbxSortByGroup", "Нет");
            if (chbxSortByGroupJob == "Да")
                chbxSortByGroup.Checked = true;
            else
                chbxSortByGroup.Checked = false;

        }
        /// <summary>
        /// Registered on FormClosed in InitializeComponent; it saves every input read in the
        /// constructor, plus the form location under X and Y.
        /// </summary>
        private void FrmSettingFinishing_FormClosed(object sender, FormClosedEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", this.Location.X.ToString());
            config.Write("Y", this.Location.Y.ToString());
            config.Write("FrmSelectTypeLinteltbx1", tbx1.Text);
            config.Write("FrmSelectTypeLinteltbx2", tbx2.Text);

            if (rbtAllLevels.Checked)
                config.Write("FrmCreateScheduleLintelrbtAllLevels", "Да");
            else
                config.Write("FrmCreateScheduleLintelrbtAllLevels", "Нет");

            // The level name is saved even in all-levels mode, so it can be restored when
            // single-level mode is chosen again.
            config.Write("FrmSelectTypeLintelcbxLevels", cbxLevels.Text);

            if (chbxSortByGroup.Checked)
                config.Write("FrmCreateScheduleLintelchbxSortByGroup", "Да");
            else
                config.Write("FrmCreateScheduleLintelchbxSortByGroup", "Нет");


        }
        /// <summary>
        /// Creates the lintel schedule named in tbx1. Nothing is kept if a check fails or a field
        /// is missing, because the method returns before Commit.
        /// </summary>
        private void btnCreateScheduleLintels_Click(object sender, EventArgs e)
        {
            //Учитываем настройки
            GARDELIX.Config config = new GARDELIX.Config("");

            // Parameter names chosen on the settings tab; each one is matched by display name
            // against the schedulable fields.
            string sParameterScheduleLintelCount = config.Read("FrmSettingtp5cbx1", "");
            string sParameterScheduleLintelMark = config.Read("FrmSettingtp5cbx2", "");
            string sParameterScheduleLintelDescription = config.Read("FrmSettingtp5cbx3", "");
            string sParameterScheduleLintelMaterial = config.Read("FrmSettingtp5cbx4", "");
            string sParameterScheduleLintelWight = config.Read("FrmSettingtp5cbx5", "");
            string sParameterScheduleLintelLength = config.Read("FrmSettingtp5cbx6", "");

            string sParameterScheduleLintelGoup = config.Read("FrmSettingcbxLintelGroup", "");

            // All six column names and the group name must be set; any empty one sends the user to
            // the settings instead of building.
            if (sParameterScheduleLintelCount == "" ||
                sParameterScheduleLintelMark == "" ||
                sParameterScheduleLintelDescription == "" ||
                sParameterScheduleLintelMaterial == "" ||
                sParameterScheduleLintelWight == "" ||
                sParameterScheduleLintelLength == ""
                || sParameterScheduleLintelGoup == ""
                )
            {
                MessageBox.Show(TR.GT("Не выбраны параметры.") + TR.GT(" Выберите параметры в настройках и повторите запуск"));
                // After the settings dialog closes the method still returns, so the user must
                // press Create again.
                f3 = new FrmArchSetting(_doc, "");
                f3.tabControl1.SelectTab("tabPage5");
                f3.ShowDialog();
                return;
            }

            // Counts schedules with exactly the entered name, ignoring titleblock revision
            // schedules; any match stops creation before a transaction starts.
            var nameWallSpeicification = new FilteredElementCollector(_doc)
                    .OfCategory(BuiltInCategory.OST_Schedules)
                    .WhereElementIsNotElementType()
                    .ToElements()
                    .Where(x => x is ViewSchedule && !((ViewSchedule)x).IsTitleblockRevisionSchedule && tbx1.Text == x.Name)
                    .Count();

            if (nameWallSpeicification != 0)
            {
                MessageBox.Show(TR.GT("В проекте уже существует спецификация с именем ") + tbx1.Text + TR.GT("! Задайте другое имя спецификации"));
                return;
            }

            // Index-aligned with ParametersHide and ParametersWight, so entry i of each list
            // describes the same column. "Число" is found by parameter id rather than by name.
            List<string> ParametersName = new List<string>() {
                sParameterScheduleLintelCount, sParameterScheduleLintelDescription, sParameterScheduleLintelMark, sParameterScheduleLintelLength,
                "Число",sParameterScheduleLintelMaterial, sParameterScheduleLintelWight, HelpParameters.GetBuiltInParameterName(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS)};
            // Only index 5, the material column, is hidden; it still takes part in sorting and
            // totals.
            List<bool> ParametersHide = new List<bool>() { false, false, false, false, false, true, false, false };
            // Column widths in millimetres, e.g. the description column is 40.
            List<double> ParametersWight = new List<double>() { 15, 40, 65, 10, 15, 20, 20, 20 };

            string sName = TR.GT("Спецификация перемычек");

            // Leaving this using block without Commit rolls the transaction back, which discards
            // the half-built schedule on every early return below.
            using (Transaction trans = new Transaction(_doc))
            {
                trans.Start("BriraRel" + TR.GT(" Создание спецификации перемычек"));
                ViewSchedule schedule = ViewSchedule.CreateSchedule(_doc, new ElementId(BuiltInCategory.OST_GenericModel));
                // Setting the name can still fail for names Revit rejects even when no duplicate
                // exists; the message is shown and the rollback removes the schedule.
                try
                {
                    schedule.Name = tbx1.Text;
                }
                catch (Autodesk.Revit.Exceptions.ArgumentException)
                {
                    MessageBox.Show(TR.GT("Недопустимое имя спецификации ") + tbx1.Text + TR.GT("! Задайте другое имя спецификации"));
                    return;
                }
                // Revit's own column headers are turned off because the titles are drawn into the
                // header section below. With IsItemized off, identical rows are merged into one.
                schedule.Definition.ShowHeaders = false;
                schedule.Definition.IsItemized = false;

                // Наладка полей для спецификации
                _doc.Regenerate();

                for (int i = 0; i < ParametersName.Count; i++)
                {
                    string sNameParameterSchedule = ParametersName[i];
                    double sSizeColumn = ParametersWight[i];
                    bool sHideParameter = ParametersHide[i];

                    bool isField = false;
                    ScheduleField field = null;
                    // Each configured name takes the first schedulable field that matches; the
                    // inner loop stops on the first hit.
                    foreach (SchedulableField fi in schedule.Definition.GetSchedulableFields())
                    {
                        // The field whose ParameterId prints as -1152353 is taken for the "Число"
                        // entry, whatever its display name.
                        if (fi.ParameterId.ToString() == "-1152353" && sNameParameterSchedule == "Число")
                        {
                            field = schedule.Definition.AddField(fi);
                            field.IsHidden = sHideParameter;
                            // Revit widths are in feet, so millimetres are divided by 304.8; for
                            // example 40 mm becomes about 0.131.
                            field.GridColumnWidth = sSizeColumn / 304.8;
                            isField = true;
                            break;
                        }
                        if (fi.GetName(_doc) == sNameParameterSchedule)
                        {
                            field = schedule.Definition.AddField(fi);
                            field.IsHidden = sHideParameter;
                            field.GridColumnWidth = sSizeColumn / 304.8;
                            isField = true;

                            // On the mark column, a Contains filter keeps only rows whose mark
                            // holds the language-specific lintel text. Mark is also made the first
                            // sort field.
                            if (sNameParameterSchedule == sParameterScheduleLintelMark)
                            {
                                var lan = new HT().GetLan();
                                if (lan == "RU")
                                    schedule.Definition.AddFilter(new ScheduleFilter(field.FieldId, ScheduleFilterType.Contains, "Перемычка "));
                                else
                                    schedule.Definition.AddFilter(new ScheduleFilter(field.FieldId, ScheduleFilterType.Contains, "Steel lintel"));
                                schedule.Definition.AddSortGroupField(new ScheduleSortGroupField(field.FieldId));
                            }
                            // Material and weight are added as the next sort fields, in list order
                            // after mark.
                            if (sNameParameterSchedule == sParameterScheduleLintelMaterial
                                || sNameParameterSchedule == sParameterScheduleLintelWight)
                                schedule.Definition.AddSortGroupField(new ScheduleSortGroupField(field.FieldId));

                            break;
                        }
                    }
                    // A configured name with no matching field aborts the whole build with a
                    // message, and the transaction rolls back.
                    if (!isField)
                    {
                        MessageBox.Show(TR.GT("Не получилось добавить при создании спецификации параметр ") + sNameParameterSchedule + TR.GT("! Попробуйте сперва разместить какие-то перемычки в проекте."));
                        return;
                    }
                }

                #region Настройка параметров
                _doc.Regenerate();

                // Visible columns are centred, except mark, which is left-aligned; hidden columns
                // keep their style.
                for (int i = 0; i < schedule.Definition.GetFieldCount(); i++)
                {
                    if (schedule.Definition.GetField(i).IsHidden == false)
                    {
                        if (schedule.Definition.GetField(i).GetName() == sParameterScheduleLintelMark)
                        {
                            TableCellStyle tableStyle2 = schedule.Definition.GetField(i).GetStyle();
                            tableStyle2.FontHorizontalAlignment = HorizontalAlignmentStyle.Left;
                            tableStyle2.FontVerticalAlignment = VerticalAlignmentStyle.Middle;
                            schedule.Definition.GetField(i).SetStyle(tableStyle2);
                        }
                        else
                        {
                            TableCellStyle tableStyle2 = schedule.Definition.GetField(i).GetStyle();
                            tableStyle2.FontHorizontalAlignment = HorizontalAlignmentStyle.Center;
                            tableStyle2.FontVerticalAlignment = VerticalAlignmentStyle.Middle;
                            schedule.Definition.GetField(i).SetStyle(tableStyle2);
                        }

                    }

                    // The -1152353 field and the material field show totals, which with IsItemized
                    // off sum across merged rows.
                    if (schedule.Definition.GetField(i).ParameterId.ToString() == "-1152353" || schedule.Definition.GetField(i).GetName() == sParameterScheduleLintelMaterial)
                        schedule.Definition.GetField(i).DisplayType = ScheduleFieldDisplayType.Totals;
                }

                TableSectionData sectionHeaderData = schedule.GetTableData().GetSectionData(SectionType.Header);


                // Net effect: the header gets one more row than it had, and the original row 0 is
                // replaced. SetOneRow fills row 0 and SetTwoRow fills row 1.
                sectionHeaderData.InsertRow(1);
                sectionHeaderData.RemoveRow(0);
                sectionHeaderData.InsertRow(1);

                int i1 = 0;
                List<string> ParametersNameTituls = new List<string>() { TR.GT("Поз."), TR.GT("Обозначение"), TR.GT("Наименование"), TR.GT("Ед.изм."),
                TR.GT("Кол."), TR.GT("Масса ед, кг"), TR.GT("Примечание")};
                // Inserts Count - 1 columns, 6 for the 7 titles, so the header has one cell per
                // title when it starts with a single column.
                while (i1 < (ParametersNameTituls.Count - 1))
                {
                    sectionHeaderData.InsertColumn(1);
                    i1 += 1;
                }
                // Column i of the title row takes ParametersWight[i] for i from 0 to 6, with no
                // regard to which fields are hidden.
                SetTwoRow(sectionHeaderData, ParametersWight, ParametersNameTituls);
                // lastCol is 6 here, so the title is merged across columns 0 to 6.
                SetOneRow(sectionHeaderData, sName, ParametersNameTituls.Count - 1);

                // Added last, still inside the transaction, so a failure to build the filter also
                // prevents Commit.
                AddFilterLevel(schedule);

                trans.Commit();
                MessageBox.Show(TR.GT("Спецификация перемычек создана!"));
                // Set after Commit. When the form is shown with ShowDialog, this also closes it.
                this.DialogResult = DialogResult.OK;
                _uidoc.RequestViewChange(schedule);



                #endregion
            }
        }
        /// <summary>
        /// Fills header row 1 with the column titles and sets each column's width from the matching
        /// list entry. ParametersWight must have at least as many entries as there are titles.
        /// </summary>
        private void SetTwoRow(TableSectionData sectionHeader, List<double> ParametersWight, List<string> ParametersNameTituls)
        {
            TableCellStyle tableStyleHeader = new TableCellStyle();
            tableStyleHeader.TextSize = 11.338725527250737;
            tableStyleHeader.FontName = "GOST Common";
            tableStyleHeader.FontHorizontalAlignment = HorizontalAlignmentStyle.Center;
            tableStyleHeader.FontVerticalAlignment = VerticalAlignmentStyle.Middle;
            // Only font size and alignment are applied from this style; the border flags are off,
            // so borders keep their defaults.
            TableCellStyleOverrideOptions Optionstyle = new TableCellStyleOverrideOptions();
            Optionstyle.FontSize = true;
            Optionstyle.HorizontalAlignment = true;
            Optionstyle.VerticalAlignment = true;
            Optionstyle.BorderBottomLineStyle = false;
            Optionstyle.BorderLeftLineStyle = false;
            Optionstyle.BorderRightLineStyle = false;
            Optionstyle.BorderTopLineStyle = false;
            // Row height is 15 mm in feet (15 / 304.8).
            sectionHeader.SetRowHeight(1, 0.049212598425196846);
            tableStyleHeader.SetCellStyleOverrideOptions(Optionstyle);
            for (int i3 = 0; i3 < ParametersNameTituls.Count; i3++)
            {
                sectionHeader.SetColumnWidth(i3, ParametersWight[i3] / 304.8);
                sectionHeader.SetCellText(1, i3, ParametersNameTituls[i3]);
                sectionHeader.SetCellStyle(1, i3, tableStyleHeader);
            }
        }

        /// <summary>
        /// Writes the schedule title into cell (0,0) and merges it across row 0 up to lastCol.
        /// Unlike the title row, left, right and top borders are overridden here.
        /// </summary>
        private void SetOneRow(TableSectionData sectionHeader, string name, int lastCol)
        {
            TableCellStyle tableStyleHeader = new TableCellStyle();
            tableStyleHeader.TextSize = 18.89787587875123;
            tableStyleHeader.FontName = "GOST Common";
            tableStyleHeader.FontHorizontalAlignment = HorizontalAlignmentStyle.Center;
            tableStyleHeader.FontVerticalAlignment = VerticalAlignmentStyle.Middle;
            TableCellStyleOverrideOptions Optionstyle = new TableCellStyleOverrideOptions();
            Optionstyle.FontSize = true;
            Optionstyle.HorizontalAlignment = true;
            Optionstyle.VerticalAlignment = true;
            Optionstyle.BorderBottomLineStyle = false;
            Optionstyle.BorderLeftLineStyle = true;
            Optionstyle.BorderRightLineStyle = true;
            Optionstyle.BorderTopLineStyle = true;
            sectionHeader.SetRowHeight(0, 0.049212598425196846);
            tableStyleHeader.SetCellStyleOverrideOptions(Optionstyle);
            sectionHeader.SetCellText(0, 0, name);
            sectionHeader.SetCellStyle(0, 0, tableStyleHeader);
            // TableMergedCell takes top, left, bottom and right, so this spans row 0 from column 0
            // to lastCol.
            sectionHeader.MergeCells(new TableMergedCell(0, 0, 0, lastCol));
        }

        /// <summary>
        /// Builds the parts schedule named in tbx2 with the same steps as the lintel schedule. It
        /// differs in its column set, its component-type filter, an optional group sort and the
        /// totals on the piece-count column.
        /// </summary>
        private void btnCreateScheduleLintelsDetails_Click(object sender, EventArgs e)
        {
            //Учитываем настройки
            GARDELIX.Config config = new GARDELIX.Config("");

            string sParameterScheduleLintelCount = config.Read("FrmSettingtp5cbx1", "");
            string sParameterScheduleLintelMark = config.Read("FrmSettingtp5cbx2", "");
            string sParameterScheduleLintelDescription = config.Read("FrmSettingtp5cbx3", "");
            string sParameterScheduleLintelMaterial = config.Read("FrmSettingtp5cbx4", "");
            string sParameterScheduleLintelWight = config.Read("FrmSettingtp5cbx5", "");
            string sParameterScheduleLintelLength = config.Read("FrmSettingtp5cbx6", "");
            // Two more settings are needed here: the component type parameter and the piece-count
            // parameter.
            string sParameterScheduleLintelType = config.Read("FrmSettingtp5cbx7", "");
            string sParameterScheduleLintelCountPCS = config.Read("FrmSettingcbxLintelCount", "");
            string sParameterScheduleLintelGoup = config.Read("FrmSettingcbxLintelGroup", "");

            // These eight names are checked; an empty one opens the settings dialog and stops the
            // build.
            if (sParameterScheduleLintelCount == "" ||
                sParameterScheduleLintelMark == "" ||
                sParameterScheduleLintelDescription == "" ||
                sParameterScheduleLintelMaterial == "" ||
                sParameterScheduleLintelWight == "" ||
                sParameterScheduleLintelLength == "" ||
                sParameterScheduleLintelType == "" ||
                sParameterScheduleLintelCountPCS == ""
                )
            {
                MessageBox.Show(TR.GT("Не выбраны параметры.") + TR.GT(" Выберите параметры в настройках и повторите запуск"));
                f3 = new FrmArchSetting(_doc, "");
                f3.tabControl1.SelectTab("tabPage5");
                f3.ShowDialog();
                return;
            }

            var nameWallSpeicification = new FilteredElementCollector(_doc)
                    .OfCategory(BuiltInCategory.OST_Schedules)
                    .WhereElementIsNotElementType()
                    .ToElements()
                    .Where(x => x is ViewSchedule && !((ViewSchedule)x).IsTitleblockRevisionSchedule && tbx2.Text == x.Name)
                    .Count();

            if (nameWallSpeicification != 0)
            {
                MessageBox.Show(TR.GT("В проекте уже существует спецификация с именем ") + tbx2.Text + TR.GT("! Задайте другое имя спецификации"));
                return;
            }

            // Each entry bundles a column's name, hide flag and width, which are read back as
            // name, hide and width.
            List<InfoColumnScheduleLintel> ParametersName =
                new List<InfoColumnScheduleLintel>();

            // The group column comes first and is hidden. With the sort box checked it becomes
            // sort field 0, which the ShowHeader step below depends on.
            ParametersName.Add(new InfoColumnScheduleLintel(sParameterScheduleLintelGoup, true, 20));
            ParametersName.Add(new InfoColumnScheduleLintel(sParameterScheduleLintelCount, false, 15));
            ParametersName.Add(new InfoColumnScheduleLintel(sParameterScheduleLintelDescription, false, 40));
            ParametersName.Add(new InfoColumnScheduleLintel(sParameterScheduleLintelMark, false, 45));
            ParametersName.Add(new InfoColumnScheduleLintel(sParameterScheduleLintelLength, false, 10));
            ParametersName.Add(new InfoColumnScheduleLintel(sParameterScheduleLintelCountPCS, false, 15));
            ParametersName.Add(new InfoColumnScheduleLintel(sParameterScheduleLintelMaterial, false, 20));
            ParametersName.Add(new InfoColumnScheduleLintel(sParameterScheduleLintelWight, false, 20));
            // The type column is hidden but still carries the component filter.
            ParametersName.Add(new InfoColumnScheduleLintel(sParameterScheduleLintelType, true, 20));
            ParametersName.Add(new InfoColumnScheduleLintel(HelpParameters.GetBuiltInParameterName(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS), false, 20));


            string sName = TR.GT("Спецификация деталей перемычек");

            using (Transaction trans = new Transaction(_doc))
            {
                trans.Start("BriraRel" + TR.GT(" Создание спецификации деталей перемычек"));
                ViewSchedule schedule = ViewSchedule.CreateSchedule(_doc, new ElementId(BuiltInCategory.OST_GenericModel));
                try
                {
                    schedule.Name = tbx2.Text;
                }
                catch (Autodesk.Revit.Exceptions.ArgumentException)
                {
                    MessageBox.Show(TR.GT("Недопустимое имя спецификации ") + tbx2.Text + TR.GT("! Задайте другое имя спецификации"));
                    return;
                }
                schedule.Definition.ShowHeaders = false;
                schedule.Definition.IsItemized = false;

                // Наладка полей для спецификации
                _doc.Regenerate();

                for (int i = 0; i < ParametersName.Count; i++)
                {
                    string sNameParameterSchedule = ParametersName[i].name;
                    double sSizeColumn = ParametersName[i].width;
                    bool sHideParameter = ParametersName[i].hide;

                    bool isField = false;
                    ScheduleField field = null;
                    foreach (SchedulableField fi in schedule.Definition.GetSchedulableFields())
                    {
                        // Unlike the lintel schedule, every column here, the count included, is
                        // matched by display name only.
                        if (fi.GetName(_doc) == sNameParameterSchedule)
                        {
                            field = schedule.Definition.AddField(fi);
                            field.IsHidden = sHideParameter;
                            field.GridColumnWidth = sSizeColumn / 304.8;
                            isField = true;

                            // Keeps only rows whose type contains the language-specific component
                            // text, so placed lintel assemblies are excluded.
                            if (sNameParameterSchedule == sParameterScheduleLintelType)
                            {
                                var lan = new HT().GetLan();
                                if (lan == "RU")
                                    schedule.Definition.AddFilter(new ScheduleFilter(field.FieldId, ScheduleFilterType.Contains, "Перемычка_Компонент"));
                                else
                                    schedule.Definition.AddFilter(new ScheduleFilter(field.FieldId, ScheduleFilterType.Contains, "Lintel_Component"));
                            }
                            // Sort order follows list order: group (only when the box is checked),
                            // then mark, material and weight.
                            if (sNameParameterSchedule == sParameterScheduleLintelMark
                                || sNameParameterSchedule == sParameterScheduleLintelMaterial
                                || sNameParameterSchedule == sParameterScheduleLintelWight
                                || (chbxSortByGroup.Checked && sNameParameterSchedule == sParameterScheduleLintelGoup)
                                )
                            {
                                schedule.Definition.AddSortGroupField(new ScheduleSortGroupField(field.FieldId));
                            }
                            break;
                        }
                    }
                    if (!isField)
                    {
                        MessageBox.Show(TR.GT("Не получилось добавить при создании спецификации параметр ") + sNameParameterSchedule + TR.GT("! Попробуйте сперва разместить какие-то перемычки в проекте."));
                        return;
                    }
                }

                #region Настройка свойств
                _doc.Regenerate();

                for (int i = 0; i < schedule.Definition.GetFieldCount(); i++)
                {
                    if (schedule.Definition.GetField(i).IsHidden == false)
                    {
                        if (schedule.Definition.GetField(i).GetName() == sParameterScheduleLintelMark)
                        {
                            TableCellStyle tableStyle2 = schedule.Definition.GetField(i).GetStyle();
                            tableStyle2.FontHorizontalAlignment = HorizontalAlignmentStyle.Left;
                            tableStyle2.FontVerticalAlignment = VerticalAlignmentStyle.Middle;
                            schedule.Definition.GetField(i).SetStyle(tableStyle2);
                        }
                        else
                        {
                            TableCellStyle tableStyle2 = schedule.Definition.GetField(i).GetStyle();
                            tableStyle2.FontHorizontalAlignment = HorizontalAlignmentStyle.Center;
                            tableStyle2.FontVerticalAlignment = VerticalAlignmentStyle.Middle;
                            schedule.Definition.GetField(i).SetStyle(tableStyle2);
                        }

                    }

                    // Only the piece-count column is totalled in this schedule.
                    if (schedule.Definition.GetField(i).GetName() == sParameterScheduleLintelCountPCS)
                        schedule.Definition.GetField(i).DisplayType = ScheduleFieldDisplayType.Totals;
                }

                // Index 0 is the group field only because it is added first; without the checkbox
                // this block is skipped and no group headers are shown.
                if (chbxSortByGroup.Checked)
                {
                    var gr0 = schedule.Definition.GetSortGroupField(0);
                    gr0.ShowHeader = true;
                    schedule.Definition.SetSortGroupField(0, gr0);

                }


                TableSectionData sectionHeaderData = schedule.GetTableData().GetSectionData(SectionType.Header);

                sectionHeaderData.InsertRow(1);
                sectionHeaderData.RemoveRow(0);
                sectionHeaderData.InsertRow(1);

                int i1 = 0;
                List<string> ParametersNameTituls = new List<string>() { TR.GT("Поз."), TR.GT("Обозначение"), TR.GT("Наименование"), TR.GT("Ед.изм."),
                TR.GT("Кол."), TR.GT("Длина"), TR.GT("Масса ед, кг"), TR.GT("Примечание")};
                while (i1 < (ParametersNameTituls.Count - 1))
                {
                    sectionHeaderData.InsertColumn(1);
                    i1 += 1;
                }
                // Widths of the visible entries in list order, 15, 40, 45, 10, 15, 20, 20 and 20,
                // give 8 values for the 8 titles.
                SetTwoRow(sectionHeaderData, ParametersName.Where(x => !x.hide).Select(x => x.width).ToList(), ParametersNameTituls);
                SetOneRow(sectionHeaderData, sName, ParametersNameTituls.Count - 1);

                AddFilterLevel(schedule);

                trans.Commit();
                MessageBox.Show(TR.GT("Спецификация перемычек создана!"));
                this.DialogResult = DialogResult.OK;
                _uidoc.RequestViewChange(schedule);
                #endregion
            }
        }

        /// <summary>
        /// Finds the steel and reinforced-concrete lintel families and recalculates the weight of
        /// every placed lintel of each in one transaction.
        /// </summary>
        private void btnUpdateWeight_Click(object sender, EventArgs e)
        {
            Family fSteel, fRein;

            VedomostLintelsHelp.GetFamiliesLintels(_doc, out fSteel, out fRein);


            using (Transaction trans = new Transaction(_doc))
            {
                trans.Start("BriraRel" + TR.GT(" Обновление массы перемычек"));
                // A family that is not found is skipped; the flag passed marks the
                // reinforced-concrete family as true and the steel family as false.
                if (fSteel != null)
                    UpdateLintels.UpdateWeightAllLintel(fSteel, false, _doc);
                if (fRein != null)
                    UpdateLintels.UpdateWeightAllLintel(fRein, true, _doc);
                // The message appears before Commit, while the transaction is still open.
                if (fSteel != null || fRein != null)
                    MessageBox.Show(TR.GT("Масса перемычек пересчитана!"));
                else
                    MessageBox.Show(TR.GT("В проекте не были найдены перемычки, размещенные плагином!"));
                trans.Commit();
            }
        }

        /// <summary>
        /// The combo box is usable only in single-level mode; in all-levels mode it keeps its value
        /// but cannot be changed.
        /// </summary>
        private void EnableControls()
        {
            if (rbtSelectLevel.Checked)
                cbxLevels.Enabled = true;
            else
                cbxLevels.Enabled = false;
        }

        /// <summary>
        /// Adds the hidden field whose ParameterId equals -1002062 to the schedule. In single-level
        /// mode it then filters rows to the level chosen in cbxLevels.
        /// </summary>
        private void AddFilterLevel(ViewSchedule vs)
        {
            ScheduleField field = null;
            foreach (SchedulableField fi in vs.Definition.GetSchedulableFields())
            {
                if (fi.ParameterId == new ElementId(-1002062L))
                {
                    field = vs.Definition.AddField(fi);
                    // Hidden, so the field can carry a filter without adding a visible column.
                    field.IsHidden = true;
                    break;
                }
            }
            if (rbtSelectLevel.Checked)
            {
                // Levels are found by name; if several share a name, the first one returned is
                // used.
                ElementId id = new FilteredElementCollector(_doc)
                .OfCategory(BuiltInCategory.OST_Levels)
                .WhereElementIsNotElementType()
                .ToElements().ToList()
                .Where(x => x.Name == cbxLevels.Text).Select(x => x.Id).FirstOrDefault();

                // FirstOrDefault gives null when no level has the chosen name, and then no level
                // filter is added.
                if (id != null)
                    vs.Definition.AddFilter(new ScheduleFilter(field.FieldId, ScheduleFilterType.Equal, id));
            }
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the base form disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Обязательный метод для поддержки конструктора — не изменяйте 
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbx1 = new System.Windows.Forms.TextBox();
            this.btnCreateScheduleLintels = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chbxSortByGroup = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbx2 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.btnUpdateFamilyReinforcement = new System.Windows.Forms.Button();
            this.btnUpdateWeight = new System.Windows.Forms.Button();
            this.btnUpdateFamilySteel = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.rbtSelectLevel = new System.Windows.Forms.RadioButton();
            this.rbtAllLevels = new System.Windows.Forms.RadioButton();
            this.cbxLevels = new System.Windows.Forms.ComboBox();
            this.lbl1 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.tbx1);
            this.groupBox2.Controls.Add(this.btnCreateScheduleLintels);
            this.groupBox2.Location = new System.Drawing.Point(8, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(348, 83);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Спецификации перемычек";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(226, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Введите имя спецификации перемычек";
            // 
            // tbx1
            // 
            this.tbx1.Location = new System.Drawing.Point(6, 54);
            this.tbx1.Name = "tbx1";
            this.tbx1.Size = new System.Drawing.Size(226, 23);
            this.tbx1.TabIndex = 1;
            // 
            // btnCreateScheduleLintels
            // 
            this.btnCreateScheduleLintels.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCreateScheduleLintels.Location = new System.Drawing.Point(249, 40);
            this.btnCreateScheduleLintels.Name = "btnCreateScheduleLintels";
            this.btnCreateScheduleLintels.Size = new System.Drawing.Size(91, 34);
            this.btnCreateScheduleLintels.TabIndex = 0;
            this.btnCreateScheduleLintels.Text = "Создать";
            this.btnCreateScheduleLintels.UseVisualStyleBackColor = true;
            this.btnCreateScheduleLintels.Click += new System.EventHandler(this.btnCreateScheduleLintels_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chbxSortByGroup);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.tbx2);
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Location = new System.Drawing.Point(8, 101);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(348, 115);
            this.groupBox3.TabIndex = 21;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Спецификации деталей перемычек";
            // 
            // chbxSortByGroup
            // 
            this.chbxSortByGroup.AutoSize = true;
            this.chbxSortByGroup.Location = new System.Drawing.Point(6, 85);
            this.chbxSortByGroup.Name = "chbxSortByGroup";
            this.chbxSortByGroup.Size = new System.Drawing.Size(218, 19);
            this.chbxSortByGroup.TabIndex = 3;
            this.chbxSortByGroup.Text = "Сортировать по марке перемычки";
            this.chbxSortByGroup.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(272, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Введите имя спецификации деталей перемычек";
            // 
            // tbx2
            // 
            this.tbx2.Location = new System.Drawing.Point(6, 56);
            this.tbx2.Name = "tbx2";
            this.tbx2.Size = new System.Drawing.Size(226, 23);
            this.tbx2.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.Location = new System.Drawing.Point(249, 44);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(91, 34);
            this.button1.TabIndex = 0;
            this.button1.Text = "Создать";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnCreateScheduleLintelsDetails_Click);
            // 
            // btnUpdateFamilyReinforcement
            // 
            this.btnUpdateFamilyReinforcement.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnUpdateFamilyReinforcement.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateFamilyReinforcement.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateFamilyReinforcement.FlatAppearance.BorderSize = 0;
            this.btnUpdateFamilyReinforcement.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateFamilyReinforcement.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateFamilyReinforcement.FlatStyle = FlatStyle.Flat;
            this.btnUpdateFamilyReinforcement.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnUpdateFamilyReinforcement.Image = global::BriraRel.Properties.Resources.Обновить_жб_перемычку_24;
            this.btnUpdateFamilyReinforcement.Location = new System.Drawing.Point(84, 332);
            this.btnUpdateFamilyReinforcement.Name = "btnUpdateFamilyReinforcement";
            this.btnUpdateFamilyReinforcement.Size = new System.Drawing.Size(32, 32);
            this.btnUpdateFamilyReinforcement.TabIndex = 34;
            this.btnUpdateFamilyReinforcement.UseVisualStyleBackColor = false;
            // 
            // btnUpdateWeight
            // 
            this.btnUpdateWeight.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnUpdateWeight.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateWeight.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateWeight.FlatAppearance.BorderSize = 0;
            this.btnUpdateWeight.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateWeight.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateWeight.FlatStyle = FlatStyle.Flat;
            this.btnUpdateWeight.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnUpdateWeight.Image = global::BriraRel.Properties.Resources.Обновить_массу_24;
            this.btnUpdateWeight.Location = new System.Drawing.Point(8, 332);
            this.btnUpdateWeight.Name = "btnUpdateWeight";
            this.btnUpdateWeight.Size = new System.Drawing.Size(32, 32);
            this.btnUpdateWeight.TabIndex = 35;
            this.btnUpdateWeight.UseVisualStyleBackColor = false;
            this.btnUpdateWeight.Click += new System.EventHandler(this.btnUpdateWeight_Click);
            // 
            // btnUpdateFamilySteel
            // 
            this.btnUpdateFamilySteel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnUpdateFamilySteel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateFamilySteel.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateFamilySteel.FlatAppearance.BorderSize = 0;
            this.btnUpdateFamilySteel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateFamilySteel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateFamilySteel.FlatStyle = FlatStyle.Flat;
            this.btnUpdateFamilySteel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnUpdateFamilySteel.Image = global::BriraRel.Properties.Resources.Обновить_мет_перемычку_24;
            this.btnUpdateFamilySteel.Location = new System.Drawing.Point(46, 332);
            this.btnUpdateFamilySteel.Name = "btnUpdateFamilySteel";
            this.btnUpdateFamilySteel.Size = new System.Drawing.Size(32, 32);
            this.btnUpdateFamilySteel.TabIndex = 33;
            this.btnUpdateFamilySteel.UseVisualStyleBackColor = false;
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::BriraRel.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(316, 328);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 28;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::BriraRel.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(270, 328);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 19;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // rbtSelectLevel
            // 
            this.rbtSelectLevel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.rbtSelectLevel.AutoSize = true;
            this.rbtSelectLevel.Location = new System.Drawing.Point(17, 253);
            this.rbtSelectLevel.Name = "rbtSelectLevel";
            this.rbtSelectLevel.Size = new System.Drawing.Size(161, 19);
            this.rbtSelectLevel.TabIndex = 39;
            this.rbtSelectLevel.TabStop = true;
            this.rbtSelectLevel.Text = "По выбранному уровню";
            this.rbtSelectLevel.UseVisualStyleBackColor = true;
            // 
            // rbtAllLevels
            // 
            this.rbtAllLevels.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.rbtAllLevels.AutoSize = true;
            this.rbtAllLevels.Location = new System.Drawing.Point(17, 230);
            this.rbtAllLevels.Name = "rbtAllLevels";
            this.rbtAllLevels.Size = new System.Drawing.Size(176, 19);
            this.rbtAllLevels.TabIndex = 38;
            this.rbtAllLevels.TabStop = true;
            this.rbtAllLevels.Text = "По всем уровням в модели";
            this.rbtAllLevels.UseVisualStyleBackColor = true;
            // 
            // cbxLevels
            // 
            this.cbxLevels.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.cbxLevels.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxLevels.FormattingEnabled = true;
            this.cbxLevels.Location = new System.Drawing.Point(14, 302);
            this.cbxLevels.Name = "cbxLevels";
            this.cbxLevels.Size = new System.Drawing.Size(167, 23);
            this.cbxLevels.TabIndex = 37;
            // 
            // lbl1
            // 
            this.lbl1.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(14, 282);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(109, 15);
            this.lbl1.TabIndex = 36;
            this.lbl1.Text = "Выберите уровень";
            // 
            // FrmCreateScheduleLintel
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(360, 372);
            this.Controls.Add(this.rbtSelectLevel);
            this.Controls.Add(this.rbtAllLevels);
            this.Controls.Add(this.cbxLevels);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.btnUpdateWeight);
            this.Controls.Add(this.btnUpdateFamilyReinforcement);
            this.Controls.Add(this.btnUpdateFamilySteel);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmCreateScheduleLintel";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Спецификации на перемычки";
            this.FormClosed += new FormClosedEventHandler(this.FrmSettingFinishing_FormClosed);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
