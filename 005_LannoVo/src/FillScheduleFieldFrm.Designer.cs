using System.Collections.Generic;
using System.Windows.Forms;

namespace LannoVo
{
    class FillScheduleFieldFrm : BimForm
    {
        public ComboBox cmb1;
        private Label lbl2;
        public TextBox txt1;
        private Label lbl3;
        public TextBox txt2;
        private Label lbl4;
        public TextBox txt3;
        public Button btnOk;
        private Label label2;
        private Label label1;
        private Button btnYouTube;
        public CheckBox chbx1;
        private Button btnGuide;
        public CheckBox chbxOnlySelectedRows;
        public CheckBox chbxClearValue;

        private string namePlug = "Марки в спецификации";



        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FillScheduleFieldFrm(List<string> list, Autodesk.Revit.DB.Document doc, Autodesk.Revit.UI.UIDocument uidoc)
        {
            _designerSize = new System.Drawing.Size(284, 339);
            InitializeComponent();
            KeyDown += (object sender, KeyEventArgs e) => HelpForms.Form1_KeyDown(e, this);
            btnYouTube.MouseEnter += (object sender, System.EventArgs e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += new System.EventHandler(HelpForms.btnYouTube_MouseLeave);
            btnYouTube.Click += (object sender, System.EventArgs e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.Image = new System.Drawing.Bitmap(Properties.Resources.YouTube_Серый);

            Location = HelpForms.Position();
            //Добавляем кнопку HELP
            btnGuide.MouseEnter += new System.EventHandler(HelpForms.btnGuide_MouseEnter);
            btnGuide.MouseLeave += new System.EventHandler(HelpForms.btnGuide_MouseLeave);
            btnGuide.Image = new System.Drawing.Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide.Click += (object sender, System.EventArgs e) => HelpForms.OpenInstruction(namePlug);

            //Задаем переводы на форму
            TR.TranslateForm(this);

            GARDELIX.Config savedVaribles = new GARDELIX.Config("");
            cmb1.Items.AddRange(list.ToArray());
            string X = savedVaribles.Read("FillScheduleFieldFrmtxt1", "");
            txt1.Text = X;
            string Y = savedVaribles.Read("FillScheduleFieldFrmtxt2", "");
            txt2.Text = Y;
            string Z = savedVaribles.Read("FillScheduleFieldFrmtxt3", "");
            txt3.Text = Z;
            string targetDiameter = savedVaribles.Read("FillScheduleFieldFrmcbx1", "");
            cmb1.Text = targetDiameter;
            if (doc.ActiveView.ViewType != Autodesk.Revit.DB.ViewType.DrawingSheet) chbx1.Visible = false;

            Autodesk.Revit.UI.Selection.Selection selection = uidoc.Selection;
            System.Collections.Generic.ICollection<Autodesk.Revit.DB.ElementId> selectedIds = selection.GetElementIds();
            if(selectedIds.Count > 0) chbxOnlySelectedRows.Visible = true;
            else chbxOnlySelectedRows.Visible = false;

            string chbxOnlySelectedRowsStr = savedVaribles.Read("FillScheduleFieldFrmchbxOnlySelectedRows", "Нет");
            if (chbxOnlySelectedRowsStr == "Да") chbxOnlySelectedRows.Checked = true;
            else chbxOnlySelectedRows.Checked = false;
            string chbxClearValueStr = savedVaribles.Read("FillScheduleFieldFrmchbxClearValue", "Нет");
            if (chbxClearValueStr == "Да") chbxClearValue.Checked = true;
            else chbxClearValue.Checked = false;
        }

        private void FillScheduleFieldFrm_FormClosing(object sender, FormClosingEventArgs e)
        {

            GARDELIX.Config savedVaribles = new GARDELIX.Config("");
            savedVaribles.Write("X", Location.X.ToString());
            savedVaribles.Write("Y", Location.Y.ToString());

            savedVaribles.Write("FillScheduleFieldFrmtxt1", txt1.Text);
            savedVaribles.Write("FillScheduleFieldFrmtxt2", txt2.Text);
            savedVaribles.Write("FillScheduleFieldFrmtxt3", txt3.Text);
            savedVaribles.Write("FillScheduleFieldFrmcbx1", cmb1.Text);
            if (chbxOnlySelectedRows.Checked) savedVaribles.Write("FillScheduleFieldFrmchbxOnlySelectedRows", "Да");
            else savedVaribles.Write("FillScheduleFieldFrmchbxOnlySelectedRows", "Нет");
            if (chbxClearValue.Checked) savedVaribles.Write("FillScheduleFieldFrmchbxClearValue", "Да");
            else savedVaribles.Write("FillScheduleFieldFrmchbxClearValue", "Нет");
        }



        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            cmb1 = new ComboBox();
            lbl2 = new Label();
            txt1 = new TextBox();
            lbl3 = new Label();
            txt2 = new TextBox();
            lbl4 = new Label();
            txt3 = new TextBox();
            btnOk = new Button();
            label2 = new Label();
            label1 = new Label();
            btnYouTube = new Button();
            chbx1 = new CheckBox();
            btnGuide = new Button();
            chbxOnlySelectedRows = new CheckBox();
            chbxClearValue = new CheckBox();
            SuspendLayout();
            // 
            // cmb1
            // 
            cmb1.FormattingEnabled = true;
            cmb1.Location = new System.Drawing.Point(15, 42);
            cmb1.Name = "cmb1";
            cmb1.Size = new System.Drawing.Size(257, 23);
            cmb1.TabIndex = 1;
            // 
            // lbl2
            // 
            lbl2.AutoSize = true;
            lbl2.Location = new System.Drawing.Point(12, 119);
            lbl2.Name = "lbl2";
            lbl2.Size = new System.Drawing.Size(90, 15);
            lbl2.TabIndex = 2;
            lbl2.Text = "Первый номер";
            // 
            // txt1
            // 
            txt1.Location = new System.Drawing.Point(118, 116);
            txt1.Name = "txt1";
            txt1.Size = new System.Drawing.Size(154, 23);
            txt1.TabIndex = 2;
            // 
            // lbl3
            // 
            lbl3.AutoSize = true;
            lbl3.Location = new System.Drawing.Point(15, 154);
            lbl3.Name = "lbl3";
            lbl3.Size = new System.Drawing.Size(57, 15);
            lbl3.TabIndex = 2;
            lbl3.Text = "Префикс";
            // 
            // txt2
            // 
            txt2.Location = new System.Drawing.Point(118, 151);
            txt2.Name = "txt2";
            txt2.Size = new System.Drawing.Size(154, 23);
            txt2.TabIndex = 3;
            // 
            // lbl4
            // 
            lbl4.AutoSize = true;
            lbl4.Location = new System.Drawing.Point(15, 191);
            lbl4.Name = "lbl4";
            lbl4.Size = new System.Drawing.Size(58, 15);
            lbl4.TabIndex = 2;
            lbl4.Text = "Суффикс";
            // 
            // txt3
            // 
            txt3.Location = new System.Drawing.Point(118, 188);
            txt3.Name = "txt3";
            txt3.Size = new System.Drawing.Size(154, 23);
            txt3.TabIndex = 4;
            // 
            // btnOk
            // 
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            btnOk.Location = new System.Drawing.Point(182, 299);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(90, 30);
            btnOk.TabIndex = 5;
            btnOk.Text = "Готово";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(15, 20);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(147, 15);
            label2.TabIndex = 2;
            label2.Text = "Параметр спецификации";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.Gray;
            label1.Location = new System.Drawing.Point(41, 80);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(219, 15);
            label1.TabIndex = 2;
            label1.Text = "Пример: Префикс - Номер - Суффикс";
            // 
            // btnYouTube
            // 
            btnYouTube.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderSize = 0;
            btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatStyle = FlatStyle.Flat;
            btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            btnYouTube.Image = Properties.Resources.YouTube;
            btnYouTube.Location = new System.Drawing.Point(12, 301);
            btnYouTube.Name = "btnYouTube";
            btnYouTube.Size = new System.Drawing.Size(40, 32);
            btnYouTube.TabIndex = 18;
            btnYouTube.UseVisualStyleBackColor = false;
            // 
            // chbx1
            // 
            chbx1.AutoSize = true;
            chbx1.Location = new System.Drawing.Point(15, 272);
            chbx1.MaximumSize = new System.Drawing.Size(200, 0);
            chbx1.Name = "chbx1";
            chbx1.Size = new System.Drawing.Size(195, 19);
            chbx1.TabIndex = 19;
            chbx1.Text = "Нумеровать с первого номера";
            chbx1.UseVisualStyleBackColor = true;
            // 
            // btnGuide
            // 
            btnGuide.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatAppearance.BorderSize = 0;
            btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatStyle = FlatStyle.Flat;
            btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            btnGuide.Image = Properties.Resources.BS_info_color_24;
            btnGuide.Location = new System.Drawing.Point(58, 301);
            btnGuide.Name = "btnGuide";
            btnGuide.Size = new System.Drawing.Size(32, 32);
            btnGuide.TabIndex = 27;
            btnGuide.UseVisualStyleBackColor = false;
            // 
            // chbxOnlySelectedRows
            // 
            chbxOnlySelectedRows.AutoSize = true;
            chbxOnlySelectedRows.Location = new System.Drawing.Point(15, 249);
            chbxOnlySelectedRows.MaximumSize = new System.Drawing.Size(200, 0);
            chbxOnlySelectedRows.Name = "chbxOnlySelectedRows";
            chbxOnlySelectedRows.Size = new System.Drawing.Size(174, 19);
            chbxOnlySelectedRows.TabIndex = 28;
            chbxOnlySelectedRows.Text = "Только выбранные строки";
            chbxOnlySelectedRows.UseVisualStyleBackColor = true;
            // 
            // chbxClearValue
            // 
            chbxClearValue.AutoSize = true;
            chbxClearValue.Location = new System.Drawing.Point(15, 226);
            chbxClearValue.MaximumSize = new System.Drawing.Size(200, 0);
            chbxClearValue.Name = "chbxClearValue";
            chbxClearValue.Size = new System.Drawing.Size(123, 19);
            chbxClearValue.TabIndex = 29;
            chbxClearValue.Text = "Стереть значение";
            chbxClearValue.UseVisualStyleBackColor = true;
            // 
            // FillScheduleFieldFrm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(284, 339);
            Controls.Add(chbxClearValue);
            Controls.Add(chbxOnlySelectedRows);
            Controls.Add(btnGuide);
            Controls.Add(chbx1);
            Controls.Add(btnYouTube);
            Controls.Add(btnOk);
            Controls.Add(txt3);
            Controls.Add(txt2);
            Controls.Add(txt1);
            Controls.Add(lbl4);
            Controls.Add(label1);
            Controls.Add(label2);
            Controls.Add(lbl3);
            Controls.Add(lbl2);
            Controls.Add(cmb1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            Name = "FillScheduleFieldFrm";
            StartPosition = FormStartPosition.Manual;
            Text = "Заполнение параметра в спецификации";
            FormClosing += new FormClosingEventHandler(FillScheduleFieldFrm_FormClosing);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
