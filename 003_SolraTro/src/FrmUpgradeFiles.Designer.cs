namespace SolraTro
{
    partial class FrmUpgradeFiles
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
            this.chbxModelsInFolder = new System.Windows.Forms.CheckBox();
            this.cbxModels = new System.Windows.Forms.CheckedListBox();
            this.chbxFamiliesInFolder = new System.Windows.Forms.CheckBox();
            this.cbxFamilies = new System.Windows.Forms.CheckedListBox();
            this.chbxTempatesInFolder = new System.Windows.Forms.CheckBox();
            this.cbxTempates = new System.Windows.Forms.CheckedListBox();
            this.chbxDeleteCopy = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Text = "Папка с файлами";
            // 
            // tbx1
            // 
            this.tbx1.Location = new System.Drawing.Point(12, 34);
            this.tbx1.Size = new System.Drawing.Size(560, 23);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(582, 32);
            this.btnSelect.Size = new System.Drawing.Size(90, 25);
            this.btnSelect.Text = "Обзор";
            // 
            // chbxModelsInFolder
            // 
            this.chbxModelsInFolder.AutoSize = true;
            this.chbxModelsInFolder.Location = new System.Drawing.Point(12, 68);
            this.chbxModelsInFolder.Text = "Модели с вложенными папками";
            // 
            // cbxModels
            // 
            this.cbxModels.CheckOnClick = true;
            this.cbxModels.Location = new System.Drawing.Point(12, 92);
            this.cbxModels.Size = new System.Drawing.Size(212, 300);
            // 
            // chbxFamiliesInFolder
            // 
            this.chbxFamiliesInFolder.AutoSize = true;
            this.chbxFamiliesInFolder.Location = new System.Drawing.Point(236, 68);
            this.chbxFamiliesInFolder.Text = "Семейства с вложенными папками";
            // 
            // cbxFamilies
            // 
            this.cbxFamilies.CheckOnClick = true;
            this.cbxFamilies.Location = new System.Drawing.Point(236, 92);
            this.cbxFamilies.Size = new System.Drawing.Size(212, 300);
            // 
            // chbxTempatesInFolder
            // 
            this.chbxTempatesInFolder.AutoSize = true;
            this.chbxTempatesInFolder.Location = new System.Drawing.Point(460, 68);
            this.chbxTempatesInFolder.Text = "Шаблоны с вложенными папками";
            // 
            // cbxTempates
            // 
            this.cbxTempates.CheckOnClick = true;
            this.cbxTempates.Location = new System.Drawing.Point(460, 92);
            this.cbxTempates.Size = new System.Drawing.Size(212, 300);
            // 
            // chbxDeleteCopy
            // 
            this.chbxDeleteCopy.AutoSize = true;
            this.chbxDeleteCopy.Location = new System.Drawing.Point(12, 404);
            this.chbxDeleteCopy.Text = "Удалить резервные копии";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(582, 400);
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.Text = "Обновить";
            // 
            // FrmUpgradeFiles
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(684, 440);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbx1);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.chbxModelsInFolder);
            this.Controls.Add(this.cbxModels);
            this.Controls.Add(this.chbxFamiliesInFolder);
            this.Controls.Add(this.cbxFamilies);
            this.Controls.Add(this.chbxTempatesInFolder);
            this.Controls.Add(this.cbxTempates);
            this.Controls.Add(this.chbxDeleteCopy);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "FrmUpgradeFiles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Обновить файлы";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbx1;
        private System.Windows.Forms.Button btnSelect;
        public System.Windows.Forms.CheckBox chbxModelsInFolder;
        public System.Windows.Forms.CheckedListBox cbxModels;
        public System.Windows.Forms.CheckBox chbxFamiliesInFolder;
        public System.Windows.Forms.CheckedListBox cbxFamilies;
        public System.Windows.Forms.CheckBox chbxTempatesInFolder;
        public System.Windows.Forms.CheckedListBox cbxTempates;
        public System.Windows.Forms.CheckBox chbxDeleteCopy;
        public System.Windows.Forms.Button btnOk;
    }
}
