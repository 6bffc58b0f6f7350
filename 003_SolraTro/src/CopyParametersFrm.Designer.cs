namespace SolraTro
{
    partial class CopyParametersFrm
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
            this.label1 = new System.Windows.Forms.Label();
            this.cbxDocs = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.clbx1 = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.clbx2 = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.clbx3 = new System.Windows.Forms.CheckedListBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Text = "Семейство, из которого копировать";
            // 
            // cbxDocs
            // 
            this.cbxDocs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDocs.Location = new System.Drawing.Point(12, 34);
            this.cbxDocs.Size = new System.Drawing.Size(660, 23);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 68);
            this.label2.Text = "Параметры";
            // 
            // clbx1
            // 
            this.clbx1.CheckOnClick = true;
            this.clbx1.Location = new System.Drawing.Point(12, 90);
            this.clbx1.Size = new System.Drawing.Size(212, 300);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(236, 68);
            this.label3.Text = "Материалы";
            // 
            // clbx2
            // 
            this.clbx2.CheckOnClick = true;
            this.clbx2.Location = new System.Drawing.Point(236, 90);
            this.clbx2.Size = new System.Drawing.Size(212, 300);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(460, 68);
            this.label4.Text = "Образцы линий";
            // 
            // clbx3
            // 
            this.clbx3.CheckOnClick = true;
            this.clbx3.Location = new System.Drawing.Point(460, 90);
            this.clbx3.Size = new System.Drawing.Size(212, 300);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(582, 400);
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.Text = "Копировать";
            // 
            // CopyParametersFrm
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(684, 440);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbxDocs);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.clbx1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.clbx2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.clbx3);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "CopyParametersFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Копия из семейства";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxDocs;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.CheckedListBox clbx1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.CheckedListBox clbx2;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.CheckedListBox clbx3;
        public System.Windows.Forms.Button btnOk;
    }
}
