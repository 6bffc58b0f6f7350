namespace SolraTro
{
    partial class FrmCheckAndReport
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtExcel = new System.Windows.Forms.RadioButton();
            this.rbtTxt = new System.Windows.Forms.RadioButton();
            this.chbxSaveInFolder = new System.Windows.Forms.CheckBox();
            this.tbxPathToSave = new System.Windows.Forms.TextBox();
            this.btnSelectFolder = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tbsNameFile = new System.Windows.Forms.TextBox();
            this.chbxCloseReport = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtExcel);
            this.groupBox1.Controls.Add(this.rbtTxt);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Size = new System.Drawing.Size(140, 50);
            this.groupBox1.Text = "Отчет";
            // 
            // rbtExcel
            // 
            this.rbtExcel.AutoSize = true;
            this.rbtExcel.Location = new System.Drawing.Point(12, 22);
            this.rbtExcel.Text = "Excel";
            // 
            // rbtTxt
            // 
            this.rbtTxt.AutoSize = true;
            this.rbtTxt.Location = new System.Drawing.Point(72, 22);
            this.rbtTxt.Text = "txt";
            // 
            // chbxSaveInFolder
            // 
            this.chbxSaveInFolder.AutoSize = true;
            this.chbxSaveInFolder.Location = new System.Drawing.Point(12, 72);
            this.chbxSaveInFolder.Text = "Сохранить в папку";
            // 
            // tbxPathToSave
            // 
            this.tbxPathToSave.Location = new System.Drawing.Point(12, 98);
            this.tbxPathToSave.Size = new System.Drawing.Size(240, 23);
            // 
            // btnSelectFolder
            // 
            this.btnSelectFolder.Location = new System.Drawing.Point(262, 96);
            this.btnSelectFolder.Size = new System.Drawing.Size(90, 25);
            this.btnSelectFolder.Text = "Обзор";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 130);
            this.label1.Text = "Имя файла";
            // 
            // tbsNameFile
            // 
            this.tbsNameFile.Location = new System.Drawing.Point(12, 150);
            this.tbsNameFile.Size = new System.Drawing.Size(340, 23);
            // 
            // chbxCloseReport
            // 
            this.chbxCloseReport.AutoSize = true;
            this.chbxCloseReport.Location = new System.Drawing.Point(12, 182);
            this.chbxCloseReport.Text = "Закрыть отчет после сохранения";
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(262, 208);
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.Text = "Проверить";
            // 
            // FrmCheckAndReport
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(364, 248);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chbxSaveInFolder);
            this.Controls.Add(this.tbxPathToSave);
            this.Controls.Add(this.btnSelectFolder);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbsNameFile);
            this.Controls.Add(this.chbxCloseReport);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "FrmCheckAndReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Проверка и отчет";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.RadioButton rbtExcel;
        public System.Windows.Forms.RadioButton rbtTxt;
        public System.Windows.Forms.CheckBox chbxSaveInFolder;
        public System.Windows.Forms.TextBox tbxPathToSave;
        private System.Windows.Forms.Button btnSelectFolder;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbsNameFile;
        public System.Windows.Forms.CheckBox chbxCloseReport;
        public System.Windows.Forms.Button btnOk;
    }
}
