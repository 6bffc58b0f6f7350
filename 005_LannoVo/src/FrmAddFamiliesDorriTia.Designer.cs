using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace LannoVo
{
    partial class FrmAddFamiliesDorriTia
    {
        #region Designer

        private IContainer components = null;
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

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.TypeBlackWall = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fop = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnOk = new System.Windows.Forms.Button();
            this.rbt1 = new System.Windows.Forms.RadioButton();
            this.rbt2 = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxNameFamily = new System.Windows.Forms.TextBox();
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
            this.TypeBlackWall,
            this.value,
            this.Fop});
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv1.Location = new System.Drawing.Point(12, 70);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Size = new System.Drawing.Size(770, 415);
            this.dgv1.TabIndex = 13;
            // 
            // TypeBlackWall
            // 
            this.TypeBlackWall.HeaderText = "Параметр семейства";
            this.TypeBlackWall.MinimumWidth = 10;
            this.TypeBlackWall.Name = "TypeBlackWall";
            this.TypeBlackWall.Width = 300;
            // 
            // value
            // 
            this.value.HeaderText = "Значение";
            this.value.Name = "value";
            this.value.Width = 150;
            // 
            // Fop
            // 
            this.Fop.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Fop.HeaderText = "Параметр из ФОПа";
            this.Fop.Name = "Fop";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(688, 493);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(94, 35);
            this.btnOk.TabIndex = 14;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // rbt1
            // 
            this.rbt1.AutoSize = true;
            this.rbt1.Location = new System.Drawing.Point(12, 12);
            this.rbt1.Name = "rbt1";
            this.rbt1.Size = new System.Drawing.Size(227, 19);
            this.rbt1.TabIndex = 15;
            this.rbt1.TabStop = true;
            this.rbt1.Text = "Показать рекомендуемые праметры";
            this.rbt1.UseVisualStyleBackColor = true;
            this.rbt1.CheckedChanged += new System.EventHandler(this.rbt1_CheckedChanged);
            // 
            // rbt2
            // 
            this.rbt2.AutoSize = true;
            this.rbt2.Location = new System.Drawing.Point(12, 39);
            this.rbt2.Name = "rbt2";
            this.rbt2.Size = new System.Drawing.Size(161, 19);
            this.rbt2.TabIndex = 15;
            this.rbt2.TabStop = true;
            this.rbt2.Text = "Показать все параметры";
            this.rbt2.UseVisualStyleBackColor = true;
            this.rbt2.CheckedChanged += new System.EventHandler(this.rbt1_CheckedChanged);
            //
            // Label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(339, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 15);
            this.label1.TabIndex = 16;
            this.label1.Text = "Укажите имя семейства";
            // 
            // tbxNameFamily
            // 
            this.tbxNameFamily.Location = new System.Drawing.Point(342, 27);
            this.tbxNameFamily.Name = "tbxNameFamily";
            this.tbxNameFamily.Size = new System.Drawing.Size(308, 23);
            this.tbxNameFamily.TabIndex = 17;
            // 
            // FrmAddFamiliesDorriTia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 536);
            this.Controls.Add(this.tbxNameFamily);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.rbt2);
            this.Controls.Add(this.rbt1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.dgv1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MinimumSize = new System.Drawing.Size(805, 575);
            this.Name = "FrmAddFamiliesDorriTia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Мэппинг параметров";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FindChangeFrm_FormClosing);
            this.Resize += new System.EventHandler(this.FrmAddFamiliesDorriTia_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.RadioButton rbt1;
        public System.Windows.Forms.RadioButton rbt2;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeBlackWall;
        private System.Windows.Forms.DataGridViewTextBoxColumn value;
        private System.Windows.Forms.DataGridViewComboBoxColumn Fop;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbxNameFamily;
    }
}
