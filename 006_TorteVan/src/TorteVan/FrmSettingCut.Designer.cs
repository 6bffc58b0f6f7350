namespace TorteVan
{
    partial class FrmSettingCut
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.chbxVertWall = new System.Windows.Forms.CheckBox();
            this.chbxVertFloor = new System.Windows.Forms.CheckBox();
            this.chbxVertCeiling = new System.Windows.Forms.CheckBox();
            this.chbxVertRoof = new System.Windows.Forms.CheckBox();
            this.chbxVertBeam = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chbxGorWall = new System.Windows.Forms.CheckBox();
            this.chbxGorFloor = new System.Windows.Forms.CheckBox();
            this.chbxGorBeam = new System.Windows.Forms.CheckBox();
            this.chbxGorCeiling = new System.Windows.Forms.CheckBox();
            this.chbxGorRoof = new System.Windows.Forms.CheckBox();
            this.btnGuide = new System.Windows.Forms.Button();
            this.treeConstructions = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(281, 530);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 30);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // chbxVertWall
            // 
            this.chbxVertWall.AutoSize = true;
            this.chbxVertWall.Location = new System.Drawing.Point(15, 19);
            this.chbxVertWall.Name = "chbxVertWall";
            this.chbxVertWall.Size = new System.Drawing.Size(61, 19);
            this.chbxVertWall.TabIndex = 2;
            this.chbxVertWall.Text = "Стены";
            this.chbxVertWall.UseVisualStyleBackColor = true;
            // 
            // chbxVertFloor
            // 
            this.chbxVertFloor.AutoSize = true;
            this.chbxVertFloor.Location = new System.Drawing.Point(15, 42);
            this.chbxVertFloor.Name = "chbxVertFloor";
            this.chbxVertFloor.Size = new System.Drawing.Size(94, 19);
            this.chbxVertFloor.TabIndex = 3;
            this.chbxVertFloor.Text = "Перекрытия";
            this.chbxVertFloor.UseVisualStyleBackColor = true;
            // 
            // chbxVertCeiling
            // 
            this.chbxVertCeiling.AutoSize = true;
            this.chbxVertCeiling.Location = new System.Drawing.Point(15, 65);
            this.chbxVertCeiling.Name = "chbxVertCeiling";
            this.chbxVertCeiling.Size = new System.Drawing.Size(74, 19);
            this.chbxVertCeiling.TabIndex = 4;
            this.chbxVertCeiling.Text = "Потолки";
            this.chbxVertCeiling.UseVisualStyleBackColor = true;
            // 
            // chbxVertRoof
            // 
            this.chbxVertRoof.AutoSize = true;
            this.chbxVertRoof.Location = new System.Drawing.Point(15, 88);
            this.chbxVertRoof.Name = "chbxVertRoof";
            this.chbxVertRoof.Size = new System.Drawing.Size(67, 19);
            this.chbxVertRoof.TabIndex = 5;
            this.chbxVertRoof.Text = "Крыши";
            this.chbxVertRoof.UseVisualStyleBackColor = true;
            // 
            // chbxVertBeam
            // 
            this.chbxVertBeam.AutoSize = true;
            this.chbxVertBeam.Location = new System.Drawing.Point(15, 111);
            this.chbxVertBeam.Name = "chbxVertBeam";
            this.chbxVertBeam.Size = new System.Drawing.Size(59, 19);
            this.chbxVertBeam.TabIndex = 6;
            this.chbxVertBeam.Text = "Балки";
            this.chbxVertBeam.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(66, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(205, 15);
            this.label2.TabIndex = 7;
            this.label2.Text = "Вырезать отверстия из конструкций";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chbxVertWall);
            this.groupBox1.Controls.Add(this.chbxVertFloor);
            this.groupBox1.Controls.Add(this.chbxVertBeam);
            this.groupBox1.Controls.Add(this.chbxVertCeiling);
            this.groupBox1.Controls.Add(this.chbxVertRoof);
            this.groupBox1.Location = new System.Drawing.Point(12, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(129, 137);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Вертикальные";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chbxGorWall);
            this.groupBox2.Controls.Add(this.chbxGorFloor);
            this.groupBox2.Controls.Add(this.chbxGorBeam);
            this.groupBox2.Controls.Add(this.chbxGorCeiling);
            this.groupBox2.Controls.Add(this.chbxGorRoof);
            this.groupBox2.Location = new System.Drawing.Point(147, 38);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(129, 137);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Горизонтальные";
            // 
            // chbxGorWall
            // 
            this.chbxGorWall.AutoSize = true;
            this.chbxGorWall.Location = new System.Drawing.Point(15, 19);
            this.chbxGorWall.Name = "chbxGorWall";
            this.chbxGorWall.Size = new System.Drawing.Size(61, 19);
            this.chbxGorWall.TabIndex = 2;
            this.chbxGorWall.Text = "Стены";
            this.chbxGorWall.UseVisualStyleBackColor = true;
            // 
            // chbxGorFloor
            // 
            this.chbxGorFloor.AutoSize = true;
            this.chbxGorFloor.Location = new System.Drawing.Point(15, 42);
            this.chbxGorFloor.Name = "chbxGorFloor";
            this.chbxGorFloor.Size = new System.Drawing.Size(94, 19);
            this.chbxGorFloor.TabIndex = 3;
            this.chbxGorFloor.Text = "Перекрытия";
            this.chbxGorFloor.UseVisualStyleBackColor = true;
            // 
            // chbxGorBeam
            // 
            this.chbxGorBeam.AutoSize = true;
            this.chbxGorBeam.Location = new System.Drawing.Point(15, 111);
            this.chbxGorBeam.Name = "chbxGorBeam";
            this.chbxGorBeam.Size = new System.Drawing.Size(59, 19);
            this.chbxGorBeam.TabIndex = 6;
            this.chbxGorBeam.Text = "Балки";
            this.chbxGorBeam.UseVisualStyleBackColor = true;
            // 
            // chbxGorCeiling
            // 
            this.chbxGorCeiling.AutoSize = true;
            this.chbxGorCeiling.Location = new System.Drawing.Point(15, 65);
            this.chbxGorCeiling.Name = "chbxGorCeiling";
            this.chbxGorCeiling.Size = new System.Drawing.Size(74, 19);
            this.chbxGorCeiling.TabIndex = 4;
            this.chbxGorCeiling.Text = "Потолки";
            this.chbxGorCeiling.UseVisualStyleBackColor = true;
            // 
            // chbxGorRoof
            // 
            this.chbxGorRoof.AutoSize = true;
            this.chbxGorRoof.Location = new System.Drawing.Point(15, 88);
            this.chbxGorRoof.Name = "chbxGorRoof";
            this.chbxGorRoof.Size = new System.Drawing.Size(67, 19);
            this.chbxGorRoof.TabIndex = 5;
            this.chbxGorRoof.Text = "Крыши";
            this.chbxGorRoof.UseVisualStyleBackColor = true;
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
            this.btnGuide.Image = global::TorteVan.Properties.Resources.BS_info_color_241;
            this.btnGuide.Location = new System.Drawing.Point(12, 530);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 66;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // treeConstructions
            // 
            this.treeConstructions.CheckBoxes = true;
            this.treeConstructions.Location = new System.Drawing.Point(12, 217);
            this.treeConstructions.Name = "treeConstructions";
            this.treeConstructions.Size = new System.Drawing.Size(349, 307);
            this.treeConstructions.TabIndex = 67;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 188);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 15);
            this.label1.TabIndex = 68;
            this.label1.Text = "НЕ вырезать из";
            // 
            // FrmSettingCut
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(373, 572);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.treeConstructions);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmSettingCut";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Настройки вырезания";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSettingCut_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.CheckBox chbxVertWall;
        private System.Windows.Forms.CheckBox chbxVertFloor;
        private System.Windows.Forms.CheckBox chbxVertCeiling;
        private System.Windows.Forms.CheckBox chbxVertRoof;
        private System.Windows.Forms.CheckBox chbxVertBeam;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox chbxGorWall;
        private System.Windows.Forms.CheckBox chbxGorFloor;
        private System.Windows.Forms.CheckBox chbxGorBeam;
        private System.Windows.Forms.CheckBox chbxGorCeiling;
        private System.Windows.Forms.CheckBox chbxGorRoof;
        private System.Windows.Forms.Button btnGuide;
        private System.Windows.Forms.TreeView treeConstructions;
        private System.Windows.Forms.Label label1;
    }
}
