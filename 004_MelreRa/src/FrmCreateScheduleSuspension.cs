/*
 * Lets the user create a Revit schedule of suspension elements from the Generic Model category,
 * named from a text box. The parameters for the columns come from eleven saved settings keys. If
 * any of them is empty, the settings dialog opens instead. Otherwise one transaction builds the
 * schedule: it adds fields, a filter, sorting, cell styles, totals and a two-row custom header
 * drawn by SetTwoRow and SetOneRow, then switches the active view to it. The schedule name is read
 * from the config when the form opens and saved with the window position when it closes.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using MelreRa.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MelreRa
{
    public class FrmCreateScheduleSuspension : BimForm
    {
        /// <summary>
        /// Key passed to the help helpers to choose the video link and the instruction for this
        /// form.
        /// </summary>
        private string namePlug = "Подвесы";
        private Document _doc;
        private UIDocument _uidoc;

        /// <summary>
        /// Settings dialog, created only when a required parameter key is empty.
        /// </summary>
        private FrmIOSSetting f2;
        private GroupBox groupBox2;
        private Label label1;
        public Button btnCreateScheduleSuspensions;
        public TextBox tbx1;
        private Button btnYouTube;
        private Button btnGuide;
        private IContainer components = null;

        /// <summary>
        /// Wires the help buttons and key handling, places and translates the form, and fills the
        /// name box from the saved config. The translated default is used when nothing has been
        /// saved yet.
        /// </summary>
        public FrmCreateScheduleSuspension(UIDocument uidoc, Document doc)
        {
            _designerSize = new Size(429, 162);
            InitializeComponent();
            // KeyPreview is enabled in InitializeComponent, so the form gets key presses before
            // the focused control does.
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new Bitmap(Resources.YouTube_Серый);

            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            btnGuide.Image = new Bitmap(Resources._BS_info_grey_24);

            Location = HelpForms.Position(); 
            TR.TranslateForm(this);

            _doc = doc; _uidoc = uidoc;

            GARDELIX.Config config = new GARDELIX.Config("");
            string tbx1read = config.Read("FrmSelectTypeSuspensiontbx1", TR.GT("Спецификация подвесов"));
            tbx1.Text = tbx1read;

        }

        /// <summary>
        /// Stores the window position and the typed schedule name under the same key the
        /// constructor reads, so the next opening shows the last name used.
        /// </summary>
        private void FrmSettingFinishing_FormClosed(object sender, FormClosedEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");

            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());

            config.Write("FrmSelectTypeSuspensiontbx1", tbx1.Text);
        }

        /// <summary>
        /// Create button handler. Any validation failure shows a message and returns; a return
        /// inside the transaction leaves the using block before Commit.
        /// </summary>
        private void btnCreateScheduleLintels_Click(object sender, EventArgs e)
        {
            #region
            GARDELIX.Config config = new GARDELIX.Config("");
            string tp3cbx1 = config.Read("FrmSettingtp3cbx1", "");
            string tp3cbx2 = config.Read("FrmSettingtp3cbx2", "");
            string tp3cbx3 = config.Read("FrmSettingtp3cbx3", "");
            string tp3cbx4 = config.Read("FrmSettingtp3cbx4", "");
            string tp3cbx5 = config.Read("FrmSettingtp3cbx5", "");
            string tp3cbx6 = config.Read("FrmSettingtp3cbx6", "");
            string tp3cbx7 = config.Read("FrmSettingtp3cbx7", "");
            string tp3cbx8 = config.Read("FrmSettingtp3cbx8", "");
            string tp3cbx9 = config.Read("FrmSettingtp3cbx9", "");
            string tp3cbx10 = config.Read("FrmSettingtp3cbx10", "");
            string tp3cbx11 = config.Read("FrmSettingtp3cbx11", "");

            // A single empty key stops creation. The settings dialog opens modally on its third
            // tab, and the user must click Create again afterwards.
            if (tp3cbx1 == "" || tp3cbx2 == "" || tp3cbx3 == "" || tp3cbx4 == "" || tp3cbx5 == "" || tp3cbx6 == "" || tp3cbx7 == "" || tp3cbx8 == "" || tp3cbx9 == "" || tp3cbx10 == "" || tp3cbx11 == "")
            {
                MessageBox.Show(TR.GT("Не выбраны параметры.") + TR.GT(" Выберите параметры в настройках и повторите запуск"));
                f2 = new FrmIOSSetting(_doc);
                f2.tabControl1.SelectTab("tabPage3");
                f2.ShowDialog();
            }
            else
            #endregion
            {


                IList<Element> vsList = new FilteredElementCollector(_doc).OfCategory(BuiltInCategory.OST_Schedules).WhereElementIsNotElementType().ToElements();

                // Every element of the schedules category is cast to ViewSchedule. Title block
                // revision schedules are skipped, and the name comparison is exact and
                // case-sensitive.
                foreach (Element currentVS in vsList)
                {
                    //одинаковое имя - не создавать
                    if (((ViewSchedule)currentVS).IsTitleblockRevisionSchedule == false)
                    {
                        if (tbx1.Text == currentVS.Name)
                        {
                            MessageBox.Show(TR.GT("В проекте уже существует спецификация с именем ") + tbx1.Text + TR.GT("! Задайте другое имя спецификации"));
                            return;
                        }
                    }
                }

                // These three lists run in parallel by index. Example: index 1 is tp3cbx2, shown
                // and 130 wide. Index 6 is tp3cbx4, which gets totals. Index 9 is tp3cbx11, the
                // only hidden field, used just for filtering. tp3cbx10 is not in the list.
                List<string> parameterNames = new List<string>() { tp3cbx1, tp3cbx2, tp3cbx3, tp3cbx7, tp3cbx8, tp3cbx6, tp3cbx4, tp3cbx5, tp3cbx9, tp3cbx11 };
                List<bool> isHidden = new List<bool>() { false, false, false, false, false, false, false, false, false, true };
                List<double> parametersWidth = new List<double>() { 20, 130, 60, 35, 45, 20, 20, 25, 40, 20 };

                string name1 = TR.GT("Спецификация подвесов");

                HT ht = new HT();
                string lan = ht.GetLan();

                // Returning before Commit disposes the started transaction without committing it,
                // so Revit rolls back the schedule created inside it.
                using (Transaction t = new Transaction(_doc))
                {
                    t.Start("MelreRa" + TR.GT(" Создание спецификации подвесов"));
                    //здесь создание спецификации
                    ViewSchedule vs = ViewSchedule.CreateSchedule(_doc, new ElementId(BuiltInCategory.OST_GenericModel));
                    try
                    {
                        // Revit throws ArgumentException for a name it rejects. That case is
                        // caught and shown as an invalid name.
                        vs.Name = tbx1.Text;
                    }
                    catch (Autodesk.Revit.Exceptions.ArgumentException)
                    {
                        MessageBox.Show(TR.GT("Недопустимое имя спецификации ") + tbx1.Text + TR.GT("! Задайте другое имя спецификации"));
                        return;
                    }
                    // Revit's own column headers are turned off because the custom header rows
                    // built below replace them. With IsItemized false, rows with identical values
                    // are combined into one line.
                    vs.Definition.ShowHeaders = false;
                    vs.Definition.IsItemized = false;
                    _doc.Regenerate();
                    TableSectionData sectionHeader = vs.GetTableData().GetSectionData(SectionType.Body);

                    FilteredElementCollector sharedParamColl = new FilteredElementCollector(_doc);
                    IList<Element> paramElems = sharedParamColl.OfClass(typeof(SharedParameterElement)).WhereElementIsNotElementType().ToElements();
                    ParameterElement projectParameter = null;

                    // For each configured name, the code takes the first schedulable field whose
                    // display name matches exactly. If none matches, the user is told and the
                    // whole schedule is rolled back.
                    for (int i = 0; i < parameterNames.Count; i++)
                    {
                        string parameterName = parameterNames[i];
                        double parameterWidth = parametersWidth[i];
                        bool isHiddenField = isHidden[i];

                        bool parameterAdded = false;
                        ScheduleField addedField = null;

                        foreach (SchedulableField schedulableField in vs.Definition.GetSchedulableFields())
                        {
                            if (schedulableField.GetName(_doc) == parameterName)
                            {
                                addedField = vs.Definition.AddField(schedulableField);
                                addedField.IsHidden = isHiddenField;
                                // Widths are listed in millimetres. Dividing by 304.8 gives
                                // Revit's internal feet.
                                addedField.GridColumnWidth = parameterWidth / 304.8;
                                parameterAdded = true;

                                // The hidden tp3cbx11 field still filters the rows: only elements
                                // whose value contains the localized component name are kept.
                                if (parameterName == tp3cbx11)
                                    vs.Definition.AddFilter(new ScheduleFilter(addedField.FieldId, ScheduleFilterType.Contains, SuspensionLangHelp.GetNamePar("Подвес_Компонент", lan)));

                                // Rows are sorted and grouped by the tp3cbx2 field, which is also
                                // the only left-aligned column below.
                                if (parameterName == tp3cbx2)
                                    vs.Definition.AddSortGroupField(new ScheduleSortGroupField(addedField.FieldId));

                                break;
                            }
                        }
                        if (!parameterAdded)
                        {
                            MessageBox.Show(TR.GT("Не получилось добавить при создании спецификации параметр ") + parameterName + TR.GT("! Попробуйте сперва разместить какие-то подвесы в проекте."));
                            return;
                        }
                    }
                    _doc.Regenerate();
                    // Styles only the visible fields: tp3cbx2 is left-aligned and every other
                    // field is centered, all middle-aligned vertically. Totals are switched on
                    // independently of visibility.
                    for (int i = 0; i < vs.Definition.GetFieldCount(); i++)
                    {
                        if (vs.Definition.GetField(i).IsHidden == false)
                        {
                            if (vs.Definition.GetField(i).GetName() == tp3cbx2)
                            {
                                TableCellStyle tableCellStyle = vs.Definition.GetField(i).GetStyle();
                                tableCellStyle.FontHorizontalAlignment = HorizontalAlignmentStyle.Left;
                                tableCellStyle.FontVerticalAlignment = VerticalAlignmentStyle.Middle;
                                vs.Definition.GetField(i).SetStyle(tableCellStyle);
                            }
                            else
                            {
                                TableCellStyle tableCellStyle = vs.Definition.GetField(i).GetStyle();
                                tableCellStyle.FontHorizontalAlignment = HorizontalAlignmentStyle.Center;
                                tableCellStyle.FontVerticalAlignment = VerticalAlignmentStyle.Middle;
                                vs.Definition.GetField(i).SetStyle(tableCellStyle);
                            }
                        }

                        // Totals apply to the field with that parameter id or to the tp3cbx4
                        // field, the quantity column in the title list.
                        if ((vs.Definition.GetField(i).ParameterId).ToString() == "-1152353" || vs.Definition.GetField(i).GetName() == tp3cbx4)
                        {
                            vs.Definition.GetField(i).DisplayType = ScheduleFieldDisplayType.Totals;
                        }
                    }

                    // The header section is rebuilt into row 0 for the title and row 1 for the
                    // column captions. Eight columns are inserted after column 0, which gives the
                    // nine columns the nine titles need when the section starts with one column.
                    sectionHeader = vs.GetTableData().GetSectionData(SectionType.Header);
                    sectionHeader.InsertRow(1);
                    sectionHeader.RemoveRow(0);
                    sectionHeader.InsertRow(1);
                    for (int i = 0; i < 8; i++) //количество добавляемых параметров в спецификацию
                    {
                        sectionHeader.InsertColumn(1);
                    }

                    // Same widths as above without the hidden field's entry, so the header columns
                    // line up with the nine visible body columns.
                    parametersWidth = new List<double> { 20, 130, 60, 35, 45, 20, 20, 25, 40 };
                    List<string> parametersNameTituls = new List<string>() { TR.GT("Поз."), TR.GT("Наименование"), TR.GT("Обозначение"), TR.GT("Код оборудования"), TR.GT("Завод-изготовитель"), TR.GT("Ед.изм."), TR.GT("Кол."), TR.GT("Масса единицы,кг"), TR.GT("Примечание")};
                    SetTwoRow(sectionHeader, parametersWidth, parametersNameTituls);
                    // lastCol 8 merges columns 0 through 8 of row 0, so the title spans all nine
                    // header columns.
                    SetOneRow(sectionHeader, name1, 8);

                    t.Commit();
                    MessageBox.Show(TR.GT("Спецификация подвесов создана!"));
                    // Setting DialogResult closes a form that was shown modally, which in turn
                    // saves the config in FormClosed.
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                    _uidoc.RequestViewChange(vs);
                }
            }
        }

        /// <summary>
        /// Writes the caption row: for each title i it sets column i's width (millimetres divided
        /// by 304.8), the text in row 1 and a shared style. ParametersWight needs at least as many
        /// entries as ParametersNameTituls, or the indexer throws.
        /// </summary>
        private void SetTwoRow(TableSectionData sectionHeader, List<double> ParametersWight, List<string> ParametersNameTituls)
        {
            TableCellStyle tableCellStyle1 = new TableCellStyle();
            TableCellStyleOverrideOptions tableCellStyle1Option1 = new TableCellStyleOverrideOptions();
            tableCellStyle1.TextSize = 11.338725527250737;
            tableCellStyle1.FontName = "GOST Common";
            tableCellStyle1.FontHorizontalAlignment = HorizontalAlignmentStyle.Center;
            tableCellStyle1.FontVerticalAlignment = VerticalAlignmentStyle.Middle;
            // Only the flags set to true here let the style's own values replace the cell's. Font
            // size and both alignments are applied; all four borders keep their existing style.
            tableCellStyle1Option1.FontSize = true;
            tableCellStyle1Option1.HorizontalAlignment = true;
            tableCellStyle1Option1.VerticalAlignment = true;
            tableCellStyle1Option1.BorderBottomLineStyle = false;
            tableCellStyle1Option1.BorderLeftLineStyle = false;
            tableCellStyle1Option1.BorderRightLineStyle = false;
            tableCellStyle1Option1.BorderTopLineStyle = false;

            // Row 1 is 15 mm high, in feet.
            sectionHeader.SetRowHeight(1, 15.0 / 304.8);
            tableCellStyle1.SetCellStyleOverrideOptions(tableCellStyle1Option1);
            for (int i = 0; i < ParametersNameTituls.Count; i++)
            {
                sectionHeader.SetColumnWidth(i, ParametersWight[i] / 304.8);
                sectionHeader.SetCellText(1, i, ParametersNameTituls[i]);
                sectionHeader.SetCellStyle(1, i, tableCellStyle1);
            }
        }
        /// <summary>
        /// Writes the title into cell (0,0), styles it with a larger font, and merges row 0 from
        /// column 0 to lastCol. Unlike the caption row, it overrides the left, right and top
        /// borders and leaves the bottom border alone.
        /// </summary>
        private void SetOneRow(TableSectionData sectionHeader, string name, int lastCol)
        {
            TableCellStyle tableCellStyle1 = new TableCellStyle();
            TableCellStyleOverrideOptions tableCellStyle1Option1 = new TableCellStyleOverrideOptions();
            tableCellStyle1.TextSize = 18.89787587875123;
            tableCellStyle1.FontName = "GOST Common";
            tableCellStyle1.FontHorizontalAlignment = HorizontalAlignmentStyle.Center;
            tableCellStyle1.FontVerticalAlignment = VerticalAlignmentStyle.Middle;
            tableCellStyle1Option1.FontSize = true;
            tableCellStyle1Option1.HorizontalAlignment = true;
            tableCellStyle1Option1.VerticalAlignment = true;
            tableCellStyle1Option1.BorderBottomLineStyle = false;
            tableCellStyle1Option1.BorderLeftLineStyle = true;
            tableCellStyle1Option1.BorderRightLineStyle = true;
            tableCellStyle1Option1.BorderTopLineStyle = true;
            sectionHeader.SetRowHeight(0, 15.0 / 304.8);

            tableCellStyle1.SetCellStyleOverrideOptions(tableCellStyle1Option1);
            sectionHeader.SetCellText(0, 0, name);
            sectionHeader.SetCellStyle(0, 0, tableCellStyle1);
            sectionHeader.MergeCells(new TableMergedCell(0, 0, 0, lastCol));
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the Create button to btnCreateScheduleLintels_Click and
        /// FormClosed to the config save.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbx1 = new System.Windows.Forms.TextBox();
            this.btnCreateScheduleSuspensions = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.tbx1);
            this.groupBox2.Controls.Add(this.btnCreateScheduleSuspensions);
            this.groupBox2.Location = new System.Drawing.Point(9, 14);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox2.Size = new System.Drawing.Size(406, 96);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Спецификации подвесов";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 32);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(214, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Введите имя спецификации подвесов";
            // 
            // tbx1
            // 
            this.tbx1.Location = new System.Drawing.Point(7, 62);
            this.tbx1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbx1.Name = "tbx1";
            this.tbx1.Size = new System.Drawing.Size(276, 23);
            this.tbx1.TabIndex = 1;
            // 
            // btnCreateScheduleSuspensions
            // 
            this.btnCreateScheduleSuspensions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCreateScheduleSuspensions.Location = new System.Drawing.Point(290, 46);
            this.btnCreateScheduleSuspensions.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCreateScheduleSuspensions.Name = "btnCreateScheduleSuspensions";
            this.btnCreateScheduleSuspensions.Size = new System.Drawing.Size(106, 39);
            this.btnCreateScheduleSuspensions.TabIndex = 0;
            this.btnCreateScheduleSuspensions.Text = "Создать";
            this.btnCreateScheduleSuspensions.UseVisualStyleBackColor = true;
            this.btnCreateScheduleSuspensions.Click += new System.EventHandler(this.btnCreateScheduleLintels_Click);
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::MelreRa.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(9, 117);
            this.btnYouTube.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(47, 37);
            this.btnYouTube.TabIndex = 30;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::MelreRa.Properties.Resources._BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(63, 117);
            this.btnGuide.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(37, 37);
            this.btnGuide.TabIndex = 36;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // FrmCreateScheduleSuspension
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(429, 162);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.Name = "FrmCreateScheduleSuspension";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Спецификации на подвесы";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSettingFinishing_FormClosed);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
