using System;
using System.Windows.Forms;

namespace MelreRa
{
    partial class FrmHeightFromFloor
    {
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
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbx4 = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chbx3 = new System.Windows.Forms.CheckBox();
            this.chbx2 = new System.Windows.Forms.CheckBox();
            this.chbx1 = new System.Windows.Forms.CheckBox();
            this.cbx3 = new System.Windows.Forms.ComboBox();
            this.cbx1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chbxAutoCalculate = new System.Windows.Forms.CheckBox();
            this.cbx2 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chbxCalcLengthToFloor = new System.Windows.Forms.CheckBox();
            this.chbxCalcLengthToCeiling = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rbtPointVstavki = new System.Windows.Forms.RadioButton();
            this.rbtPointVerh = new System.Windows.Forms.RadioButton();
            this.rbtPointNiz = new System.Windows.Forms.RadioButton();
            this.rbtPointVerhANdNiz = new System.Windows.Forms.RadioButton();
            this.tvw1 = new System.Windows.Forms.TreeView();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.lblCountElems = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(639, 510);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(94, 19);
            this.checkBox1.TabIndex = 12;
            this.checkBox1.Text = "Выбрать все";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(824, 497);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 13;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chbx4);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.chbx3);
            this.groupBox1.Controls.Add(this.chbx2);
            this.groupBox1.Controls.Add(this.chbx1);
            this.groupBox1.Controls.Add(this.cbx3);
            this.groupBox1.Location = new System.Drawing.Point(635, 277);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(279, 191);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Настройки поиска строительных конструкций";
            // 
            // chbx4
            // 
            this.chbx4.AutoSize = true;
            this.chbx4.Location = new System.Drawing.Point(16, 164);
            this.chbx4.Name = "chbx4";
            this.chbx4.Size = new System.Drawing.Size(87, 19);
            this.chbx4.TabIndex = 18;
            this.chbx4.Text = "Фундамент";
            this.chbx4.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(71, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(167, 15);
            this.label4.TabIndex = 17;
            this.label4.Text = "Выберите стройконструкции";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 32);
            this.label3.MaximumSize = new System.Drawing.Size(140, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 15);
            this.label3.TabIndex = 9;
            this.label3.Text = "Выберите 3D вид ";
            // 
            // chbx3
            // 
            this.chbx3.AutoSize = true;
            this.chbx3.Location = new System.Drawing.Point(16, 141);
            this.chbx3.Name = "chbx3";
            this.chbx3.Size = new System.Drawing.Size(67, 19);
            this.chbx3.TabIndex = 16;
            this.chbx3.Text = "Крыши";
            this.chbx3.UseVisualStyleBackColor = true;
            // 
            // chbx2
            // 
            this.chbx2.AutoSize = true;
            this.chbx2.Location = new System.Drawing.Point(16, 118);
            this.chbx2.Name = "chbx2";
            this.chbx2.Size = new System.Drawing.Size(74, 19);
            this.chbx2.TabIndex = 16;
            this.chbx2.Text = "Потолки";
            this.chbx2.UseVisualStyleBackColor = true;
            // 
            // chbx1
            // 
            this.chbx1.AutoSize = true;
            this.chbx1.Location = new System.Drawing.Point(16, 95);
            this.chbx1.Name = "chbx1";
            this.chbx1.Size = new System.Drawing.Size(94, 19);
            this.chbx1.TabIndex = 16;
            this.chbx1.Text = "Перекрытия";
            this.chbx1.UseVisualStyleBackColor = true;
            // 
            // cbx3
            // 
            this.cbx3.DropDownWidth = 100;
            this.cbx3.FormattingEnabled = true;
            this.cbx3.Location = new System.Drawing.Point(154, 31);
            this.cbx3.Name = "cbx3";
            this.cbx3.Size = new System.Drawing.Size(114, 23);
            this.cbx3.TabIndex = 3;
            // 
            // cbx1
            // 
            this.cbx1.FormattingEnabled = true;
            this.cbx1.Location = new System.Drawing.Point(635, 171);
            this.cbx1.Name = "cbx1";
            this.cbx1.Size = new System.Drawing.Size(279, 23);
            this.cbx1.TabIndex = 20;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(636, 148);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(206, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Выберите параметр для записи до пола";
            // 
            // chbxAutoCalculate
            // 
            this.chbxAutoCalculate.AutoSize = true;
            this.chbxAutoCalculate.Location = new System.Drawing.Point(639, 481);
            this.chbxAutoCalculate.Name = "chbxAutoCalculate";
            this.chbxAutoCalculate.Size = new System.Drawing.Size(147, 19);
            this.chbxAutoCalculate.TabIndex = 12;
            this.chbxAutoCalculate.Text = "Автопересчет высоты";
            this.chbxAutoCalculate.UseVisualStyleBackColor = true;
            this.chbxAutoCalculate.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // cbx2
            // 
            this.cbx2.FormattingEnabled = true;
            this.cbx2.Location = new System.Drawing.Point(635, 242);
            this.cbx2.Name = "cbx2";
            this.cbx2.Size = new System.Drawing.Size(279, 23);
            this.cbx2.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(636, 219);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(222, 13);
            this.label1.TabIndex = 21;
            this.label1.Text = "Выберите параметр для записи до потолка";
            // 
            // chbxCalcLengthToFloor
            // 
            this.chbxCalcLengthToFloor.AutoSize = true;
            this.chbxCalcLengthToFloor.Location = new System.Drawing.Point(635, 127);
            this.chbxCalcLengthToFloor.Name = "chbxCalcLengthToFloor";
            this.chbxCalcLengthToFloor.Size = new System.Drawing.Size(182, 19);
            this.chbxCalcLengthToFloor.TabIndex = 22;
            this.chbxCalcLengthToFloor.Text = "Считать расстояние до пола";
            this.chbxCalcLengthToFloor.UseVisualStyleBackColor = true;
            // 
            // chbxCalcLengthToCeiling
            // 
            this.chbxCalcLengthToCeiling.AutoSize = true;
            this.chbxCalcLengthToCeiling.Location = new System.Drawing.Point(635, 199);
            this.chbxCalcLengthToCeiling.Name = "chbxCalcLengthToCeiling";
            this.chbxCalcLengthToCeiling.Size = new System.Drawing.Size(200, 19);
            this.chbxCalcLengthToCeiling.TabIndex = 22;
            this.chbxCalcLengthToCeiling.Text = "Считать расстояние до потолка";
            this.chbxCalcLengthToCeiling.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(637, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(141, 15);
            this.label5.TabIndex = 23;
            this.label5.Text = "Выберите точку расчета";
            // 
            // rbtPointVstavki
            // 
            this.rbtPointVstavki.AutoSize = true;
            this.rbtPointVstavki.Location = new System.Drawing.Point(638, 31);
            this.rbtPointVstavki.Name = "rbtPointVstavki";
            this.rbtPointVstavki.Size = new System.Drawing.Size(180, 19);
            this.rbtPointVstavki.TabIndex = 24;
            this.rbtPointVstavki.TabStop = true;
            this.rbtPointVstavki.Text = "По точке вставки семейства";
            this.rbtPointVstavki.UseVisualStyleBackColor = true;
            // 
            // rbtPointVerh
            // 
            this.rbtPointVerh.AutoSize = true;
            this.rbtPointVerh.Location = new System.Drawing.Point(638, 54);
            this.rbtPointVerh.Name = "rbtPointVerh";
            this.rbtPointVerh.Size = new System.Drawing.Size(182, 19);
            this.rbtPointVerh.TabIndex = 24;
            this.rbtPointVerh.TabStop = true;
            this.rbtPointVerh.Text = "По верхней точке семейства";
            this.rbtPointVerh.UseVisualStyleBackColor = true;
            // 
            // rbtPointNiz
            // 
            this.rbtPointNiz.AutoSize = true;
            this.rbtPointNiz.Location = new System.Drawing.Point(638, 77);
            this.rbtPointNiz.Name = "rbtPointNiz";
            this.rbtPointNiz.Size = new System.Drawing.Size(181, 19);
            this.rbtPointNiz.TabIndex = 24;
            this.rbtPointNiz.TabStop = true;
            this.rbtPointNiz.Text = "По нижней точке семейства";
            this.rbtPointNiz.UseVisualStyleBackColor = true;
            // 
            // rbtPointVerhANdNiz
            // 
            this.rbtPointVerhANdNiz.AutoSize = true;
            this.rbtPointVerhANdNiz.Location = new System.Drawing.Point(638, 100);
            this.rbtPointVerhANdNiz.Name = "rbtPointVerhANdNiz";
            this.rbtPointVerhANdNiz.Size = new System.Drawing.Size(264, 19);
            this.rbtPointVerhANdNiz.TabIndex = 24;
            this.rbtPointVerhANdNiz.TabStop = true;
            this.rbtPointVerhANdNiz.Text = "До пола по нижней, до потолка по верхней";
            this.rbtPointVerhANdNiz.UseVisualStyleBackColor = true;
            // 
            // tvw1
            // 
            this.tvw1.Location = new System.Drawing.Point(12, 5);
            this.tvw1.Name = "tvw1";
            this.tvw1.Size = new System.Drawing.Size(617, 522);
            this.tvw1.TabIndex = 25;
            this.tvw1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvw1_AfterCheck);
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
            this.btnYouTube.Image = global::MelreRa.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(868, 12);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 29;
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
            this.btnGuide.Image = global::MelreRa.Properties.Resources._BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(872, 50);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 36;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // btnSetting
            // 
            this.btnSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.Image = global::MelreRa.Properties.Resources.BS_Настройки2_32;
            this.btnSetting.Location = new System.Drawing.Point(878, 126);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(36, 36);
            this.btnSetting.TabIndex = 63;
            this.btnSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // lblCountElems
            // 
            this.lblCountElems.AutoSize = true;
            this.lblCountElems.Location = new System.Drawing.Point(17, 16);
            this.lblCountElems.Name = "lblCountElems";
            this.lblCountElems.Size = new System.Drawing.Size(174, 15);
            this.lblCountElems.TabIndex = 64;
            this.lblCountElems.Text = "Кол-во выбранных элементов";
            this.lblCountElems.Visible = false;
            // 
            // FrmHeightFromFloor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(922, 539);
            this.Controls.Add(this.lblCountElems);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.tvw1);
            this.Controls.Add(this.rbtPointVerhANdNiz);
            this.Controls.Add(this.rbtPointNiz);
            this.Controls.Add(this.rbtPointVerh);
            this.Controls.Add(this.rbtPointVstavki);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chbxCalcLengthToCeiling);
            this.Controls.Add(this.chbxCalcLengthToFloor);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbx2);
            this.Controls.Add(this.cbx1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.chbxAutoCalculate);
            this.Controls.Add(this.checkBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "FrmHeightFromFloor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Высота от пола";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ContexSelect_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private CheckBox checkBox1;
        public Button btnOk;
        private GroupBox groupBox1;
        private Label label4;
        private Label label3;
        public CheckBox chbx3;
        public CheckBox chbx2;
        public CheckBox chbx1;
        public ComboBox cbx3;
        public ComboBox cbx1;
        private Label label2;
        public CheckBox chbx4;
        public CheckBox chbxAutoCalculate;
        public ComboBox cbx2;
        private Label label1;
        public CheckBox chbxCalcLengthToFloor;
        public CheckBox chbxCalcLengthToCeiling;
        private Label label5;
        public RadioButton rbtPointVstavki;
        public RadioButton rbtPointVerh;
        public RadioButton rbtPointNiz;
        public RadioButton rbtPointVerhANdNiz;
        public TreeView tvw1;
        private Button btnYouTube;
        private Button btnGuide;
        public Button btnSetting;
        private Label lblCountElems;
    }
}
