/*
 * Shows a dialog that lists the sheets holding a chosen view. When the user picks one, it opens
 * that sheet and zooms to where the view is placed. The constructor wires the help buttons, stores
 * the Revit document, UI handles, sheet list and selected view, then fills the grid through
 * UpgradeDGV. A click on grid content or on the select button runs ZoomView, which reads the sheet
 * id from the current row, switches to that sheet, finds the Viewport or ScheduleSheetInstance for
 * the view, zooms to its bounding box and closes the form. On closing, the window position is
 * written to config keys X and Y.
 */
#pragma warning disable CS0105, CS8600

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Autodesk.Revit.DB;
using View = Autodesk.Revit.DB.View;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;


namespace LannoVo
{
    public class FrmWhereView : BimForm
    {
        Document doc;
        UIDocument uidoc;
        /// <summary>
        /// Sheets found by the calling command, one per placement of the view; null entries are
        /// skipped by UpgradeDGV.
        /// </summary>
        List<ViewSheet> ListVS;
        /// <summary>
        /// The view being located; a ViewSchedule is matched against schedule instances on the
        /// sheet, and any other view against viewports.
        /// </summary>
        Element selectView;
        UIApplication uiapp;

        public System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1idSheet;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1numberSheet;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgv1nameSheet;
        private System.Windows.Forms.Button btnYouTube;
        private System.Windows.Forms.Button btnGuide;

        private System.ComponentModel.IContainer components = null;

        public FrmWhereView(Document _doc, List<ViewSheet> _ListVS, Element _selectView, UIDocument _uidoc,UIApplication _uiapp)
        {
            // Set before InitializeComponent so FrmWhereView_Resize can scale against the designer
            // client size of 588 x 200.
            _designerSize = new Size(588, 200);
            InitializeComponent();

            this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            this.btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            this.btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            this.btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            this.btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);
            this.btnSelect.MouseEnter += HelpForms.btn_MouseEnter;
            this.btnSelect.MouseLeave += HelpForms.btn_MouseLeave;
            this.Location = HelpForms.Position();
            // Grid content clicks and the select button run the same zoom, which also closes the
            // form, so one click on a cell finishes the dialog.
            dgv1.CellContentClick += (sender, e) => ZoomView();
            btnSelect.Click += (sender, e) => ZoomView();

            this.btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            this.btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            this.btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);
            this.btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            TR.TranslateForm(this);
            doc = _doc;
            uidoc = _uidoc;
            ListVS = _ListVS;
            selectView = _selectView;
            uiapp = _uiapp;

            GARDELIX.Config conf = new GARDELIX.Config("");

            UpgradeDGV();

            // Set after TR.TranslateForm, so only the prefix goes through TR.GT and the view name
            // is shown as is.
            label1.Text = TR.GT("Имя вида: ") + selectView.Name;
        }

        string namePlug = "Где вид";

        private void FindChangeFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //настройка - сохранить местоположение
            GARDELIX.Config conf = new GARDELIX.Config("");
            // Position is stored as text under keys X and Y each time the form closes.
            conf.Write("X", this.Location.X.ToString());
            conf.Write("Y", this.Location.Y.ToString());
        }



        /// <summary>
        /// Переформировывает таблицу
        /// </summary>
        void UpgradeDGV()
        {
            //Delete all rows
            dgv1.Rows.Clear();
            // Despite its name this is the row index, kept in step with Rows.Add so the cells are
            // written into the row just added.
            int columnIndex = 0;
            // Цикл для листов
            foreach (Element el in ListVS)
            {
                // The is test is false for null, so a null entry in ListVS produces no row.
                if (el is ViewSheet)
                {
                    dgv1.Rows.Add();
                    ViewSheet sh = el as ViewSheet;
                    // The id text in column 0 is what ZoomView later parses back into an
                    // ElementId.
                    dgv1.Rows[columnIndex].Cells[0].Value = sh.Id.ToString();
                    dgv1.Rows[columnIndex].Cells[1].Value = sh.SheetNumber;
                    dgv1.Rows[columnIndex].Cells[2].Value = sh.Name;

                    columnIndex++;
                }
            }
        }

        void ZoomView()
        {

            // One transaction object is reused: it is committed before the view change and
            // restarted for the zoom step, and the status check at the end commits whatever is
            // still open, including when no row or no sheet was found.
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Отображение вида на листе"));
                if (dgv1.CurrentRow != null)
                {
                    // Reads the sheet id that UpgradeDGV wrote into column 0 of the current row.
                    string idElemRow = dgv1.Rows[dgv1.CurrentRow.Index].Cells[0].Value.ToString();
                    Element els = doc.GetElement(new ElementId((long)Convert.ToInt32(idElemRow)));
                    if (els is ViewSheet)
                    {
                        ViewSheet vsh = els as ViewSheet;
                        // Committed here; the same object is started again only if the view's
                        // placement on the sheet is found.
                        t.Commit();

                        uidoc.RequestViewChange(vsh);

                        Element selectViewcurrentView = null;

                        // Schedules sit on sheets as ScheduleSheetInstance elements and other
                        // views as Viewport elements, so the search differs; each collector is
                        // limited to elements owned by the chosen sheet and stops at the first
                        // match.
                        if (selectView is ViewSchedule)
                        {
                            ViewSchedule viewSchedule = selectView as ViewSchedule;
                            IList<Element> schedulesheetinstances = new FilteredElementCollector(doc, vsh.Id).OfClass(typeof(ScheduleSheetInstance)).ToElements();
                            foreach (Element el in schedulesheetinstances)
                            {
                                ScheduleSheetInstance ssheetInst = el as ScheduleSheetInstance;
                                if (ssheetInst.ScheduleId == viewSchedule.Id)
                                {
                                    selectViewcurrentView = ssheetInst;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            View selectViewIn = selectView as View;
                            IList<Element> Viewports = new FilteredElementCollector(doc, vsh.Id).OfClass(typeof(Viewport)).ToElements();
                            foreach (Element el in Viewports)
                            {
                                Viewport vp = el as Viewport;
                                if (vp.ViewId == selectViewIn.Id)
                                {
                                    selectViewcurrentView = vp;
                                    break;
                                }
                            }
                        }
                        
                        if(selectViewcurrentView != null)
                        {
                            t.Start("LannoVo" + TR.GT(" Отображение вида"));
                            // The bounding box is taken in the sheet view, which gives the
                            // rectangle to zoom to.
                            XYZ mi = selectViewcurrentView.get_BoundingBox(vsh).Min;
                            XYZ ma = selectViewcurrentView.get_BoundingBox(vsh).Max;

                            uidoc.RefreshActiveView();
                            uidoc.UpdateAllOpenViews();
                            doc.Regenerate();
                            // The field is replaced with the application's current active UI
                            // document, so the open-view lookup below uses that one.
                            uidoc = uiapp.ActiveUIDocument;

                            IList<UIView> uiViews = uidoc.GetOpenUIViews();
                            UIView uiView = null;
                            // Zooms only when the sheet is among the open UI views; otherwise
                            // nothing is zoomed.
                            foreach (UIView v in uiViews)
                            {
                                if (v.ViewId.Equals(vsh.Id))
                                {
                                    uiView = v;
                                    uiView.ZoomAndCenterRectangle(mi, ma);
                                    break;
                                }
                            }
                        }

                        
                    }
                }
                if (t.GetStatus() == TransactionStatus.Started)
                    t.Commit();

                // The form closes after every run, whether or not a row was selected or a
                // placement found.
                this.Close();
            }
        }

        private void FrmWhereView_Resize(object sender, EventArgs e)
        {
            // se and se2 are the ratios of the current client size to the designer size of 588 x
            // 200, or 1 when no designer size is set.
            float se = _designerSize.IsEmpty ? 1 : (float)this.ClientSize.Width / (float)_designerSize.Width;
            float se2 = _designerSize.IsEmpty ? 1 : (float)this.ClientSize.Height / (float)_designerSize.Height;

            // The size minus the scaled minimum size (604 x 239) corrects the border offset. At
            // width 604 with client 588: se = 1, offset 0, grid 567 wide. At width 804 with client
            // 788: se ≈ 1.340, offset 804 - 809 = -5, grid 759 - 5 = 754.
            int desiningWidth = this.Width - (int)(604 * se);
            int desiningheght = this.Height - (int)(239 * se2);
            dgv1.Size = new Size((int)(567 * se)+ desiningWidth,
                                 (int)(140 * se2) + desiningheght);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// MinimumSize 604 x 239 here matches the constants used in FrmWhereView_Resize, and
        /// ClientSize 588 x 200 matches _designerSize.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.dgv1idSheet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1numberSheet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1nameSheet = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSelect = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv1idSheet,
            this.dgv1numberSheet,
            this.dgv1nameSheet});
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv1.Location = new System.Drawing.Point(9, 12);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 51;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(567, 140);
            this.dgv1.TabIndex = 19;
            // 
            // dgv1idSheet
            // 
            this.dgv1idSheet.HeaderText = "Id листа";
            this.dgv1idSheet.MinimumWidth = 6;
            this.dgv1idSheet.Name = "dgv1idSheet";
            this.dgv1idSheet.ReadOnly = true;
            // 
            // dgv1numberSheet
            // 
            this.dgv1numberSheet.HeaderText = "Номер листа";
            this.dgv1numberSheet.Name = "dgv1numberSheet";
            // 
            // dgv1nameSheet
            // 
            this.dgv1nameSheet.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv1nameSheet.HeaderText = "Имя листа";
            this.dgv1nameSheet.MinimumWidth = 10;
            this.dgv1nameSheet.Name = "dgv1nameSheet";
            this.dgv1nameSheet.ReadOnly = true;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSelect.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnSelect.FlatAppearance.BorderSize = 0;
            this.btnSelect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSelect.Image = Properties.Resources.BS_Выбор;
            this.btnSelect.Location = new System.Drawing.Point(536, 160);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(32, 32);
            this.btnSelect.TabIndex = 23;
            this.btnSelect.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 171);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 15);
            this.label1.TabIndex = 24;
            this.label1.Text = "label1";
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(183, 160);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(32, 32);
            this.btnYouTube.TabIndex = 25;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(221, 160);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 27;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // FrmWhereView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(588, 200);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.dgv1);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(604, 239);
            this.Name = "FrmWhereView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Где вид?";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FindChangeFrm_FormClosing);
            this.Resize += new System.EventHandler(this.FrmWhereView_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
