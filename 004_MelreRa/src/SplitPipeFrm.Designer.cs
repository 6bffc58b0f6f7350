namespace MelreRa
{
    partial class SplitPipeFrm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.tbx1 = new System.Windows.Forms.TextBox();
            this.txt1 = new System.Windows.Forms.Label();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.rbtSplit = new System.Windows.Forms.RadioButton();
            this.rbtCombine = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rbtDuct = new System.Windows.Forms.RadioButton();
            this.cbxCableTrayType = new System.Windows.Forms.ComboBox();
            this.rbtCableTray = new System.Windows.Forms.RadioButton();
            this.cbxDuctType = new System.Windows.Forms.ComboBox();
            this.cbxPipeType = new System.Windows.Forms.ComboBox();
            this.rbtPipe = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnGuide = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(455, 192);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(21, 205);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 15);
            this.label5.TabIndex = 4;
            this.label5.Text = "Введите длину, мм";
            // 
            // tbx1
            // 
            this.tbx1.Location = new System.Drawing.Point(147, 202);
            this.tbx1.Name = "tbx1";
            this.tbx1.Size = new System.Drawing.Size(131, 23);
            this.tbx1.TabIndex = 5;
            // 
            // txt1
            // 
            this.txt1.AutoSize = true;
            this.txt1.Location = new System.Drawing.Point(14, 128);
            this.txt1.Name = "txt1";
            this.txt1.Size = new System.Drawing.Size(173, 15);
            this.txt1.TabIndex = 6;
            this.txt1.Text = "Текст о выбранных элементах";
            this.txt1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.btnYouTube.Location = new System.Drawing.Point(295, 192);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 29;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // rbtSplit
            // 
            this.rbtSplit.AutoSize = true;
            this.rbtSplit.Location = new System.Drawing.Point(12, 10);
            this.rbtSplit.Name = "rbtSplit";
            this.rbtSplit.Size = new System.Drawing.Size(165, 19);
            this.rbtSplit.TabIndex = 30;
            this.rbtSplit.TabStop = true;
            this.rbtSplit.Text = "Разрезать коммуникации";
            this.rbtSplit.UseVisualStyleBackColor = true;
            // 
            // rbtCombine
            // 
            this.rbtCombine.AutoSize = true;
            this.rbtCombine.Location = new System.Drawing.Point(198, 10);
            this.rbtCombine.Name = "rbtCombine";
            this.rbtCombine.Size = new System.Drawing.Size(171, 19);
            this.rbtCombine.TabIndex = 31;
            this.rbtCombine.TabStop = true;
            this.rbtCombine.Text = "Соединить коммуникации";
            this.rbtCombine.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(199, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Выберите тип лотка";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(199, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(153, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "Выберите тип воздуховода";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(199, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Выберите тип трубы";
            // 
            // rbtDuct
            // 
            this.rbtDuct.AutoSize = true;
            this.rbtDuct.Location = new System.Drawing.Point(14, 56);
            this.rbtDuct.Name = "rbtDuct";
            this.rbtDuct.Size = new System.Drawing.Size(150, 19);
            this.rbtDuct.TabIndex = 7;
            this.rbtDuct.TabStop = true;
            this.rbtDuct.Text = "Разрезка воздуховодов";
            this.rbtDuct.UseVisualStyleBackColor = true;
            // 
            // cbxCableTrayType
            // 
            this.cbxCableTrayType.FormattingEnabled = true;
            this.cbxCableTrayType.Location = new System.Drawing.Point(358, 94);
            this.cbxCableTrayType.Name = "cbxCableTrayType";
            this.cbxCableTrayType.Size = new System.Drawing.Size(170, 23);
            this.cbxCableTrayType.TabIndex = 3;
            // 
            // rbtCableTray
            // 
            this.rbtCableTray.AutoSize = true;
            this.rbtCableTray.Location = new System.Drawing.Point(14, 94);
            this.rbtCableTray.Name = "rbtCableTray";
            this.rbtCableTray.Size = new System.Drawing.Size(176, 19);
            this.rbtCableTray.TabIndex = 7;
            this.rbtCableTray.TabStop = true;
            this.rbtCableTray.Text = "Разрезка кабельных лотков";
            this.rbtCableTray.UseVisualStyleBackColor = true;
            // 
            // cbxDuctType
            // 
            this.cbxDuctType.FormattingEnabled = true;
            this.cbxDuctType.Location = new System.Drawing.Point(358, 54);
            this.cbxDuctType.Name = "cbxDuctType";
            this.cbxDuctType.Size = new System.Drawing.Size(170, 23);
            this.cbxDuctType.TabIndex = 3;
            // 
            // cbxPipeType
            // 
            this.cbxPipeType.FormattingEnabled = true;
            this.cbxPipeType.Location = new System.Drawing.Point(358, 16);
            this.cbxPipeType.Name = "cbxPipeType";
            this.cbxPipeType.Size = new System.Drawing.Size(170, 23);
            this.cbxPipeType.TabIndex = 3;
            // 
            // rbtPipe
            // 
            this.rbtPipe.AutoSize = true;
            this.rbtPipe.Location = new System.Drawing.Point(14, 19);
            this.rbtPipe.Name = "rbtPipe";
            this.rbtPipe.Size = new System.Drawing.Size(101, 19);
            this.rbtPipe.TabIndex = 7;
            this.rbtPipe.TabStop = true;
            this.rbtPipe.Text = "Разрезка труб";
            this.rbtPipe.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtPipe);
            this.groupBox1.Controls.Add(this.cbxPipeType);
            this.groupBox1.Controls.Add(this.cbxDuctType);
            this.groupBox1.Controls.Add(this.rbtCableTray);
            this.groupBox1.Controls.Add(this.cbxCableTrayType);
            this.groupBox1.Controls.Add(this.txt1);
            this.groupBox1.Controls.Add(this.rbtDuct);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(12, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(533, 154);
            this.groupBox1.TabIndex = 32;
            this.groupBox1.TabStop = false;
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
            this.btnGuide.Location = new System.Drawing.Point(341, 192);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 36;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // SplitPipeFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(549, 231);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.rbtCombine);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.rbtSplit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbx1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "SplitPipeFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Разбивка коммуникаций";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RenumberSheetFrm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbx1;
        private System.Windows.Forms.Label txt1;
        private System.Windows.Forms.Button btnYouTube;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.RadioButton rbtDuct;
        public System.Windows.Forms.ComboBox cbxCableTrayType;
        public System.Windows.Forms.RadioButton rbtCableTray;
        public System.Windows.Forms.ComboBox cbxDuctType;
        public System.Windows.Forms.ComboBox cbxPipeType;
        public System.Windows.Forms.RadioButton rbtPipe;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton rbtSplit;
        public System.Windows.Forms.RadioButton rbtCombine;
        private System.Windows.Forms.Button btnGuide;
    }
}
