/*
 * Holds a small dialog that lets the user pick a title-block text parameter and a sheet parameter,
 * and a Revit command that writes a numbered text value into a chosen parameter across schedule
 * rows. The command checks a licence result and records a usage entry. It then collects the text
 * parameter names from the active schedule, or from the schedules placed on the active sheet, and
 * shows FillScheduleFieldFrm. Clicking that form's OK button runs Ok_Click, which fills the rows
 * through SetValueToSchedules inside one transaction. Execute must run first, because it sets the
 * uidoc, doc, f1 and scheduleElem fields that the click handler reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using LannoVo.Properties;
using static System.Collections.Specialized.BitVector32;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB.Mechanical;
using ElriBex;
using GARDELIX;

using System.CodeDom.Compiler;


namespace LannoVo
{
    /// <summary>
    /// Dialog whose cmb1 lists the caller's names and whose cmb2 lists text parameters of title
    /// blocks; the last chosen texts are kept in Config between openings.
    /// </summary>
    public class ShtampSizeFrm : BimForm
    {
        private System.Windows.Forms.Label lbl1;
        public System.Windows.Forms.ComboBox cmb1;
        private System.Windows.Forms.Label lbl2;
        public System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.ComboBox cmb2;
        private System.Windows.Forms.Button btnYouTube;
        private System.Windows.Forms.Button btnGuide;
        /// <summary>
        /// Key passed to HelpForms and HelpYouTubeVideos to pick the video link and the instruction
        /// for this dialog.
        /// </summary>
        private string namePlug = "Формат листа";
        private System.ComponentModel.IContainer components = null;

        public ShtampSizeFrm(List<string> ParSh, Document _doc)
        {
            // Matches the 284x211 ClientSize that InitializeComponent sets.
            _designerSize = new System.Drawing.Size(284, 211);
            InitializeComponent();
            this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            this.btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            this.btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            this.btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            this.btnYouTube.Image = new Bitmap(Resources.YouTube_Серый);
            this.Location = HelpForms.Position();
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image = new Bitmap(Resources.BS_info_grey_24);
            this.btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);

            // Runs after InitializeComponent, because the controls it translates must already
            // exist.
            TR.TranslateForm(this);

            Document doc = _doc;
            Config config = new Config("");
            // List.Sort reorders the caller's list in place, not a copy.
            ParSh.Sort();
            cmb1.Items.AddRange(ParSh.ToArray());
            // Saved texts are applied before cmb2 is filled; the checks below blank them if they
            // no longer match.
            string s1 = config.Read("ShtampSizeFrmcmb1", "");
            cmb1.Text = s1;
            string s2 = config.Read("ShtampSizeFrmcmb2", "");
            cmb2.Text = s2;

            var categories = new List<BuiltInCategory> { BuiltInCategory.OST_TitleBlocks };
            var StoragyTypes = new List<StorageType> { StorageType.String };
            List<string> shtampStringParNames = GetAnything.GetUniqParametersSelectCategories(doc, categories, StoragyTypes, true, false);

            cmb2.Items.AddRange(shtampStringParNames.ToArray());

            // For example, if a saved name no longer appears among the title-block text
            // parameters, cmb2 starts empty instead of showing a stale entry.
            if (!shtampStringParNames.Contains(cmb2.Text))
                cmb2.Text = "";
            if (!ParSh.Contains(cmb1.Text))
                cmb1.Text = "";
        }



        /// <summary>
        /// Saves the window position and both combo texts, empty ones included, so the constructor
        /// can restore them next time.
        /// </summary>
        private void ShtampSizeFrm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {

            Config config = new Config("");
            config.Write("X", this.Location.X.ToString());
            config.Write("Y", this.Location.Y.ToString());
            config.Write("ShtampSizeFrmcmb2", cmb2.Text);
            config.Write("ShtampSizeFrmcmb1", cmb1.Text);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOk has DialogResult.OK, so clicking it also closes the modal dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl1 = new System.Windows.Forms.Label();
            this.cmb1 = new System.Windows.Forms.ComboBox();
            this.lbl2 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.cmb2 = new System.Windows.Forms.ComboBox();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(9, 94);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(211, 15);
            this.lbl1.TabIndex = 0;
            this.lbl1.Text = "Выберите текстовый параметр листа";
            // 
            // cmb1
            // 
            this.cmb1.FormattingEnabled = true;
            this.cmb1.Location = new System.Drawing.Point(12, 121);
            this.cmb1.Name = "cmb1";
            this.cmb1.Size = new System.Drawing.Size(260, 23);
            this.cmb1.TabIndex = 2;
            // 
            // lbl2
            // 
            this.lbl2.AutoSize = true;
            this.lbl2.Location = new System.Drawing.Point(9, 19);
            this.lbl2.MaximumSize = new System.Drawing.Size(260, 0);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(223, 30);
            this.lbl2.TabIndex = 4;
            this.lbl2.Text = "Выберите имя параметра из основной надписи";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(182, 169);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // cmb2
            // 
            this.cmb2.FormattingEnabled = true;
            this.cmb2.Location = new System.Drawing.Point(12, 57);
            this.cmb2.Name = "cmb2";
            this.cmb2.Size = new System.Drawing.Size(260, 23);
            this.cmb2.TabIndex = 2;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnYouTube.BackColor = System.Drawing.SystemColors.Control;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(12, 170);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 18;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGuide.BackColor = System.Drawing.SystemColors.Control;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(58, 170);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 27;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // ShtampSizeFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(284, 211);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.cmb2);
            this.Controls.Add(this.cmb1);
            this.Controls.Add(this.lbl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "ShtampSizeFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Размер форматки";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShtampSizeFrm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
    /// <summary>
    /// Manual mode means no transaction is opened for the command; Ok_Click starts and commits its
    /// own.
    /// </summary>
    [Transaction(TransactionMode.Manual)]

    public class FillScheduleField : IExternalCommand
    {
        UIDocument uidoc;
        Autodesk.Revit.DB.Document doc;
        /// <summary>
        /// Kept on the instance so that Ok_Click can read the user's inputs after the dialog is
        /// shown.
        /// </summary>
        FillScheduleFieldFrm f1;


        public Result Execute(ExternalCommandData commandData,
    ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;
            string plName = "LannoVo";
            int isValid = Torrefen.LicWorker.IsLicValid(plName);
            // Execution goes on only when the result is 1, -1, 2 or 3; any other value shows the
            // activation dialog and returns Failed.
            if (Math.Abs(isValid) != 1 && isValid != 2 && isValid != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN(plName);
                f.ShowDialog();
                f.Dispose();
                return Result.Failed;
            }
            #region Статистика
            // One usage record stamped with today's date and a count of 1.
            StatPlugin pl = new StatPlugin();
            pl.dat = DateTime.Now.Date;
            pl.cnt = 1;
            pl.pluginname = "1.Общие: Заполнение параметра в спецификации";

            DBStat.SaveStatPlugin(pl);
            #endregion
            var av = doc.ActiveView;

            // Views other than schedules and sheets get a message; the command returns Succeeded,
            // so Revit reports no error.
            if (av.ViewType != ViewType.Schedule && av.ViewType != ViewType.DrawingSheet)
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Перейдите на вид спецификации или листа"));
                return Result.Succeeded;
            }
            var shtampStringParNames = new List<string>();

            if (av.ViewType == ViewType.Schedule)
                ScheduleElements.GetUniqueParametersFromSchedule(ref shtampStringParNames, av, doc, new List<StorageType> { StorageType.String });


            if (av.ViewType == ViewType.DrawingSheet)
            {
                Selection sel = uidoc.Selection;

                ICollection<ElementId> selectedIds = sel.GetElementIds();
                // Stored on the instance because Ok_Click numbers these same schedules in sheet
                // mode.
                scheduleElem = new List<Element>();
                // With nothing selected, every schedule instance on the sheet is taken, except
                // revision schedules that sit inside title blocks.
                if (selectedIds.Count == 0)
                    scheduleElem = new FilteredElementCollector(doc, doc.ActiveView.Id).WhereElementIsNotElementType().ToElements().ToList().Where(x => x.Category != null && x.Category.Name != null && x.Category.Id == Category.GetCategory(doc, BuiltInCategory.OST_ScheduleGraphics).Id && x is ScheduleSheetInstance && !((ScheduleSheetInstance)x).IsTitleblockRevisionSchedule).Select(x => x).ToList();
                else
                    scheduleElem = selectedIds.Where(x => doc.GetElement(x).Category != null && doc.GetElement(x).Category.Name != null && doc.GetElement(x).Category.Id == Category.GetCategory(doc, BuiltInCategory.OST_ScheduleGraphics).Id && doc.GetElement(x) as ScheduleSheetInstance != null && !((ScheduleSheetInstance)doc.GetElement(x)).IsTitleblockRevisionSchedule).Select(x => doc.GetElement(x)).ToList();

                foreach (var el in scheduleElem)
                {
                    if (el is ScheduleSheetInstance)
                    {
                        ScheduleSheetInstance instance = el as ScheduleSheetInstance;
                        View v = doc.GetElement(instance.ScheduleId) as View;
                        // The ref list gathers names from all placed schedules into one combined
                        // list.
                        ScheduleElements.GetUniqueParametersFromSchedule(ref shtampStringParNames, v, doc, new List<StorageType> { StorageType.String });
                    }
                }


            }

            this.f1 = new FillScheduleFieldFrm(shtampStringParNames, doc, uidoc);
            this.f1.btnOk.Click += new System.EventHandler(this.Ok_Click);
            // ShowDialog blocks until the form closes; the OK handler runs and commits before
            // Execute returns Succeeded.
            this.f1.ShowDialog();


            return Result.Succeeded;
        }
        private void Ok_Click(object sender, EventArgs e)
        {
            // A single transaction covers the parameter deletion and every write; it is also
            // passed on to GetElementsFromSchedule.
            using (Transaction tx = new Transaction(doc))
            {
                tx.Start("LannoVo" + TR.GT(" Заполнение параметра в спеке"));
                DeleteParameters();

                string suffix = this.f1.txt2.Text;
                string prefix = this.f1.txt3.Text;
                int One = 0;
                // For example, txt1 "5" gives One=5 and hasStartNumber true, while an empty or
                // non-numeric txt1 gives false, and rows get prefix+suffix with no number.
                hasStartNumber = int.TryParse(this.f1.txt1.Text, out One);

                View AV = doc.ActiveView;
                if (AV.ViewType == ViewType.Schedule)
                    SetValueToSchedules(AV, One, prefix, suffix, tx);
                if (AV.ViewType == ViewType.DrawingSheet)
                {
                    List<ScheduleSheetInsInfo> sa = new List<ScheduleSheetInsInfo>();
                    foreach (var el in scheduleElem)
                    {


                        ViewSchedule v = (ViewSchedule)doc.GetElement(((ScheduleSheetInstance)el).ScheduleId);
                        // The top edge (Max.Y) of each instance's box on the sheet becomes the
                        // sort key z.
                        sa.Add(new ScheduleSheetInsInfo((ScheduleSheetInstance)el, ((ScheduleSheetInstance)el).get_BoundingBox(doc.ActiveView).Max.Y, 0, v));
                    }
                    // Sorting by descending Y numbers the upper schedules first, for example Y 0.8
                    // before Y 0.3.
                    sa = sa.OrderByDescending(x => x.z).ToList();
                    var orderedVS = sa.Select(x => x.vs).ToList();
                    foreach (var ordvs in orderedVS)
                    {
                        // Numbering continues across schedules: three rows starting at 1 return 4,
                        // so the next schedule starts at 4.
                        One = SetValueToSchedules(ordvs, One, prefix, suffix, tx);
                        // When chbx1 is checked, the number is re-read from txt1 after each
                        // schedule, so every schedule starts from the same value.
                        if (f1.chbx1.Checked)
                        {
                            int One1;
                            hasStartNumber = int.TryParse(this.f1.txt1.Text, out One1);
                            One = One1;
                        }

                    }



                }

                tx.Commit();
            }
        }
        List<Element> scheduleElem;
        bool hasStartNumber = false;

        //<summary>
        //Функция должна возвращать версию нумерации, которую необходимо продолжить для 
        //следующей спецификации
        //</summary>
        private int SetValueToSchedules(View AV, int One, string prefix, string suffix, Transaction tx)
        {
            // Each inner list is one schedule row, and every element in it receives the same
            // value.
            var elements = ScheduleElements.GetElementsFromSchedule(doc, AV, tx);

            var ExceptionElement = new List<string>();
            var SelectParameterName = this.f1.cmb1.Text;
            // The filter applies only when the checkbox is both checked and visible; a row is kept
            // when its first element is selected, and empty rows are dropped.
            if (this.f1.chbxOnlySelectedRows.Checked && this.f1.chbxOnlySelectedRows.Visible)
            {
                var NewList = new List<List<Element>>();
                var SelectionIds = (uidoc.Selection.GetElementIds()).Cast<ElementId>().ToList();
                foreach (var el in elements)
                {
                    if (el.Count > 0)
                    {
                        if (SelectionIds.Contains(el[0].Id))
                            NewList.Add(el);

                    }
                }
                elements = NewList;
            }

            foreach (var el in elements)
            {
                string value = "";
                // For example, prefix "A-", One 7 and suffix "-b" give "A-7-b".
                if (hasStartNumber)
                    value = prefix + One + suffix;
                else value = prefix + suffix;

                // Clearing overrides the text, but One still advances per row, so the returned
                // number stays consistent.
                if (this.f1.chbxClearValue.Checked)
                    value = "";


                foreach (var element in el)
                {
                    Parameter p = HelpContexSelect.GetParameter(element, SelectParameterName, doc);
                    try
                    {
                        p.Set(value);
                    }
                    catch
                    {
                        // The warning appears only once per element Name, so a schedule full of
                        // the same family shows one message.
                        if (!ExceptionElement.Contains(element.Name))
                        {
                            System.Windows.Forms.MessageBox.Show(TR.GT("У семейства ") + element.Name + TR.GT(" нет параметра ") + SelectParameterName);
                            ExceptionElement.Add(element.Name);
                        }
                    }
                }
                // The count rises once per row, not once per element.
                One++;
            }
            return One;
        }

        /// <summary>
        /// Deletes the shared parameters whose definition name exactly equals "#Id" or
        /// "#Спец.Число"; nothing is deleted when neither exists.
        /// </summary>
        private void DeleteParameters()
        {
            IList<Element> sharedParameterElements = new FilteredElementCollector(doc)
.OfClass(typeof(SharedParameterElement))
.WhereElementIsNotElementType()
.ToElements();
            var sp = (sharedParameterElements.Where(x => ((ParameterElement)x).GetDefinition().Name == "#Id" || ((ParameterElement)x).GetDefinition().Name == "#Спец.Число").Select(x => x.Id)).ToList();
            if (sp.Count > 0)
                doc.Delete(sp);
        }
    }
}
