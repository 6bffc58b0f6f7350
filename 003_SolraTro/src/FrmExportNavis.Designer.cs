namespace SolraTro
{
    partial class FrmExportNavis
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
            this.label2 = new System.Windows.Forms.Label();
            this.cmb1 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxExport = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbx2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxCoeffFaset = new System.Windows.Forms.TextBox();
            this.cbx2 = new System.Windows.Forms.CheckBox();
            this.cbx3 = new System.Windows.Forms.CheckBox();
            this.cbx4 = new System.Windows.Forms.CheckBox();
            this.chbxConvertElementProperties = new System.Windows.Forms.CheckBox();
            this.chbxDivideFileIntoLevels = new System.Windows.Forms.CheckBox();
            this.chbxExportElementIds = new System.Windows.Forms.CheckBox();
            this.chbxExportParts = new System.Windows.Forms.CheckBox();
            this.chbxExportUrls = new System.Windows.Forms.CheckBox();
            this.chbxFindMissingMaterials = new System.Windows.Forms.CheckBox();
            this.chbxSeparateSite = new System.Windows.Forms.CheckBox();
            this.cbxCloseWorksets = new System.Windows.Forms.CheckBox();
            this.chbxUnloadLinksWhileOpen = new System.Windows.Forms.CheckBox();
            this.chbxDetachModel = new System.Windows.Forms.CheckBox();
            this.chbxOpenFolders = new System.Windows.Forms.CheckBox();
            this.chbxShowReport = new System.Windows.Forms.CheckBox();
            this.tbx3 = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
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
            this.chlbxModels.Size = new System.Drawing.Size(360, 400);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(12, 472);
            this.checkBox1.Text = "Выбрать все";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(390, 12);
            this.label2.Text = "Координаты";
            // 
            // cmb1
            // 
            this.cmb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb1.Location = new System.Drawing.Point(390, 34);
            this.cmb1.Size = new System.Drawing.Size(300, 23);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(390, 62);
            this.label3.Text = "Выгружать";
            // 
            // cbxExport
            // 
            this.cbxExport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxExport.Location = new System.Drawing.Point(390, 84);
            this.cbxExport.Size = new System.Drawing.Size(300, 23);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(390, 112);
            this.label4.Text = "Имя 3D вида (если в списке видов нет)";
            // 
            // tbx2
            // 
            this.tbx2.Location = new System.Drawing.Point(390, 134);
            this.tbx2.Size = new System.Drawing.Size(300, 23);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(390, 162);
            this.label5.Text = "Коэффициент фасетизации";
            // 
            // tbxCoeffFaset
            // 
            this.tbxCoeffFaset.Location = new System.Drawing.Point(390, 184);
            this.tbxCoeffFaset.Size = new System.Drawing.Size(100, 23);
            // 
            // cbx2
            // 
            this.cbx2.AutoSize = true;
            this.cbx2.Name = "cbx2";
            this.cbx2.Location = new System.Drawing.Point(390, 214);
            this.cbx2.Text = "Выгружать связи";
            // 
            // cbx3
            // 
            this.cbx3.AutoSize = true;
            this.cbx3.Name = "cbx3";
            this.cbx3.Location = new System.Drawing.Point(390, 238);
            this.cbx3.Text = "Геометрия помещений";
            // 
            // cbx4
            // 
            this.cbx4.AutoSize = true;
            this.cbx4.Name = "cbx4";
            this.cbx4.Location = new System.Drawing.Point(390, 262);
            this.cbx4.Text = "Помещения как атрибут";
            // 
            // chbxConvertElementProperties
            // 
            this.chbxConvertElementProperties.AutoSize = true;
            this.chbxConvertElementProperties.Name = "chbxConvertElementProperties";
            this.chbxConvertElementProperties.Location = new System.Drawing.Point(390, 286);
            this.chbxConvertElementProperties.Text = "Преобразовать свойства элементов";
            // 
            // chbxDivideFileIntoLevels
            // 
            this.chbxDivideFileIntoLevels.AutoSize = true;
            this.chbxDivideFileIntoLevels.Name = "chbxDivideFileIntoLevels";
            this.chbxDivideFileIntoLevels.Location = new System.Drawing.Point(390, 310);
            this.chbxDivideFileIntoLevels.Text = "Разделить файл по уровням";
            // 
            // chbxExportElementIds
            // 
            this.chbxExportElementIds.AutoSize = true;
            this.chbxExportElementIds.Name = "chbxExportElementIds";
            this.chbxExportElementIds.Location = new System.Drawing.Point(390, 334);
            this.chbxExportElementIds.Text = "Выгружать Id элементов";
            // 
            // chbxExportParts
            // 
            this.chbxExportParts.AutoSize = true;
            this.chbxExportParts.Name = "chbxExportParts";
            this.chbxExportParts.Location = new System.Drawing.Point(390, 358);
            this.chbxExportParts.Text = "Выгружать части";
            // 
            // chbxExportUrls
            // 
            this.chbxExportUrls.AutoSize = true;
            this.chbxExportUrls.Name = "chbxExportUrls";
            this.chbxExportUrls.Location = new System.Drawing.Point(390, 382);
            this.chbxExportUrls.Text = "Выгружать URL";
            // 
            // chbxFindMissingMaterials
            // 
            this.chbxFindMissingMaterials.AutoSize = true;
            this.chbxFindMissingMaterials.Name = "chbxFindMissingMaterials";
            this.chbxFindMissingMaterials.Location = new System.Drawing.Point(390, 406);
            this.chbxFindMissingMaterials.Text = "Найти отсутствующие материалы";
            // 
            // chbxSeparateSite
            // 
            this.chbxSeparateSite.AutoSize = true;
            this.chbxSeparateSite.Name = "chbxSeparateSite";
            this.chbxSeparateSite.Location = new System.Drawing.Point(390, 430);
            this.chbxSeparateSite.Text = "Каждая площадка отдельным файлом";
            // 
            // cbxCloseWorksets
            // 
            this.cbxCloseWorksets.AutoSize = true;
            this.cbxCloseWorksets.Name = "cbxCloseWorksets";
            this.cbxCloseWorksets.Location = new System.Drawing.Point(390, 454);
            this.cbxCloseWorksets.Text = "Не открывать рабочие наборы, имя которых содержит (через запятую)";
            // 
            // tbx3
            // 
            this.tbx3.Location = new System.Drawing.Point(390, 478);
            this.tbx3.Size = new System.Drawing.Size(300, 23);
            // 
            // chbxUnloadLinksWhileOpen
            // 
            this.chbxUnloadLinksWhileOpen.AutoSize = true;
            this.chbxUnloadLinksWhileOpen.Name = "chbxUnloadLinksWhileOpen";
            this.chbxUnloadLinksWhileOpen.Location = new System.Drawing.Point(390, 508);
            this.chbxUnloadLinksWhileOpen.Text = "Выгрузить связи при открытии";
            // 
            // chbxDetachModel
            // 
            this.chbxDetachModel.AutoSize = true;
            this.chbxDetachModel.Name = "chbxDetachModel";
            this.chbxDetachModel.Location = new System.Drawing.Point(390, 532);
            this.chbxDetachModel.Text = "Отсоединить от хранилища";
            // 
            // chbxOpenFolders
            // 
            this.chbxOpenFolders.AutoSize = true;
            this.chbxOpenFolders.Name = "chbxOpenFolders";
            this.chbxOpenFolders.Location = new System.Drawing.Point(390, 556);
            this.chbxOpenFolders.Text = "Открыть папки выгрузки";
            // 
            // chbxShowReport
            // 
            this.chbxShowReport.AutoSize = true;
            this.chbxShowReport.Name = "chbxShowReport";
            this.chbxShowReport.Location = new System.Drawing.Point(390, 580);
            this.chbxShowReport.Text = "Показать отчет";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(600, 610);
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.Text = "Выгрузить";
            // 
            // FrmExportNavis
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(704, 650);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbx1);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.chlbxModels);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmb1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbxExport);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbx2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbxCoeffFaset);
            this.Controls.Add(this.cbx2);
            this.Controls.Add(this.cbx3);
            this.Controls.Add(this.cbx4);
            this.Controls.Add(this.chbxConvertElementProperties);
            this.Controls.Add(this.chbxDivideFileIntoLevels);
            this.Controls.Add(this.chbxExportElementIds);
            this.Controls.Add(this.chbxExportParts);
            this.Controls.Add(this.chbxExportUrls);
            this.Controls.Add(this.chbxFindMissingMaterials);
            this.Controls.Add(this.chbxSeparateSite);
            this.Controls.Add(this.cbxCloseWorksets);
            this.Controls.Add(this.chbxUnloadLinksWhileOpen);
            this.Controls.Add(this.chbxDetachModel);
            this.Controls.Add(this.chbxOpenFolders);
            this.Controls.Add(this.chbxShowReport);
            this.Controls.Add(this.tbx3);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "FrmExportNavis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Выгрузка в Navisworks";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbx1;
        private System.Windows.Forms.Button btnSelect;
        public System.Windows.Forms.CheckedListBox chlbxModels;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.ComboBox cmb1;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cbxExport;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbx2;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbxCoeffFaset;
        public System.Windows.Forms.CheckBox cbx2;
        public System.Windows.Forms.CheckBox cbx3;
        public System.Windows.Forms.CheckBox cbx4;
        public System.Windows.Forms.CheckBox chbxConvertElementProperties;
        public System.Windows.Forms.CheckBox chbxDivideFileIntoLevels;
        public System.Windows.Forms.CheckBox chbxExportElementIds;
        public System.Windows.Forms.CheckBox chbxExportParts;
        public System.Windows.Forms.CheckBox chbxExportUrls;
        public System.Windows.Forms.CheckBox chbxFindMissingMaterials;
        public System.Windows.Forms.CheckBox chbxSeparateSite;
        public System.Windows.Forms.CheckBox cbxCloseWorksets;
        public System.Windows.Forms.CheckBox chbxUnloadLinksWhileOpen;
        public System.Windows.Forms.CheckBox chbxDetachModel;
        public System.Windows.Forms.CheckBox chbxOpenFolders;
        public System.Windows.Forms.CheckBox chbxShowReport;
        public System.Windows.Forms.TextBox tbx3;
        public System.Windows.Forms.Button btnOk;
    }
}
