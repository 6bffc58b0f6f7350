/*
 * Dialog for copying Revit sheets that collects which contents to copy, plus name and number data
 * for the new sheets. The constructor builds the controls, wires the help buttons and restores
 * earlier choices from a GARDELIX.Config store by string keys. It then shows one of two
 * overlapping input groups based on how many sheets were passed in. On closing, the handler writes
 * the window position and the same keys back, so each key must match in both places. Callers read
 * the public controls after the dialog returns.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace LannoVo
{
    public class CopySheetFrm : BimForm
    {
        /// <summary>
        /// Sheets to copy; this class uses only their count, to pick which input group is shown.
        /// </summary>
        private List<ViewSheet> ListSheetsWork;

        /// <summary>
        /// Passed as the lookup identifier to the video link, hover and instruction helpers.
        /// </summary>
        private string namePlug = "Копия листа";

        public Button btnOk;

        public CheckBox cbxCopySchedules;

        public CheckBox cbxCopyViews;

        private Label label1;

        public CheckBox cbxCopyText;

        public CheckBox cbxcopyDimens;

        private Label label2;

        private Label label3;

        public TextBox tbxName;

        public TextBox tbxNumber;

        private GroupBox groupBox1;

        private GroupBox gbOneSheet;

        public CheckBox cbxDependeentViews;

        private Button btnYouTube;

        private Button btnGuide;

        private GroupBox gbSeveralSheet;

        private Label label4;

        private Label label5;

        public TextBox tbxFirstNumber;

        public TextBox tbxSearch;

        public TextBox tbxReplace;

        private Label label6;

        private Label label7;

        private IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because every line after it attaches handlers to or
        /// fills controls it creates.
        /// </summary>
        public CopySheetFrm(List<ViewSheet> _ListSheetsWork)
        {
            _designerSize = new Size(313, 369);
            InitializeComponent();
            KeyDown += delegate (object sender, KeyEventArgs e)
            {
                HelpForms.Form1_KeyDown(e, this);
            };
            btnYouTube.Click += delegate
            {
                HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            };
            btnYouTube.MouseEnter += delegate
            {
                HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            };
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            base.Location = HelpForms.Position();
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            // Replaces the coloured image set in InitializeComponent with a grey variant; the
            // YouTube button gets the same treatment below.
            btnGuide.Image = new Bitmap(LannoVo.Properties.Resources.BS_info_grey_24);
            btnGuide.Click += delegate
            {
                HelpForms.OpenInstruction(namePlug);
            };
            TR.TranslateForm(this);
            ListSheetsWork = _ListSheetsWork;
            GARDELIX.Config config = new GARDELIX.Config("");
            btnYouTube.Image = new Bitmap(LannoVo.Properties.Resources.YouTube_Серый);
            // A box is checked only when its stored value equals "Да"; a missing key falls back to
            // "Нет" and leaves it unchecked. The numeric key suffixes do not follow on-screen
            // order, for example cbx2 is views and cbx5 is dependent views.
            if (config.Read("CopySheetFrmcbx2", "Нет") == "Да")
            {
                cbxCopyViews.Checked = true;
            }
            if (config.Read("CopySheetFrmcbx5", "Нет") == "Да")
            {
                cbxDependeentViews.Checked = true;
            }
            if (config.Read("CopySheetFrmcbx1", "Нет") == "Да")
            {
                cbxCopySchedules.Checked = true;
            }
            if (config.Read("CopySheetFrmcbx3", "Нет") == "Да")
            {
                cbxCopyText.Checked = true;
            }
            if (config.Read("CopySheetFrmcbx4", "Нет") == "Да")
            {
                cbxcopyDimens.Checked = true;
            }
            // Text fields fall back to empty when no value is stored.
            tbxName.Text = config.Read("CopySheetFrmtbx1", "");
            tbxNumber.Text = config.Read("CopySheetFrmtbx2", "");
            tbxSearch.Text = config.Read("CopySheetFrmtbxSearch", "");
            tbxReplace.Text = config.Read("CopySheetFrmtbxReplace", "");
            tbxFirstNumber.Text = config.Read("CopySheetFrmtbxFirstNumber", "");
            ProcessForm();
        }

        /// <summary>
        /// Wired to this form's FormClosing in InitializeComponent, so it saves on every close,
        /// including one that is not through btnOk.
        /// </summary>
        private void FindChangeFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            // Position is stored under bare "X" and "Y" keys, without the CopySheetFrm prefix the
            // other keys carry.
            config.Write("X", base.Location.X.ToString());
            config.Write("Y", base.Location.Y.ToString());
            if (cbxCopyViews.Checked)
            {
                config.Write("CopySheetFrmcbx2", "Да");
            }
            else
            {
                config.Write("CopySheetFrmcbx2", "Нет");
            }
            if (cbxDependeentViews.Checked)
            {
                config.Write("CopySheetFrmcbx5", "Да");
            }
            else
            {
                config.Write("CopySheetFrmcbx5", "Нет");
            }
            if (cbxCopySchedules.Checked)
            {
                config.Write("CopySheetFrmcbx1", "Да");
            }
            else
            {
                config.Write("CopySheetFrmcbx1", "Нет");
            }
            if (cbxCopyText.Checked)
            {
                config.Write("CopySheetFrmcbx3", "Да");
            }
            else
            {
                config.Write("CopySheetFrmcbx3", "Нет");
            }
            if (cbxcopyDimens.Checked)
            {
                config.Write("CopySheetFrmcbx4", "Да");
            }
            else
            {
                config.Write("CopySheetFrmcbx4", "Нет");
            }
            config.Write("CopySheetFrmtbx1", tbxName.Text);
            config.Write("CopySheetFrmtbx2", tbxNumber.Text);
            config.Write("CopySheetFrmtbxSearch", tbxSearch.Text);
            config.Write("CopySheetFrmtbxReplace", tbxReplace.Text);
            config.Write("CopySheetFrmtbxFirstNumber", tbxFirstNumber.Text);
        }

        /// <summary>
        /// Both groups sit at the same point (15, 203), so exactly one is shown. A count of 1 shows
        /// the single-sheet name and number fields. Any other count, such as 3 or 0, shows the
        /// find, replace and first-number fields.
        /// </summary>
        private void ProcessForm()
        {
            if (ListSheetsWork.Count == 1)
            {
                gbOneSheet.Visible = true;
                gbSeveralSheet.Visible = false;
            }
            else
            {
                gbOneSheet.Visible = false;
                gbSeveralSheet.Visible = true;
            }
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
        /// btnOk's DialogResult.OK closes a modal dialog with that result. KeyPreview lets the
        /// form's KeyDown handler see keys before the focused control does. Manual StartPosition
        /// keeps the Location set in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            btnOk = new System.Windows.Forms.Button();
            cbxCopySchedules = new System.Windows.Forms.CheckBox();
            cbxCopyViews = new System.Windows.Forms.CheckBox();
            label1 = new System.Windows.Forms.Label();
            cbxCopyText = new System.Windows.Forms.CheckBox();
            cbxcopyDimens = new System.Windows.Forms.CheckBox();
            label2 = new System.Windows.Forms.Label();
            tbxName = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            tbxNumber = new System.Windows.Forms.TextBox();
            groupBox1 = new System.Windows.Forms.GroupBox();
            label7 = new System.Windows.Forms.Label();
            cbxDependeentViews = new System.Windows.Forms.CheckBox();
            gbOneSheet = new System.Windows.Forms.GroupBox();
            gbSeveralSheet = new System.Windows.Forms.GroupBox();
            tbxReplace = new System.Windows.Forms.TextBox();
            label6 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            tbxFirstNumber = new System.Windows.Forms.TextBox();
            tbxSearch = new System.Windows.Forms.TextBox();
            btnGuide = new System.Windows.Forms.Button();
            btnYouTube = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            gbOneSheet.SuspendLayout();
            gbSeveralSheet.SuspendLayout();
            SuspendLayout();
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOk.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            btnOk.Location = new System.Drawing.Point(209, 331);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(90, 30);
            btnOk.TabIndex = 7;
            btnOk.Text = "Готово";
            btnOk.UseVisualStyleBackColor = false;
            cbxCopySchedules.AutoSize = true;
            cbxCopySchedules.Location = new System.Drawing.Point(15, 101);
            cbxCopySchedules.Name = "cbxCopySchedules";
            cbxCopySchedules.Size = new System.Drawing.Size(110, 19);
            cbxCopySchedules.TabIndex = 2;
            cbxCopySchedules.Text = "Спецификации";
            cbxCopySchedules.UseVisualStyleBackColor = true;
            cbxCopyViews.AutoSize = true;
            cbxCopyViews.Location = new System.Drawing.Point(15, 23);
            cbxCopyViews.Name = "cbxCopyViews";
            cbxCopyViews.Size = new System.Drawing.Size(55, 19);
            cbxCopyViews.TabIndex = 1;
            cbxCopyViews.Text = "Виды";
            cbxCopyViews.UseVisualStyleBackColor = true;
            label1.BackColor = System.Drawing.Color.WhiteSmoke;
            label1.Font = new System.Drawing.Font("Segoe UI", 8F);
            label1.ForeColor = System.Drawing.Color.Gray;
            label1.Location = new System.Drawing.Point(16, 66);
            label1.MaximumSize = new System.Drawing.Size(250, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(192, 0);
            label1.TabIndex = 6;
            label1.Text = "В имя будет добавлено суффикс '_дубляж'";
            cbxCopyText.AutoSize = true;
            cbxCopyText.Location = new System.Drawing.Point(15, 126);
            cbxCopyText.MaximumSize = new System.Drawing.Size(220, 100);
            cbxCopyText.Name = "cbxCopyText";
            cbxCopyText.Size = new System.Drawing.Size(56, 19);
            cbxCopyText.TabIndex = 3;
            cbxCopyText.Text = "Текст";
            cbxCopyText.UseVisualStyleBackColor = true;
            cbxcopyDimens.AutoSize = true;
            cbxcopyDimens.Location = new System.Drawing.Point(15, 149);
            cbxcopyDimens.MaximumSize = new System.Drawing.Size(220, 100);
            cbxcopyDimens.Name = "cbxcopyDimens";
            cbxcopyDimens.Size = new System.Drawing.Size(75, 19);
            cbxcopyDimens.TabIndex = 4;
            cbxcopyDimens.Text = "Размеры";
            cbxcopyDimens.UseVisualStyleBackColor = true;
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 21);
            label2.MaximumSize = new System.Drawing.Size(250, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(65, 15);
            label2.TabIndex = 6;
            label2.Text = "Имя листа";
            tbxName.Location = new System.Drawing.Point(15, 41);
            tbxName.Name = "tbxName";
            tbxName.Size = new System.Drawing.Size(225, 23);
            tbxName.TabIndex = 5;
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(12, 69);
            label3.MaximumSize = new System.Drawing.Size(250, 0);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(79, 15);
            label3.TabIndex = 6;
            label3.Text = "Номер листа";
            tbxNumber.Location = new System.Drawing.Point(15, 88);
            tbxNumber.Name = "tbxNumber";
            tbxNumber.Size = new System.Drawing.Size(225, 23);
            tbxNumber.TabIndex = 6;
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(cbxCopySchedules);
            groupBox1.Controls.Add(cbxCopyViews);
            groupBox1.Controls.Add(cbxCopyText);
            groupBox1.Controls.Add(cbxDependeentViews);
            groupBox1.Controls.Add(cbxcopyDimens);
            groupBox1.Location = new System.Drawing.Point(15, 13);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(286, 184);
            groupBox1.TabIndex = 9;
            groupBox1.TabStop = false;
            groupBox1.Text = "Что скопировать с исходного листа";
            label7.AutoSize = true;
            label7.ForeColor = System.Drawing.Color.Gray;
            label7.Location = new System.Drawing.Point(16, 70);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(241, 15);
            label7.TabIndex = 0;
            label7.Text = "В имя будет добавлено суффикс '_дубляж'";
            cbxDependeentViews.AutoSize = true;
            cbxDependeentViews.Location = new System.Drawing.Point(15, 44);
            cbxDependeentViews.MaximumSize = new System.Drawing.Size(220, 100);
            cbxDependeentViews.Name = "cbxDependeentViews";
            cbxDependeentViews.Size = new System.Drawing.Size(140, 19);
            cbxDependeentViews.TabIndex = 4;
            cbxDependeentViews.Text = "Виды как зависимые";
            cbxDependeentViews.UseVisualStyleBackColor = true;
            gbOneSheet.Controls.Add(label2);
            gbOneSheet.Controls.Add(label3);
            gbOneSheet.Controls.Add(tbxNumber);
            gbOneSheet.Controls.Add(tbxName);
            gbOneSheet.Location = new System.Drawing.Point(15, 203);
            gbOneSheet.Name = "gbOneSheet";
            gbOneSheet.Size = new System.Drawing.Size(255, 117);
            gbOneSheet.TabIndex = 10;
            gbOneSheet.TabStop = false;
            gbOneSheet.Text = "Данные нового листа";
            gbSeveralSheet.Controls.Add(tbxReplace);
            gbSeveralSheet.Controls.Add(label6);
            gbSeveralSheet.Controls.Add(label4);
            gbSeveralSheet.Controls.Add(label5);
            gbSeveralSheet.Controls.Add(tbxFirstNumber);
            gbSeveralSheet.Controls.Add(tbxSearch);
            gbSeveralSheet.Location = new System.Drawing.Point(15, 203);
            gbSeveralSheet.Name = "gbSeveralSheet";
            gbSeveralSheet.Size = new System.Drawing.Size(286, 117);
            gbSeveralSheet.TabIndex = 11;
            gbSeveralSheet.TabStop = false;
            gbSeveralSheet.Text = "Данные для новых листов";
            tbxReplace.Location = new System.Drawing.Point(77, 52);
            tbxReplace.Name = "tbxReplace";
            tbxReplace.Size = new System.Drawing.Size(72, 23);
            tbxReplace.TabIndex = 8;
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(12, 56);
            label6.MaximumSize = new System.Drawing.Size(250, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(60, 15);
            label6.TabIndex = 7;
            label6.Text = "Заменить";
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(12, 29);
            label4.MaximumSize = new System.Drawing.Size(250, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(41, 15);
            label4.TabIndex = 6;
            label4.Text = "Найти";
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(12, 91);
            label5.MaximumSize = new System.Drawing.Size(250, 0);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(127, 15);
            label5.TabIndex = 6;
            label5.Text = "Номер первого листа";
            tbxFirstNumber.Location = new System.Drawing.Point(201, 88);
            tbxFirstNumber.Name = "tbxFirstNumber";
            tbxFirstNumber.Size = new System.Drawing.Size(66, 23);
            tbxFirstNumber.TabIndex = 6;
            tbxSearch.Location = new System.Drawing.Point(77, 26);
            tbxSearch.Name = "tbxSearch";
            tbxSearch.Size = new System.Drawing.Size(72, 23);
            tbxSearch.TabIndex = 5;
            btnGuide.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatAppearance.BorderSize = 0;
            btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            btnGuide.Image = LannoVo.Properties.Resources.BS_info_color_24;
            btnGuide.Location = new System.Drawing.Point(58, 331);
            btnGuide.Name = "btnGuide";
            btnGuide.Size = new System.Drawing.Size(32, 32);
            btnGuide.TabIndex = 26;
            btnGuide.UseVisualStyleBackColor = false;
            btnYouTube.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderSize = 0;
            btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            btnYouTube.Image = LannoVo.Properties.Resources.YouTube;
            btnYouTube.Location = new System.Drawing.Point(12, 331);
            btnYouTube.Name = "btnYouTube";
            btnYouTube.Size = new System.Drawing.Size(40, 32);
            btnYouTube.TabIndex = 18;
            btnYouTube.UseVisualStyleBackColor = false;
            base.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.AutoScroll = false;
            BackColor = System.Drawing.Color.WhiteSmoke;
            base.ClientSize = new System.Drawing.Size(313, 369);
            base.Controls.Add(gbSeveralSheet);
            base.Controls.Add(btnGuide);
            base.Controls.Add(btnYouTube);
            base.Controls.Add(gbOneSheet);
            base.Controls.Add(groupBox1);
            base.Controls.Add(btnOk);
            ForeColor = System.Drawing.Color.FromArgb(0, 0, 0, 22);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            base.KeyPreview = true;
            base.Name = "CopySheetFrm";
            base.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Копия листа";
            base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FindChangeFrm_FormClosing);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            gbOneSheet.ResumeLayout(false);
            gbOneSheet.PerformLayout();
            gbSeveralSheet.ResumeLayout(false);
            gbSeveralSheet.PerformLayout();
            ResumeLayout(false);
        }
    }
}
