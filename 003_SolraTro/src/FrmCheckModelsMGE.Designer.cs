namespace SolraTro
{
    partial class FrmCheckModelsMGE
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
            this.tbx1 = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.chlbxModels = new System.Windows.Forms.CheckedListBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtExcel = new System.Windows.Forms.RadioButton();
            this.rbttxt = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxPathForTxt = new System.Windows.Forms.TextBox();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.cbx1 = new System.Windows.Forms.CheckBox();
            this.tbx3 = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Text = "Список моделей (xlsx, csv)";
            // 
            // tbx1
            // 
            this.tbx1.Location = new System.Drawing.Point(12, 34);
            this.tbx1.Size = new System.Drawing.Size(260, 23);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(282, 32);
            this.btnSelect.Size = new System.Drawing.Size(90, 25);
            this.btnSelect.Text = "Обзор";
            // 
            // chlbxModels
            // 
            this.chlbxModels.CheckOnClick = true;
            this.chlbxModels.Location = new System.Drawing.Point(12, 66);
            this.chlbxModels.Size = new System.Drawing.Size(360, 220);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 292);
            this.checkBox1.Text = "Выбрать все";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtExcel);
            this.groupBox1.Controls.Add(this.rbttxt);
            this.groupBox1.Location = new System.Drawing.Point(12, 318);
            this.groupBox1.Size = new System.Drawing.Size(140, 50);
            this.groupBox1.Text = "Отчет";
            // 
            // rbtExcel
            // 
            this.rbtExcel.AutoSize = true;
            this.rbtExcel.Location = new System.Drawing.Point(12, 22);
            this.rbtExcel.Text = "Excel";
            // 
            // rbttxt
            // 
            this.rbttxt.AutoSize = true;
            this.rbttxt.Location = new System.Drawing.Point(72, 22);
            this.rbttxt.Text = "txt";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 376);
            this.label2.Text = "Папка для отчетов txt";
            // 
            // tbxPathForTxt
            // 
            this.tbxPathForTxt.Location = new System.Drawing.Point(12, 396);
            this.tbxPathForTxt.Size = new System.Drawing.Size(260, 23);
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Location = new System.Drawing.Point(282, 394);
            this.btnSelectFolder.Size = new System.Drawing.Size(90, 25);
            this.btnSelectFolder.Text = "Обзор";
            // 
            // cbx1
            // 
            this.cbx1.AutoSize = true;
            this.cbx1.Location = new System.Drawing.Point(12, 428);
            this.cbx1.Text = "Не открывать рабочие наборы, имя которых содержит (через запятую)";
            // 
            // tbx3
            // 
            this.tbx3.Location = new System.Drawing.Point(12, 452);
            this.tbx3.Size = new System.Drawing.Size(360, 23);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(282, 486);
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.Text = "Проверить";
            // 
            // FrmCheckModelsMGE
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(384, 526);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbx1);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.chlbxModels);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxPathForTxt);
            this.Controls.Add(this.btnSelectFolder);
            this.Controls.Add(this.cbx1);
            this.Controls.Add(this.tbx3);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "FrmCheckModelsMGE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Проверка моделей";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbx1;
        private System.Windows.Forms.Button btnSelect;
        public System.Windows.Forms.CheckedListBox chlbxModels;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton rbtExcel;
        public System.Windows.Forms.RadioButton rbttxt;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbxPathForTxt;
        private System.Windows.Forms.Button btnSelectFolder;
        public System.Windows.Forms.CheckBox cbx1;
        public System.Windows.Forms.TextBox tbx3;
        public System.Windows.Forms.Button btnOk;
    }
}
