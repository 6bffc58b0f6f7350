namespace TorteVan
{
    partial class FrmCustomUpdateGroup
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.CheckBox chbxUpdateFullAgreedHoles;
        public System.Windows.Forms.CheckBox chbxUpdateDeletionHoles;
        public System.Windows.Forms.CheckBox chbxUpdateByRazdelTask;
        public System.Windows.Forms.CheckedListBox chlbxMarksTasks;
        public System.Windows.Forms.CheckBox chbxUpdateByRazdelConstr;
        public System.Windows.Forms.CheckedListBox chlbxMarksConstr;
        public System.Windows.Forms.CheckBox chbxWithParameters;
        public System.Windows.Forms.DataGridView dgv2;
        public System.Windows.Forms.Button btnOk;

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
            this.chbxUpdateFullAgreedHoles = new System.Windows.Forms.CheckBox();
            this.chbxUpdateDeletionHoles = new System.Windows.Forms.CheckBox();
            this.chbxUpdateByRazdelTask = new System.Windows.Forms.CheckBox();
            this.chlbxMarksTasks = new System.Windows.Forms.CheckedListBox();
            this.chbxUpdateByRazdelConstr = new System.Windows.Forms.CheckBox();
            this.chlbxMarksConstr = new System.Windows.Forms.CheckedListBox();
            this.chbxWithParameters = new System.Windows.Forms.CheckBox();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chbxUpdateFullAgreedHoles
            // 
            this.chbxUpdateFullAgreedHoles.Location = new System.Drawing.Point(12, 12);
            this.chbxUpdateFullAgreedHoles.Name = "chbxUpdateFullAgreedHoles";
            this.chbxUpdateFullAgreedHoles.Size = new System.Drawing.Size(250, 17);
            this.chbxUpdateFullAgreedHoles.Text = "Только согласованные всеми";
            this.chbxUpdateFullAgreedHoles.AutoSize = true;
            // 
            // chbxUpdateDeletionHoles
            // 
            this.chbxUpdateDeletionHoles.Location = new System.Drawing.Point(12, 35);
            this.chbxUpdateDeletionHoles.Name = "chbxUpdateDeletionHoles";
            this.chbxUpdateDeletionHoles.Size = new System.Drawing.Size(250, 17);
            this.chbxUpdateDeletionHoles.Text = "Обновлять отверстия на удаление";
            this.chbxUpdateDeletionHoles.AutoSize = true;
            // 
            // chbxUpdateByRazdelTask
            // 
            this.chbxUpdateByRazdelTask.Location = new System.Drawing.Point(12, 58);
            this.chbxUpdateByRazdelTask.Name = "chbxUpdateByRazdelTask";
            this.chbxUpdateByRazdelTask.Size = new System.Drawing.Size(250, 17);
            this.chbxUpdateByRazdelTask.Text = "По марке раздела";
            this.chbxUpdateByRazdelTask.AutoSize = true;
            // 
            // chlbxMarksTasks
            // 
            this.chlbxMarksTasks.Location = new System.Drawing.Point(12, 78);
            this.chlbxMarksTasks.Name = "chlbxMarksTasks";
            this.chlbxMarksTasks.Size = new System.Drawing.Size(280, 120);
            this.chlbxMarksTasks.CheckOnClick = true;
            // 
            // chbxUpdateByRazdelConstr
            // 
            this.chbxUpdateByRazdelConstr.Location = new System.Drawing.Point(306, 58);
            this.chbxUpdateByRazdelConstr.Name = "chbxUpdateByRazdelConstr";
            this.chbxUpdateByRazdelConstr.Size = new System.Drawing.Size(250, 17);
            this.chbxUpdateByRazdelConstr.Text = "По заданию";
            this.chbxUpdateByRazdelConstr.AutoSize = true;
            // 
            // chlbxMarksConstr
            // 
            this.chlbxMarksConstr.Location = new System.Drawing.Point(306, 78);
            this.chlbxMarksConstr.Name = "chlbxMarksConstr";
            this.chlbxMarksConstr.Size = new System.Drawing.Size(280, 120);
            this.chlbxMarksConstr.CheckOnClick = true;
            // 
            // chbxWithParameters
            // 
            this.chbxWithParameters.Location = new System.Drawing.Point(12, 208);
            this.chbxWithParameters.Name = "chbxWithParameters";
            this.chbxWithParameters.Size = new System.Drawing.Size(250, 17);
            this.chbxWithParameters.Text = "По значениям параметров";
            this.chbxWithParameters.AutoSize = true;
            // 
            // dgv2
            // 
            this.dgv2.Location = new System.Drawing.Point(12, 230);
            this.dgv2.Name = "dgv2";
            this.dgv2.Size = new System.Drawing.Size(576, 245);
            this.dgv2.AllowUserToAddRows = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(513, 485);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "Готово";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // FrmCustomUpdateGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 520);
            this.Controls.Add(this.chbxUpdateFullAgreedHoles);
            this.Controls.Add(this.chbxUpdateDeletionHoles);
            this.Controls.Add(this.chbxUpdateByRazdelTask);
            this.Controls.Add(this.chlbxMarksTasks);
            this.Controls.Add(this.chbxUpdateByRazdelConstr);
            this.Controls.Add(this.chlbxMarksConstr);
            this.Controls.Add(this.chbxWithParameters);
            this.Controls.Add(this.dgv2);
            this.Controls.Add(this.btnOk);
            this.Name = "FrmCustomUpdateGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Выборочное обновление";
            this.AcceptButton = this.btnOk;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
