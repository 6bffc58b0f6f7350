namespace LannoVo
{
    partial class FrmExportImportExcel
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
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnSelect = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnImport = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtImportOnView = new System.Windows.Forms.RadioButton();
            this.rbtImportSchedule = new System.Windows.Forms.RadioButton();
            this.rbtSeveralSchedules = new System.Windows.Forms.RadioButton();
            this.rbtScheduleFromActiveView = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnLevo = new System.Windows.Forms.Button();
            this.btnVniz = new System.Windows.Forms.Button();
            this.btnVverh = new System.Windows.Forms.Button();
            this.btnPravo = new System.Windows.Forms.Button();
            this.lbSelectedSchedules = new System.Windows.Forms.ListBox();
            this.lbAllSchedules = new System.Windows.Forms.ListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxFilter = new System.Windows.Forms.TextBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.rbtToDifferentDocs = new System.Windows.Forms.RadioButton();
            this.rbtToSeveralSheets = new System.Windows.Forms.RadioButton();
            this.rbtToOneShhet = new System.Windows.Forms.RadioButton();
            this.btnDeleteSet = new System.Windows.Forms.Button();
            this.btnSaveSets = new System.Windows.Forms.Button();
            this.tbx3 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cbx1 = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.cbxSheetsExcel = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxNewNameView = new System.Windows.Forms.TextBox();
            this.gbImportInView = new System.Windows.Forms.GroupBox();
            this.rbtPlaceInLegend = new System.Windows.Forms.RadioButton();
            this.rbtPlaceInSchedule = new System.Windows.Forms.RadioButton();
            this.rbtPlaceInDraftView = new System.Windows.Forms.RadioButton();
            this.cbxTextNotesTypes = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnGuide = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gbImportInView.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(472, 776);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Экспорт";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCancel.Location = new System.Drawing.Point(578, 776);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(278, 19);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(90, 30);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "Обзор";
            this.btnSelect.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(6, 25);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(266, 23);
            this.textBox1.TabIndex = 1;
            // 
            // btnImport
            // 
            this.btnImport.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnImport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnImport.Location = new System.Drawing.Point(366, 776);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(90, 30);
            this.btnImport.TabIndex = 4;
            this.btnImport.Text = "Импорт";
            this.btnImport.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtImportOnView);
            this.groupBox1.Controls.Add(this.rbtImportSchedule);
            this.groupBox1.Controls.Add(this.rbtSeveralSchedules);
            this.groupBox1.Controls.Add(this.rbtScheduleFromActiveView);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(259, 154);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Выбор алгоритма работы с Excel";
            // 
            // rbtImportOnView
            // 
            this.rbtImportOnView.AutoSize = true;
            this.rbtImportOnView.Location = new System.Drawing.Point(12, 125);
            this.rbtImportOnView.Name = "rbtImportOnView";
            this.rbtImportOnView.Size = new System.Drawing.Size(192, 19);
            this.rbtImportOnView.TabIndex = 0;
            this.rbtImportOnView.TabStop = true;
            this.rbtImportOnView.Text = "Импорт спецификации на вид";
            this.rbtImportOnView.UseVisualStyleBackColor = false;
            // 
            // rbtImportSchedule
            // 
            this.rbtImportSchedule.AutoSize = true;
            this.rbtImportSchedule.Location = new System.Drawing.Point(12, 94);
            this.rbtImportSchedule.Name = "rbtImportSchedule";
            this.rbtImportSchedule.Size = new System.Drawing.Size(236, 19);
            this.rbtImportSchedule.TabIndex = 0;
            this.rbtImportSchedule.TabStop = true;
            this.rbtImportSchedule.Text = "Импорт выгруженной спецификации ";
            this.rbtImportSchedule.UseVisualStyleBackColor = false;
            // 
            // rbtSeveralSchedules
            // 
            this.rbtSeveralSchedules.AutoSize = true;
            this.rbtSeveralSchedules.Location = new System.Drawing.Point(12, 63);
            this.rbtSeveralSchedules.Name = "rbtSeveralSchedules";
            this.rbtSeveralSchedules.Size = new System.Drawing.Size(230, 19);
            this.rbtSeveralSchedules.TabIndex = 0;
            this.rbtSeveralSchedules.TabStop = true;
            this.rbtSeveralSchedules.Text = "Несколько указанных спецификаций";
            this.rbtSeveralSchedules.UseVisualStyleBackColor = false;
            // 
            // rbtScheduleFromActiveView
            // 
            this.rbtScheduleFromActiveView.AutoSize = true;
            this.rbtScheduleFromActiveView.Location = new System.Drawing.Point(12, 35);
            this.rbtScheduleFromActiveView.Name = "rbtScheduleFromActiveView";
            this.rbtScheduleFromActiveView.Size = new System.Drawing.Size(237, 19);
            this.rbtScheduleFromActiveView.TabIndex = 0;
            this.rbtScheduleFromActiveView.TabStop = true;
            this.rbtScheduleFromActiveView.Text = "Одну спецификацию с активного вида";
            this.rbtScheduleFromActiveView.UseVisualStyleBackColor = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Controls.Add(this.btnSelect);
            this.groupBox2.Location = new System.Drawing.Point(288, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(380, 60);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Выберите папку для выгрузки";
            // 
            // btnLevo
            // 
            this.btnLevo.Location = new System.Drawing.Point(272, 275);
            this.btnLevo.Name = "btnLevo";
            this.btnLevo.Size = new System.Drawing.Size(64, 23);
            this.btnLevo.TabIndex = 26;
            this.btnLevo.Text = "<-";
            this.btnLevo.UseVisualStyleBackColor = true;
            // 
            // btnVniz
            // 
            this.btnVniz.Location = new System.Drawing.Point(612, 275);
            this.btnVniz.Name = "btnVniz";
            this.btnVniz.Size = new System.Drawing.Size(28, 23);
            this.btnVniz.TabIndex = 27;
            this.btnVniz.Text = "↓";
            this.btnVniz.UseVisualStyleBackColor = true;
            // 
            // btnVverh
            // 
            this.btnVverh.Location = new System.Drawing.Point(612, 246);
            this.btnVverh.Name = "btnVverh";
            this.btnVverh.Size = new System.Drawing.Size(28, 23);
            this.btnVverh.TabIndex = 28;
            this.btnVverh.Text = "↑";
            this.btnVverh.UseVisualStyleBackColor = true;
            // 
            // btnPravo
            // 
            this.btnPravo.Location = new System.Drawing.Point(272, 246);
            this.btnPravo.Name = "btnPravo";
            this.btnPravo.Size = new System.Drawing.Size(64, 23);
            this.btnPravo.TabIndex = 29;
            this.btnPravo.Text = "->";
            this.btnPravo.UseVisualStyleBackColor = true;
            // 
            // lbSelectedSchedules
            // 
            this.lbSelectedSchedules.FormattingEnabled = true;
            this.lbSelectedSchedules.HorizontalScrollbar = true;
            this.lbSelectedSchedules.ItemHeight = 15;
            this.lbSelectedSchedules.Location = new System.Drawing.Point(357, 119);
            this.lbSelectedSchedules.Name = "lbSelectedSchedules";
            this.lbSelectedSchedules.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbSelectedSchedules.Size = new System.Drawing.Size(249, 319);
            this.lbSelectedSchedules.TabIndex = 24;
            // 
            // lbAllSchedules
            // 
            this.lbAllSchedules.FormattingEnabled = true;
            this.lbAllSchedules.HorizontalScrollbar = true;
            this.lbAllSchedules.ItemHeight = 15;
            this.lbAllSchedules.Location = new System.Drawing.Point(6, 119);
            this.lbAllSchedules.Name = "lbAllSchedules";
            this.lbAllSchedules.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbAllSchedules.Size = new System.Drawing.Size(249, 319);
            this.lbAllSchedules.TabIndex = 25;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.tbxFilter);
            this.groupBox3.Controls.Add(this.comboBox1);
            this.groupBox3.Controls.Add(this.rbtToDifferentDocs);
            this.groupBox3.Controls.Add(this.rbtToSeveralSheets);
            this.groupBox3.Controls.Add(this.rbtToOneShhet);
            this.groupBox3.Controls.Add(this.btnDeleteSet);
            this.groupBox3.Controls.Add(this.btnSaveSets);
            this.groupBox3.Controls.Add(this.tbx3);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.lbSelectedSchedules);
            this.groupBox3.Controls.Add(this.btnLevo);
            this.groupBox3.Controls.Add(this.lbAllSchedules);
            this.groupBox3.Controls.Add(this.btnVniz);
            this.groupBox3.Controls.Add(this.btnPravo);
            this.groupBox3.Controls.Add(this.btnVverh);
            this.groupBox3.Location = new System.Drawing.Point(12, 298);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(656, 472);
            this.groupBox3.TabIndex = 30;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Настройки для выгрузки нескольких спецификаций";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 95);
            this.label5.MaximumSize = new System.Drawing.Size(250, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 15);
            this.label5.TabIndex = 37;
            this.label5.Text = "Фильтр";
            // 
            // tbxFilter
            // 
            this.tbxFilter.Location = new System.Drawing.Point(80, 94);
            this.tbxFilter.Name = "tbxFilter";
            this.tbxFilter.Size = new System.Drawing.Size(175, 23);
            this.tbxFilter.TabIndex = 36;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(354, 19);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(201, 23);
            this.comboBox1.TabIndex = 33;
            // 
            // rbtToDifferentDocs
            // 
            this.rbtToDifferentDocs.AutoSize = true;
            this.rbtToDifferentDocs.Location = new System.Drawing.Point(12, 71);
            this.rbtToDifferentDocs.Name = "rbtToDifferentDocs";
            this.rbtToDifferentDocs.Size = new System.Drawing.Size(139, 19);
            this.rbtToDifferentDocs.TabIndex = 0;
            this.rbtToDifferentDocs.TabStop = true;
            this.rbtToDifferentDocs.Text = "В разные документы";
            this.rbtToDifferentDocs.UseVisualStyleBackColor = false;
            // 
            // rbtToSeveralSheets
            // 
            this.rbtToSeveralSheets.AutoSize = true;
            this.rbtToSeveralSheets.Location = new System.Drawing.Point(12, 48);
            this.rbtToSeveralSheets.Name = "rbtToSeveralSheets";
            this.rbtToSeveralSheets.Size = new System.Drawing.Size(120, 19);
            this.rbtToSeveralSheets.TabIndex = 0;
            this.rbtToSeveralSheets.TabStop = true;
            this.rbtToSeveralSheets.Text = "На разные листы";
            this.rbtToSeveralSheets.UseVisualStyleBackColor = false;
            // 
            // rbtToOneShhet
            // 
            this.rbtToOneShhet.AutoSize = true;
            this.rbtToOneShhet.Location = new System.Drawing.Point(12, 25);
            this.rbtToOneShhet.Name = "rbtToOneShhet";
            this.rbtToOneShhet.Size = new System.Drawing.Size(98, 19);
            this.rbtToOneShhet.TabIndex = 0;
            this.rbtToOneShhet.TabStop = true;
            this.rbtToOneShhet.Text = "На один лист";
            this.rbtToOneShhet.UseVisualStyleBackColor = false;
            // 
            // btnDeleteSet
            // 
            this.btnDeleteSet.Location = new System.Drawing.Point(561, 19);
            this.btnDeleteSet.Name = "btnDeleteSet";
            this.btnDeleteSet.Size = new System.Drawing.Size(83, 23);
            this.btnDeleteSet.TabIndex = 34;
            this.btnDeleteSet.Text = "Удалить";
            this.btnDeleteSet.UseVisualStyleBackColor = true;
            // 
            // btnSaveSets
            // 
            this.btnSaveSets.Location = new System.Drawing.Point(561, 55);
            this.btnSaveSets.Name = "btnSaveSets";
            this.btnSaveSets.Size = new System.Drawing.Size(83, 23);
            this.btnSaveSets.TabIndex = 35;
            this.btnSaveSets.Text = "Сохранить";
            this.btnSaveSets.UseVisualStyleBackColor = true;
            // 
            // tbx3
            // 
            this.tbx3.Location = new System.Drawing.Point(354, 55);
            this.tbx3.Name = "tbx3";
            this.tbx3.Size = new System.Drawing.Size(201, 23);
            this.tbx3.TabIndex = 30;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(180, 59);
            this.label7.MaximumSize = new System.Drawing.Size(250, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(118, 15);
            this.label7.TabIndex = 31;
            this.label7.Text = "Введите имя набора";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(180, 23);
            this.label6.MaximumSize = new System.Drawing.Size(250, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 15);
            this.label6.TabIndex = 32;
            this.label6.Text = "Выбрать набор";
            // 
            // cbx1
            // 
            this.cbx1.AutoSize = true;
            this.cbx1.Location = new System.Drawing.Point(293, 81);
            this.cbx1.Name = "cbx1";
            this.cbx1.Size = new System.Drawing.Size(381, 19);
            this.cbx1.TabIndex = 31;
            this.cbx1.Text = "Спецификация будет после экспорта обратно импортироваться";
            this.cbx1.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.textBox2);
            this.groupBox4.Controls.Add(this.button1);
            this.groupBox4.Location = new System.Drawing.Point(288, 105);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(380, 61);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Выберите файл .xlsx для импорта";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(6, 25);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(266, 23);
            this.textBox2.TabIndex = 1;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(278, 19);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 30);
            this.button1.TabIndex = 2;
            this.button1.Text = "Обзор";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnSelectAndOpenExcel_Click);
            // 
            // cbxSheetsExcel
            // 
            this.cbxSheetsExcel.FormattingEnabled = true;
            this.cbxSheetsExcel.Location = new System.Drawing.Point(6, 40);
            this.cbxSheetsExcel.Name = "cbxSheetsExcel";
            this.cbxSheetsExcel.Size = new System.Drawing.Size(194, 23);
            this.cbxSheetsExcel.TabIndex = 33;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 21);
            this.label1.MaximumSize = new System.Drawing.Size(250, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(133, 15);
            this.label1.TabIndex = 32;
            this.label1.Text = "Выберите лист из Excel";
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnYouTube.BackColor = System.Drawing.SystemColors.Control;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::LannoVo.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(18, 776);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 32;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 64);
            this.label2.MaximumSize = new System.Drawing.Size(250, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 15);
            this.label2.TabIndex = 32;
            this.label2.Text = "Введите имя нового вида";
            // 
            // tbxNewNameView
            // 
            this.tbxNewNameView.Location = new System.Drawing.Point(6, 86);
            this.tbxNewNameView.Name = "tbxNewNameView";
            this.tbxNewNameView.Size = new System.Drawing.Size(194, 23);
            this.tbxNewNameView.TabIndex = 1;
            // 
            // gbImportInView
            // 
            this.gbImportInView.Controls.Add(this.rbtPlaceInLegend);
            this.gbImportInView.Controls.Add(this.rbtPlaceInSchedule);
            this.gbImportInView.Controls.Add(this.rbtPlaceInDraftView);
            this.gbImportInView.Controls.Add(this.tbxNewNameView);
            this.gbImportInView.Controls.Add(this.cbxTextNotesTypes);
            this.gbImportInView.Controls.Add(this.cbxSheetsExcel);
            this.gbImportInView.Controls.Add(this.label4);
            this.gbImportInView.Controls.Add(this.label3);
            this.gbImportInView.Controls.Add(this.label1);
            this.gbImportInView.Controls.Add(this.label2);
            this.gbImportInView.Location = new System.Drawing.Point(12, 172);
            this.gbImportInView.Name = "gbImportInView";
            this.gbImportInView.Size = new System.Drawing.Size(656, 120);
            this.gbImportInView.TabIndex = 33;
            this.gbImportInView.TabStop = false;
            this.gbImportInView.Text = "Настройки импорта на вид";
            // 
            // rbtPlaceInLegend
            // 
            this.rbtPlaceInLegend.AutoSize = true;
            this.rbtPlaceInLegend.Location = new System.Drawing.Point(218, 40);
            this.rbtPlaceInLegend.Name = "rbtPlaceInLegend";
            this.rbtPlaceInLegend.Size = new System.Drawing.Size(149, 19);
            this.rbtPlaceInLegend.TabIndex = 34;
            this.rbtPlaceInLegend.TabStop = true;
            this.rbtPlaceInLegend.Text = "Разместить на легенде";
            this.rbtPlaceInLegend.UseVisualStyleBackColor = true;
            // 
            // rbtPlaceInSchedule
            // 
            this.rbtPlaceInSchedule.AutoSize = true;
            this.rbtPlaceInSchedule.Location = new System.Drawing.Point(218, 89);
            this.rbtPlaceInSchedule.Name = "rbtPlaceInSchedule";
            this.rbtPlaceInSchedule.Size = new System.Drawing.Size(188, 19);
            this.rbtPlaceInSchedule.TabIndex = 34;
            this.rbtPlaceInSchedule.TabStop = true;
            this.rbtPlaceInSchedule.Text = "Разместить на спецификации";
            this.rbtPlaceInSchedule.UseVisualStyleBackColor = true;
            // 
            // rbtPlaceInDraftView
            // 
            this.rbtPlaceInDraftView.AutoSize = true;
            this.rbtPlaceInDraftView.Location = new System.Drawing.Point(218, 64);
            this.rbtPlaceInDraftView.Name = "rbtPlaceInDraftView";
            this.rbtPlaceInDraftView.Size = new System.Drawing.Size(197, 19);
            this.rbtPlaceInDraftView.TabIndex = 34;
            this.rbtPlaceInDraftView.TabStop = true;
            this.rbtPlaceInDraftView.Text = "Разместить на чертежном виде";
            this.rbtPlaceInDraftView.UseVisualStyleBackColor = true;
            // 
            // cbxTextNotesTypes
            // 
            this.cbxTextNotesTypes.FormattingEnabled = true;
            this.cbxTextNotesTypes.Location = new System.Drawing.Point(412, 41);
            this.cbxTextNotesTypes.Name = "cbxTextNotesTypes";
            this.cbxTextNotesTypes.Size = new System.Drawing.Size(221, 23);
            this.cbxTextNotesTypes.TabIndex = 33;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(410, 21);
            this.label4.MaximumSize = new System.Drawing.Size(250, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 15);
            this.label4.TabIndex = 32;
            this.label4.Text = "Выберите тип текста";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(237, 16);
            this.label3.MaximumSize = new System.Drawing.Size(250, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(146, 15);
            this.label3.TabIndex = 32;
            this.label3.Text = "Выберите где разместить";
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
            this.btnGuide.Image = global::LannoVo.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(64, 776);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 34;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // FrmExportImportExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(686, 813);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.gbImportInView);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.cbx1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "FrmExportImportExcel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Экспорт Импорт Эксель";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmExportImportExcel_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.gbImportInView.ResumeLayout(false);
            this.gbImportInView.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
