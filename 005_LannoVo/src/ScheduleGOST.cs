/*
 * Two Revit external commands gather schedule settings and pass them to
 * HelpScheduleGOST.WorkScheduleGOST for schedule instances placed on sheets. UpgrateScheduleGOST
 * re-runs that call for every non-revision schedule instance in the active view or the whole
 * document, reading the settings from an extensible storage entity of schema "StorageSSI" attached
 * to each instance. ScheduleGOST has the user pick one instance on a sheet and shows
 * FrmScheduleGOST, prefilled from that same entity. It then passes the dialog's choices when the
 * OK button is clicked. Both commands check a license status and save a usage record before doing
 * any work, and they keep the document, UI application and form in fields so the click handlers
 * can reach them.
 */
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LannoVo
{
    /// <summary>
    /// Holds a text string together with an XYZ point; both properties stay settable after
    /// construction.
    /// </summary>
    public class TextInfo
    {
        public string text { get; set; }
        public XYZ point { get; set; }

        /// <summary>
        /// Stores both arguments as given, with no null checks.
        /// </summary>
        public TextInfo(string text, XYZ point)
        {
            this.text = text;
            this.point = point;
        }
    }

    /// <summary>
    /// With Manual transaction mode Revit opens no transaction for the command, so any model change
    /// made during it has to run inside a transaction opened by the called code.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class UpgrateScheduleGOST : IExternalCommand
    {
        /// <summary>
        /// These fields are set in Execute and read later by Ok_Click, which runs while the modal
        /// form is open.
        /// </summary>
        UIDocument uidoc;
        Document doc;
        FrmUpgrateScheduleGOST f1;
        UIApplication uiapp;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;

            string PluginName = "LannoVo";
            // The check passes only for statuses 1, -1, 2 and 3; for example -1 gives Math.Abs of
            // 1 and passes, while 0 or 4 shows the activation dialog and cancels the command.
            int statusLic = Torrefen.LicWorker.IsLicValid(PluginName);
            if (Math.Abs(statusLic) != 1 && statusLic != 2 && statusLic != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN(PluginName);
                f.ShowDialog();
                f.Dispose();
                return Result.Cancelled;
            }
            else
            {
                // A usage record with today's date and a count of 1 is saved on every licensed
                // run, before the form is shown.
                ElriBex.StatPlugin data = new ElriBex.StatPlugin();
                data.dat = DateTime.Now.Date;
                data.cnt = 1;
                data.pluginname = "1.Общие: Спецификация по ГОСТ";
                ElriBex.DBStat.SaveStatPlugin(data);
            }
            // The click handler must be attached before ShowDialog, because ShowDialog blocks
            // until the form closes.
            f1 = new FrmUpgrateScheduleGOST(doc);
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();
            return Result.Succeeded;
        }



        /// <summary>
        /// Chooses the scope from the radio buttons; if neither is checked, coll stays null and
        /// nothing is processed.
        /// </summary>
        private void Ok_Click(Object sender, EventArgs e)
        {
            IList<Element> coll = null;

            if (f1.radioButton1.Checked)
            {
                // Passing the active view's Id limits the collector to elements in that view, such
                // as the schedule instances on the open sheet.
                coll = new FilteredElementCollector(doc, doc.ActiveView.Id).OfCategory(BuiltInCategory.OST_ScheduleGraphics).ToElements();
            }
            if (f1.radioButton2.Checked)
            {
                coll = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_ScheduleGraphics).ToElements();
            }


            if (coll != null)
            {
                foreach (Element el in coll)
                {
                    Category c = el.Category;
                    if (c != null)
                    {
                        if (el.Category.Id == new ElementId(BuiltInCategory.OST_ScheduleGraphics))
                        {
                            if (el is ScheduleSheetInstance)
                            {
                                ScheduleSheetInstance ssi = el as ScheduleSheetInstance;
                                // Revision schedules that belong to title blocks are skipped and
                                // never processed.
                                if (!ssi.IsTitleblockRevisionSchedule)
                                {
                                    IList<Guid> schemaGuids = ssi.GetEntitySchemaGuids();
                                    Schema schema = null;
                                    if (schemaGuids.Count != 0)
                                    {
                                        // Every schema attached to the instance is looked up, but
                                        // only the one named "StorageSSI" leads to processing.
                                        for (int i = 0; i < schemaGuids.Count; i++)
                                        {
                                            schema = Schema.Lookup(schemaGuids[i]);
                                            if (schema.SchemaName == "StorageSSI")
                                            {
                                                Entity entity = el.GetEntity(schema);

                                                Field field = schema.GetField("StoryParameters");
                                                // The stored parameter list is separated by
                                                // semicolons, and empty pieces are dropped, so
                                                // "A;;B;" becomes the list [A, B].
                                                string param = entity.Get<string>(field);
                                                string[] prmList = param.Split(';');
                                                List<string> paramsList = new List<string>();
                                                foreach (string prm in prmList)
                                                {
                                                    if (!string.IsNullOrEmpty(prm)) paramsList.Add(prm);
                                                }

                                                Field fieldGroups = schema.GetField("StoryGroups");
                                                string entityGroups = entity.Get<string>(fieldGroups);
                                                bool chbGroups = false;
                                                // Flags are stored as the string "Да"; any other
                                                // value, null included, leaves the option false.
                                                if (entityGroups == "Да")
                                                {
                                                    chbGroups = true;
                                                }

                                                Field fieldZero = schema.GetField("StoryZeroValues");
                                                string entityZero = entity.Get<string>(fieldZero);
                                                bool chbZero = false;
                                                if (entityZero == "Да")
                                                {
                                                    chbZero = true;
                                                }

                                                Field fieldReplace = schema.GetField("StoryReplaceValue");
                                                string entityReplace = entity.Get<string>(fieldReplace);
                                                // The replacement value is passed on exactly as
                                                // stored, even when the zero-value option is off.
                                                string valueReplace = entityReplace;

                                                bool chbMerge = false;
                                                // If reading this field fails for any reason,
                                                // chbMerge stays false and the instance is still
                                                // processed, just without merging.
                                                try
                                                {
                                                    Field fieldMerge = schema.GetField("StoryMergeUnique");
                                                    string entityMerge = entity.Get<string>(fieldMerge);
                                                    if (entityMerge == "Да") chbMerge = true;
                                                }
                                                catch { }

                                                // Called once for each matching instance, with that
                                                // instance's own stored settings, so instances in
                                                // one run may be processed differently.
                                                HelpScheduleGOST.WorkScheduleGOST(doc, ssi, valueReplace, paramsList, chbGroups, chbZero, chbMerge, uiapp);
                                                
                                            }
                                         }
                                    }
                                }
                            }
                        }
                    }
                }

            }
        }
    }




    /// <summary>
    /// Dialog that lists a schedule's visible fields with a check column, plus option checkboxes
    /// and a replacement text; its controls are public so ScheduleGOST.Ok_Click can read them after
    /// a click.
    /// </summary>
    public class FrmScheduleGOST : BimForm
    {
        Document _doc;
        #region component
        public System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.DataGridView dgv1;
        public System.Windows.Forms.CheckBox chbxGroup;
        public System.Windows.Forms.CheckBox chbxZeroValue;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbxReplaceValue;
        private System.Windows.Forms.Button btnYouTube;
        private System.Windows.Forms.Button btnGuide;
        public System.Windows.Forms.CheckBox chbxMergeUniqueValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameParameter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checkRows;

        /// <summary>
        /// This name is the key for the video link, the video button hover and the instruction
        /// lookup.
        /// </summary>
        private string namePlug = "Спецификации по ГОСТ";
        #endregion
        /// <summary>
        /// Wires the help buttons, fills the grid from the schedule definition and then applies the
        /// settings stored on ssi, in that order, so stored names can be matched against rows that
        /// already exist.
        /// </summary>
        public FrmScheduleGOST(ViewSchedule vs, Document doc, ScheduleSheetInstance ssi)
        {
            _designerSize = new System.Drawing.Size(322, 357);
            // Обязательно для конструктора
            InitializeComponent();

            this.KeyDown += new System.Windows.Forms.KeyEventHandler((object sender, System.Windows.Forms.KeyEventArgs e) => HelpForms.Form1_KeyDown(e, this));
            btnYouTube.Click += new System.EventHandler((object sender, System.EventArgs e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1)));
            btnYouTube.MouseEnter += new System.EventHandler((object sender, System.EventArgs e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube));
            btnYouTube.MouseLeave += new System.EventHandler(HelpForms.btnYouTube_MouseLeave);
            // The designer image is replaced here with the grey resource.
            btnYouTube.Image = new System.Drawing.Bitmap(LannoVo.Properties.Resources.YouTube_Серый);
            // положение формы
            Location = HelpForms.Position();
            btnGuide.MouseEnter += new System.EventHandler(HelpForms.btnGuide_MouseEnter);
            btnGuide.MouseLeave += new System.EventHandler(HelpForms.btnGuide_MouseLeave);
            btnGuide.Image = new System.Drawing.Bitmap(LannoVo.Properties.Resources.BS_info_grey_24);
            btnGuide.Click += new System.EventHandler((object sender, System.EventArgs e) => HelpForms.OpenInstruction(namePlug));
            TR.TranslateForm(this);

            _doc = doc;

            GARDELIX.Config config = new GARDELIX.Config("");

            // countParameters is the row index, kept apart from i because hidden fields get no
            // row; if field 0 is visible, field 1 hidden and field 2 visible, rows 0 and 1 hold
            // the names of fields 0 and 2.
            int countParameters = 0;
            for (int i = 0; i < vs.Definition.GetFieldCount(); i++)
            {
                ScheduleField f = vs.Definition.GetField(i);
                if (!f.IsHidden)
                {
                    dgv1.Rows.Add();
                    dgv1.Rows[countParameters].Cells[0].Value = f.GetName();
                    countParameters++;
                }
            }

            // Reads the same "StorageSSI" entity that UpgrateScheduleGOST uses, so the dialog
            // opens with the settings last stored on this instance.
            IList<Guid> schemaGuids = ssi.GetEntitySchemaGuids();
            Schema schema = null;
            if (schemaGuids.Count != 0)
            {
                for (int i = 0; i < schemaGuids.Count; i++)
                {
                    schema = Schema.Lookup(schemaGuids[i]);
                    if (schema.SchemaName == "StorageSSI")
                    {
                        Entity entity = ssi.GetEntity(schema);

                        Field field = schema.GetField("StoryParameters");
                        string param = entity.Get<string>(field);
                        string[] prmList = param.Split(';');
                        // Each stored name checks every row with an equal name; stored names that
                        // match no visible field are ignored.
                        foreach (string prm in prmList)
                        {
                            for (int k = 0; k < dgv1.Rows.Count; k++)
                            {
                                string cell = dgv1.Rows[k].Cells[0].Value.ToString();
                                if (cell == prm)
                                {
                                    dgv1.Rows[k].Cells[1].Value = true;
                                }
                            }
                        }

                        Field fieldGroups = schema.GetField("StoryGroups");
                        string entityGroups = entity.Get<string>(fieldGroups);
                        // Checkboxes are only ever set to true here, so a missing or different
                        // stored value keeps the designer default of unchecked.
                        if (entityGroups == "Да")
                        {
                            chbxGroup.Checked = true;
                        }

                        Field fieldMergeUnique = schema.GetField("StoryMergeUnique");
                        string entityMergeUnique = entity.Get<string>(fieldMergeUnique);
                        if (entityMergeUnique == "Да")
                        {
                            chbxMergeUniqueValue.Checked = true;
                        }

                        Field fieldZero = schema.GetField("StoryZeroValues");
                        string entityZero = entity.Get<string>(fieldZero);
                        // Setting Checked raises CheckedChanged, which enables the replacement
                        // text box and its label.
                        if (entityZero == "Да")
                        {
                            chbxZeroValue.Checked = true;
                        }

                        Field fieldReplace = schema.GetField("StoryReplaceValue");
                        string entityReplace = entity.Get<string>(fieldReplace);
                        // The text is filled in even when the box stays disabled.
                        tbxReplaceValue.Text = entityReplace;
                    }
                }
            }
        }

        /// <summary>
        /// On close the current X and Y of Location are written to the config.
        /// </summary>
        private void FrmExportImportExcel_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
        }


        /// <summary>
        /// The replacement text box and its label are usable only while the zero-value option is
        /// checked; the designer starts both disabled.
        /// </summary>
        private void chbxZeroValue_CheckedChanged(object sender, EventArgs e)
        {
            if (chbxZeroValue.Checked)
            {
                tbxReplaceValue.Enabled = true;
                label1.Enabled = true;
            }
            else
            {
                tbxReplaceValue.Enabled = false;
                label1.Enabled = false;
            }
        }



        #region InitializeComponent
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on explicit disposal, not from the finalizer path.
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
            this.btnOk = new System.Windows.Forms.Button();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.chbxGroup = new System.Windows.Forms.CheckBox();
            this.chbxZeroValue = new System.Windows.Forms.CheckBox();
            this.tbxReplaceValue = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.chbxMergeUniqueValue = new System.Windows.Forms.CheckBox();
            this.nameParameter = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checkRows = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(220, 315);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameParameter,
            this.checkRows});
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv1.Location = new System.Drawing.Point(3, 12);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Size = new System.Drawing.Size(307, 204);
            this.dgv1.TabIndex = 4;
            // 
            // nameParameter
            // 
            this.nameParameter.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameParameter.HeaderText = "Имя параметра";
            this.nameParameter.Name = "nameParameter";
            // 
            // checkRows
            // 
            this.checkRows.HeaderText = "Обработать";
            this.checkRows.Name = "checkRows";
            this.checkRows.Width = 80;
            // 
            // chbxGroup
            // 
            this.chbxGroup.AutoSize = true;
            this.chbxGroup.Location = new System.Drawing.Point(3, 250);
            this.chbxGroup.Name = "chbxGroup";
            this.chbxGroup.Size = new System.Drawing.Size(208, 19);
            this.chbxGroup.TabIndex = 5;
            this.chbxGroup.Text = "Строка группировки посередине";
            this.chbxGroup.UseVisualStyleBackColor = true;
            // 
            // chbxZeroValue
            // 
            this.chbxZeroValue.AutoSize = true;
            this.chbxZeroValue.Location = new System.Drawing.Point(3, 273);
            this.chbxZeroValue.Name = "chbxZeroValue";
            this.chbxZeroValue.Size = new System.Drawing.Size(176, 19);
            this.chbxZeroValue.TabIndex = 5;
            this.chbxZeroValue.Text = "Закрыть нулевые значения";
            this.chbxZeroValue.UseVisualStyleBackColor = true;
            this.chbxZeroValue.CheckedChanged += new System.EventHandler(this.chbxZeroValue_CheckedChanged);
            // 
            // tbxReplaceValue
            // 
            this.tbxReplaceValue.Enabled = false;
            this.tbxReplaceValue.Location = new System.Drawing.Point(3, 315);
            this.tbxReplaceValue.Name = "tbxReplaceValue";
            this.tbxReplaceValue.Size = new System.Drawing.Size(90, 23);
            this.tbxReplaceValue.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Enabled = false;
            this.label1.Location = new System.Drawing.Point(4, 296);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 15);
            this.label1.TabIndex = 7;
            this.label1.Text = "Заменить  на";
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
            this.btnYouTube.Image = global::LannoVo.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(270, 222);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 19;
            this.btnYouTube.UseVisualStyleBackColor = false;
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
            this.btnGuide.Image = global::LannoVo.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(275, 260);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 27;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // chbxMergeUniqueValue
            // 
            this.chbxMergeUniqueValue.AutoSize = true;
            this.chbxMergeUniqueValue.Location = new System.Drawing.Point(3, 227);
            this.chbxMergeUniqueValue.Name = "chbxMergeUniqueValue";
            this.chbxMergeUniqueValue.Size = new System.Drawing.Size(216, 19);
            this.chbxMergeUniqueValue.TabIndex = 28;
            this.chbxMergeUniqueValue.Text = "Объединять одинаковые значения";
            this.chbxMergeUniqueValue.UseVisualStyleBackColor = true;
            // 
            // FrmScheduleGOST
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(322, 357);
            this.Controls.Add(this.chbxMergeUniqueValue);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxReplaceValue);
            this.Controls.Add(this.chbxZeroValue);
            this.Controls.Add(this.chbxGroup);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmScheduleGOST";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Объединение строк в спецификации";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmExportImportExcel_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion

    }


    /// <summary>
    /// Lets the user pick one schedule on the active sheet, edit its options in FrmScheduleGOST and
    /// process it with the chosen values.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class ScheduleGOST : IExternalCommand
    {
        UIDocument uidoc;
        /// <summary>
        /// Stays null unless the pick yields a non-revision schedule instance, and Execute stops
        /// when it is still null.
        /// </summary>
        ScheduleSheetInstance ssi;
        FrmScheduleGOST f1;
        Document doc;
        UIApplication uiapp;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;

            string PluginName = "LannoVo";
            int statusLic = Torrefen.LicWorker.IsLicValid(PluginName);
            if (Math.Abs(statusLic) != 1 && statusLic != 2 && statusLic != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN(PluginName);
                f.ShowDialog();
                f.Dispose();
                return Result.Cancelled;
            }
            else
            {
                ElriBex.StatPlugin data = new ElriBex.StatPlugin();
                data.dat = DateTime.Now.Date;
                data.cnt = 1;
                data.pluginname = "1.Общие: Спецификация по ГОСТ";
                ElriBex.DBStat.SaveStatPlugin(data);
            }
            // Schedule instances can only be picked on a sheet, so any other view type ends the
            // command with a message and a Succeeded result.
            if (doc.ActiveView.ViewType != ViewType.DrawingSheet)
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Плагин работает только на листах!"));
                return Autodesk.Revit.UI.Result.Succeeded;
            }

            Element elem;
            // PickObject throws when the user cancels the pick, and the catch turns any failure
            // into the same message.
            try
            {
                elem = doc.GetElement(uidoc.Selection.PickObject(ObjectType.Element, TR.GT("Выберите спецификацию на листе")));
            }
            catch 
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Не выбрана спецификация"), TR.GT("Сообщение"));
                return Autodesk.Revit.UI.Result.Succeeded; 
            }

            // A pick that is not a schedule instance, or that is a title block revision schedule,
            // leaves ssi null.
            if (elem is ScheduleSheetInstance)
            {
                ScheduleSheetInstance ssChek = elem as ScheduleSheetInstance;
                Category c = elem.Category;
                if (c != null)
                {
                    if (!ssChek.IsTitleblockRevisionSchedule) ssi = ssChek;
                }
            }
            if (ssi == null)
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Не выбрана спецификация"), TR.GT("Сообщение"));
                return Autodesk.Revit.UI.Result.Succeeded;
            }
            // The form reads its field list from this ViewSchedule definition, while the stored
            // settings come from the sheet instance ssi.
            ViewSchedule vs = doc.GetElement(ssi.ScheduleId) as ViewSchedule;

            f1 = new FrmScheduleGOST(vs, doc, ssi);
            // btnOk has DialogResult OK, so one click both closes the dialog and runs Ok_Click,
            // which reads the controls of f1 before ShowDialog returns.
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();
            return Result.Succeeded;
        }

        /// <summary>
        /// Collects the names of the checked rows and passes them, together with the option states,
        /// to WorkScheduleGOST.
        /// </summary>
        private void Ok_Click(Object sender, EventArgs e)
        {
            List<string> listPrm = new List<string>();

            for (int i = 0; i < f1.dgv1.Rows.Count; i++)
            {
                object val = f1.dgv1.Rows[i].Cells[1].Value;
                // An untouched check cell has a null Value and a ticked one holds true, whose
                // ToString is "True", so only ticked rows are added.
                if (val != null && val.ToString() == "True")
                {
                    listPrm.Add(f1.dgv1.Rows[i].Cells[0].Value.ToString());
                }
            }


            // The replacement text is passed even when the zero-value option is off and the text
            // box is disabled.
            HelpScheduleGOST.WorkScheduleGOST(doc, ssi, f1.tbxReplaceValue.Text, listPrm, f1.chbxGroup.Checked, f1.chbxZeroValue.Checked, f1.chbxMergeUniqueValue.Checked, uiapp);
        }
    }
}
