/*
 * Sums the value of one numeric parameter across the elements selected in Revit and shows the
 * total in a small dialog. SummaParameter.Execute checks the licence, records a usage statistic
 * and reads the selection. It then builds the list of double-valued parameter names that every
 * selected element has. That list and the elements go to FrmSummaParameter, which offers the names
 * in its combo box. Choosing a name converts each element's value to display units, rounds it and
 * adds it into the text box, and closing the form writes its position to a config file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Torrefen;

namespace LannoVo {
    public class FrmSummaParameter : BimForm {
        private Label label1;
        public System.Windows.Forms.TextBox tbx1;
        private Label label2;
        public System.Windows.Forms.ComboBox cmb1;
        public Button btnOk;
        private Button btnYouTube;
        private Button btnGuide;
        /// <summary>
        /// The constructor replaces this with the caller's list, the same list the command built
        /// from the selection.
        /// </summary>
        private List<Element> Elem = new List<Element>();

        private string namePlug = "Сумма параметра";
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The help buttons get their click and hover handlers with namePlug as the lookup key, and
        /// the combo box receives the shared parameter names after translation of the form.
        /// </summary>
        public FrmSummaParameter(System.Collections.Generic.List<string> TotalParameters, List<Element> ElemSel) {
            _designerSize = new Size(284, 161);
            InitializeComponent();
            KeyDown += (sender, e)=> HelpForms.Form1_KeyDown(e, this);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            Location = HelpForms.Position();
            btnYouTube.Image = new Bitmap(LannoVo.Properties.Resources.YouTube_Серый);
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image = new Bitmap(LannoVo.Properties.Resources.BS_info_grey_24);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            TR.TranslateForm(this);
            cmb1.Items.AddRange(TotalParameters.ToArray());
            Elem = ElemSel;
        }
        /// <summary>
        /// Writes the form's screen coordinates as X and Y through GARDELIX.Config each time the
        /// form closes, however it is closed.
        /// </summary>
        private void FrmSummaParameter_FormClosing(object sender, FormClosingEventArgs e) {
            GARDELIX.Config conf = new GARDELIX.Config("");
            conf.Write("X", this.Location.X.ToString());
            conf.Write("Y", this.Location.Y.ToString());
        }
        private void cmb1_SelectedIndexChanged(object sender, EventArgs e) {
            string _nameParam = cmb1.Text;
            double paramSum = 0;
            foreach(var item in Elem) {
                // Takes the first parameter with this name on each element; the combo box only
                // offers names counted on every selected element.
                Parameter param = item.GetParameters(_nameParam)[0];
                ForgeTypeId forgeTypeId = param.GetUnitTypeId();
                // AsDouble returns the value in Revit's internal units, so it is converted to the
                // parameter's own unit first; each value is rounded to two decimals before adding,
                // e.g. 1.234 and 2.346 give 1.23 + 2.35 = 3.58.
                double abc = UnitUtils.ConvertFromInternalUnits(param.AsDouble(), forgeTypeId);
                paramSum = paramSum + Math.Round(abc, 2);
            }
            tbx1.Text = Convert.ToString(paramSum);
        }
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.cmb1 = new System.Windows.Forms.ComboBox();
            this.tbx1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Параметр";
            // 
            // cmb1
            // 
            this.cmb1.FormattingEnabled = true;
            this.cmb1.Location = new System.Drawing.Point(76, 26);
            this.cmb1.Name = "cmb1";
            this.cmb1.Size = new System.Drawing.Size(196, 23);
            this.cmb1.TabIndex = 2;
            this.cmb1.SelectedIndexChanged += new System.EventHandler(this.cmb1_SelectedIndexChanged);
            // 
            // tbx1
            // 
            this.tbx1.AcceptsReturn = true;
            this.tbx1.AcceptsTab = true;
            this.tbx1.AllowDrop = true;
            this.tbx1.Location = new System.Drawing.Point(76, 78);
            this.tbx1.MaximumSize = new System.Drawing.Size(500, 25);
            this.tbx1.Name = "tbx1";
            this.tbx1.Size = new System.Drawing.Size(196, 23);
            this.tbx1.TabIndex = 3;
            this.tbx1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Сумма";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(182, 119);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = false;
            //
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnYouTube.BackColor = SystemColors.Control;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::LannoVo.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(7, 119);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 18;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGuide.BackColor = SystemColors.Control;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::LannoVo.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(53, 119);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 27;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // FrmSummaParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(284, 161);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.tbx1);
            this.Controls.Add(this.cmb1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "FrmSummaParameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Сумма значений параметра";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSummaParameter_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }

    [TransactionAttribute(TransactionMode.Manual)]
    public class SummaParameter : IExternalCommand {
        UIDocument uidoc;
        Autodesk.Revit.DB.Document doc;
        FrmSummaParameter f1;
        List<Element> Elem;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements) {
             var app = commandData.Application;
             uidoc = app.ActiveUIDocument;
             doc = uidoc.Document;
            string cod = "LannoVo";
            int led = LicWorker.IsLicValid(cod);
            // The command runs only for results whose absolute value is 1, or that equal 2 or 3;
            // any other result shows the activation dialog and returns Failed.
            if(Math.Abs(led) != 1 && led != 2 && led != 3) {
                FActivateN activateN = new FActivateN(cod);
                activateN.ShowDialog();
                activateN.Dispose();
                return Result.Failed;
            }
            //Statistic
            ElriBex.StatPlugin s = new ElriBex.StatPlugin();
            s.dat = DateTime.Now.Date;
            s.cnt = 1;
            s.pluginname = "1.Общие: Сумма значений параметров";
            ElriBex.DBStat.SaveStatPlugin(s);

            Autodesk.Revit.UI.Selection.Selection choice = uidoc.Selection;
            ICollection<ElementId> selectedIds = choice.GetElementIds();
            Elem = new List<Element>();
            // An empty selection shows a message and ends with Succeeded, so no form is opened.
            if(selectedIds.Count == 0) {
                System.Windows.Forms.MessageBox.Show(TR.GT("Ничего не выбрано"), TR.GT("Сообщение"));
                return Result.Succeeded;
            }
            foreach(ElementId item in selectedIds) {
                Elem.Add(doc.GetElement(item));
            }
            List<List<string>> list = new List<List<string>>();
            foreach(var item in Elem) {
                List<string> l = new List<string>();
                Autodesk.Revit.DB.ParameterSet ps = item.Parameters;
                foreach (Parameter parameter in ps) {
                    // Only parameters stored as double are collected, since the form reads them
                    // with AsDouble.
                    if(parameter.StorageType == StorageType.Double) {
                        l.Add(parameter.Definition.Name);
                    }
                }
                list.Add(l);
            }
            // Flattens the per-element name lists and counts each name's occurrences; the
            // descending order is not kept, because the kept names are sorted alphabetically
            // below.
            var result = list.SelectMany(l=>l).GroupBy(l => l).Select(l => new { Key = l.Key, Count = l.Count() }).OrderByDescending(o => o.Count);
            List<string> TotalParameters = new List<string>();
            foreach(var group in result) {
                // Keeps names whose count equals the number of elements, e.g. with three elements
                // a name seen on all three is kept and one seen on two is dropped.
                if(group.Count == Elem.Count) {
                    TotalParameters.Add(group.Key);
                }
            }
            TotalParameters.Sort();
            f1 = new FrmSummaParameter(TotalParameters, Elem);
            // The form is modal, so Execute returns only after the user closes it.
            f1.ShowDialog();
            return Result.Succeeded;
        }
    }
}
