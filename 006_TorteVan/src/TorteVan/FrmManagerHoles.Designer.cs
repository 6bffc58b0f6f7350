namespace TorteVan
{
    partial class FrmManagerHoles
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.numberHole = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.status = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cat2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cat1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Osnova = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.agreeAR = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.agreeKR = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.agreeIOS = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lastDateTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastUser = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.holeToDelete = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxLevels = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxMarkaRazdels = new System.Windows.Forms.ComboBox();
            this.cbxRol = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtUnAgree = new System.Windows.Forms.RadioButton();
            this.rbtAgree = new System.Windows.Forms.RadioButton();
            this.chbxSeeInThreeD = new System.Windows.Forms.CheckBox();
            this.chbxFilterByDate = new System.Windows.Forms.CheckBox();
            this.dateStart = new System.Windows.Forms.DateTimePicker();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.dateEnd = new System.Windows.Forms.DateTimePicker();
            this.btnCustomFolters = new System.Windows.Forms.Button();
            this.btnCheckIntersect = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnClearHistory = new System.Windows.Forms.Button();
            this.btnWriteHistoryInParameter = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnCard = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToDeleteRows = false;
            this.dgv2.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgv2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv2.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numberHole,
            this.Number,
            this.status,
            this.cat2,
            this.cat1,
            this.Osnova,
            this.id2,
            this.agreeAR,
            this.agreeKR,
            this.agreeIOS,
            this.lastDateTime,
            this.lastUser,
            this.holeToDelete});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv2.Location = new System.Drawing.Point(16, 126);
            this.dgv2.Margin = new System.Windows.Forms.Padding(4);
            this.dgv2.Name = "dgv2";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.RowHeadersWidth = 51;
            this.dgv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv2.Size = new System.Drawing.Size(1309, 735);
            this.dgv2.TabIndex = 1;
            // 
            // numberHole
            // 
            this.numberHole.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.numberHole.HeaderText = "Номер";
            this.numberHole.MinimumWidth = 6;
            this.numberHole.Name = "numberHole";
            this.numberHole.Width = 50;
            // 
            // Number
            // 
            this.Number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Number.HeaderText = "Id";
            this.Number.MinimumWidth = 6;
            this.Number.Name = "Number";
            this.Number.Width = 125;
            // 
            // status
            // 
            this.status.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.status.HeaderText = "Уровень";
            this.status.MinimumWidth = 6;
            this.status.Name = "status";
            this.status.Width = 125;
            // 
            // cat2
            // 
            this.cat2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cat2.HeaderText = "Раздел";
            this.cat2.MinimumWidth = 6;
            this.cat2.Name = "cat2";
            this.cat2.Width = 50;
            // 
            // cat1
            // 
            this.cat1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.cat1.HeaderText = "Форма";
            this.cat1.MinimumWidth = 6;
            this.cat1.Name = "cat1";
            // 
            // Osnova
            // 
            this.Osnova.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Osnova.HeaderText = "Основа";
            this.Osnova.MinimumWidth = 6;
            this.Osnova.Name = "Osnova";
            this.Osnova.Width = 125;
            // 
            // id2
            // 
            this.id2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.id2.HeaderText = "Размер";
            this.id2.MinimumWidth = 6;
            this.id2.Name = "id2";
            this.id2.Width = 125;
            // 
            // agreeAR
            // 
            this.agreeAR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.agreeAR.HeaderText = "Согласование АР";
            this.agreeAR.MinimumWidth = 6;
            this.agreeAR.Name = "agreeAR";
            this.agreeAR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.agreeAR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // agreeKR
            // 
            this.agreeKR.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.agreeKR.HeaderText = "Согласование КР";
            this.agreeKR.MinimumWidth = 6;
            this.agreeKR.Name = "agreeKR";
            this.agreeKR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.agreeKR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // agreeIOS
            // 
            this.agreeIOS.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.agreeIOS.HeaderText = "Согласование ИОС";
            this.agreeIOS.MinimumWidth = 6;
            this.agreeIOS.Name = "agreeIOS";
            this.agreeIOS.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.agreeIOS.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // lastDateTime
            // 
            this.lastDateTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.lastDateTime.HeaderText = "Последняя дата изменения";
            this.lastDateTime.Name = "lastDateTime";
            this.lastDateTime.Width = 150;
            // 
            // lastUser
            // 
            this.lastUser.HeaderText = "Последний пользователь";
            this.lastUser.Name = "lastUser";
            // 
            // holeToDelete
            // 
            this.holeToDelete.HeaderText = "На удаление";
            this.holeToDelete.Name = "holeToDelete";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 51);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 15);
            this.label1.TabIndex = 10;
            this.label1.Text = "Раздел";
            // 
            // cbxLevels
            // 
            this.cbxLevels.FormattingEnabled = true;
            this.cbxLevels.Location = new System.Drawing.Point(93, 18);
            this.cbxLevels.Margin = new System.Windows.Forms.Padding(4);
            this.cbxLevels.Name = "cbxLevels";
            this.cbxLevels.Size = new System.Drawing.Size(183, 23);
            this.cbxLevels.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 22);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 15);
            this.label2.TabIndex = 12;
            this.label2.Text = "Уровень";
            // 
            // cbxMarkaRazdels
            // 
            this.cbxMarkaRazdels.FormattingEnabled = true;
            this.cbxMarkaRazdels.Location = new System.Drawing.Point(92, 47);
            this.cbxMarkaRazdels.Margin = new System.Windows.Forms.Padding(4);
            this.cbxMarkaRazdels.Name = "cbxMarkaRazdels";
            this.cbxMarkaRazdels.Size = new System.Drawing.Size(184, 23);
            this.cbxMarkaRazdels.TabIndex = 11;
            // 
            // cbxRol
            // 
            this.cbxRol.FormattingEnabled = true;
            this.cbxRol.Items.AddRange(new object[] {
            "Все",
            "Архитектор",
            "Конструктор",
            "Инженер"});
            this.cbxRol.Location = new System.Drawing.Point(8, 23);
            this.cbxRol.Margin = new System.Windows.Forms.Padding(4);
            this.cbxRol.Name = "cbxRol";
            this.cbxRol.Size = new System.Drawing.Size(138, 23);
            this.cbxRol.TabIndex = 14;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtUnAgree);
            this.groupBox1.Controls.Add(this.rbtAgree);
            this.groupBox1.Controls.Add(this.cbxRol);
            this.groupBox1.Location = new System.Drawing.Point(287, 15);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(161, 103);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Роль";
            // 
            // rbtUnAgree
            // 
            this.rbtUnAgree.AutoSize = true;
            this.rbtUnAgree.Location = new System.Drawing.Point(8, 78);
            this.rbtUnAgree.Margin = new System.Windows.Forms.Padding(4);
            this.rbtUnAgree.Name = "rbtUnAgree";
            this.rbtUnAgree.Size = new System.Drawing.Size(97, 19);
            this.rbtUnAgree.TabIndex = 15;
            this.rbtUnAgree.TabStop = true;
            this.rbtUnAgree.Text = "Согласовано";
            this.rbtUnAgree.UseVisualStyleBackColor = true;
            // 
            // rbtAgree
            // 
            this.rbtAgree.AutoSize = true;
            this.rbtAgree.Location = new System.Drawing.Point(8, 53);
            this.rbtAgree.Margin = new System.Windows.Forms.Padding(4);
            this.rbtAgree.Name = "rbtAgree";
            this.rbtAgree.Size = new System.Drawing.Size(113, 19);
            this.rbtAgree.TabIndex = 15;
            this.rbtAgree.TabStop = true;
            this.rbtAgree.Text = "Не согласовано";
            this.rbtAgree.UseVisualStyleBackColor = true;
            // 
            // chbxSeeInThreeD
            // 
            this.chbxSeeInThreeD.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chbxSeeInThreeD.AutoSize = true;
            this.chbxSeeInThreeD.Location = new System.Drawing.Point(1188, 101);
            this.chbxSeeInThreeD.Margin = new System.Windows.Forms.Padding(4);
            this.chbxSeeInThreeD.Name = "chbxSeeInThreeD";
            this.chbxSeeInThreeD.Size = new System.Drawing.Size(137, 19);
            this.chbxSeeInThreeD.TabIndex = 16;
            this.chbxSeeInThreeD.Text = "Показать на 3D виде";
            this.chbxSeeInThreeD.UseVisualStyleBackColor = true;
            // 
            // chbxFilterByDate
            // 
            this.chbxFilterByDate.AutoSize = true;
            this.chbxFilterByDate.Location = new System.Drawing.Point(455, 20);
            this.chbxFilterByDate.Name = "chbxFilterByDate";
            this.chbxFilterByDate.Size = new System.Drawing.Size(110, 19);
            this.chbxFilterByDate.TabIndex = 65;
            this.chbxFilterByDate.Text = "Фильтр по дате";
            this.chbxFilterByDate.UseVisualStyleBackColor = true;
            // 
            // dateStart
            // 
            this.dateStart.Location = new System.Drawing.Point(481, 43);
            this.dateStart.Name = "dateStart";
            this.dateStart.Size = new System.Drawing.Size(151, 23);
            this.dateStart.TabIndex = 66;
            // 
            // lblFrom
            // 
            this.lblFrom.AutoSize = true;
            this.lblFrom.Location = new System.Drawing.Point(455, 46);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(21, 15);
            this.lblFrom.TabIndex = 67;
            this.lblFrom.Text = "От";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(455, 72);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(22, 15);
            this.lblTo.TabIndex = 69;
            this.lblTo.Text = "До";
            // 
            // dateEnd
            // 
            this.dateEnd.Location = new System.Drawing.Point(481, 69);
            this.dateEnd.Name = "dateEnd";
            this.dateEnd.Size = new System.Drawing.Size(151, 23);
            this.dateEnd.TabIndex = 68;
            // 
            // btnCustomFolters
            // 
            this.btnCustomFolters.Image = global::TorteVan.Properties.Resources.BS_Фильтр_32_96dpi;
            this.btnCustomFolters.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCustomFolters.Location = new System.Drawing.Point(19, 76);
            this.btnCustomFolters.Margin = new System.Windows.Forms.Padding(4);
            this.btnCustomFolters.Name = "btnCustomFolters";
            this.btnCustomFolters.Size = new System.Drawing.Size(120, 40);
            this.btnCustomFolters.TabIndex = 75;
            this.btnCustomFolters.Text = "    Фильтры";
            this.btnCustomFolters.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCustomFolters.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCustomFolters.UseVisualStyleBackColor = true;
            this.btnCustomFolters.Click += new System.EventHandler(this.btnCustomFolters_Click);
            // 
            // btnCheckIntersect
            // 
            this.btnCheckIntersect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheckIntersect.Image = global::TorteVan.Properties.Resources.BS_Проверка_отв_на_расстояния_32_96dpi;
            this.btnCheckIntersect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheckIntersect.Location = new System.Drawing.Point(1039, 63);
            this.btnCheckIntersect.Margin = new System.Windows.Forms.Padding(4);
            this.btnCheckIntersect.Name = "btnCheckIntersect";
            this.btnCheckIntersect.Size = new System.Drawing.Size(120, 40);
            this.btnCheckIntersect.TabIndex = 73;
            this.btnCheckIntersect.Text = "Проверка расстояния";
            this.btnCheckIntersect.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCheckIntersect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCheckIntersect.UseVisualStyleBackColor = true;
            this.btnCheckIntersect.Click += new System.EventHandler(this.btnCheckIntersect_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheck.Image = global::TorteVan.Properties.Resources.BS_Проходки_проверка_2;
            this.btnCheck.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheck.Location = new System.Drawing.Point(1039, 15);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(4);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(120, 40);
            this.btnCheck.TabIndex = 72;
            this.btnCheck.Text = "Проверка размещения";
            this.btnCheck.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCheck.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnClearHistory
            // 
            this.btnClearHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearHistory.Image = global::TorteVan.Properties.Resources.BS_Удалить_историю_32_96dpi;
            this.btnClearHistory.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearHistory.Location = new System.Drawing.Point(931, 15);
            this.btnClearHistory.Margin = new System.Windows.Forms.Padding(4);
            this.btnClearHistory.Name = "btnClearHistory";
            this.btnClearHistory.Size = new System.Drawing.Size(100, 40);
            this.btnClearHistory.TabIndex = 71;
            this.btnClearHistory.Text = "Очистить историю";
            this.btnClearHistory.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClearHistory.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClearHistory.UseVisualStyleBackColor = true;
            this.btnClearHistory.Click += new System.EventHandler(this.btnClearHistory_Click);
            // 
            // btnWriteHistoryInParameter
            // 
            this.btnWriteHistoryInParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWriteHistoryInParameter.Image = global::TorteVan.Properties.Resources.BS_Записать_историю_в_параметр_32_96dpi;
            this.btnWriteHistoryInParameter.Location = new System.Drawing.Point(1167, 15);
            this.btnWriteHistoryInParameter.Margin = new System.Windows.Forms.Padding(4);
            this.btnWriteHistoryInParameter.Name = "btnWriteHistoryInParameter";
            this.btnWriteHistoryInParameter.Size = new System.Drawing.Size(100, 40);
            this.btnWriteHistoryInParameter.TabIndex = 70;
            this.btnWriteHistoryInParameter.Text = "Записать данные";
            this.btnWriteHistoryInParameter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnWriteHistoryInParameter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnWriteHistoryInParameter.UseVisualStyleBackColor = true;
            this.btnWriteHistoryInParameter.Click += new System.EventHandler(this.btnWriteHistoryInParameter_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetting.FlatAppearance.BorderSize = 0;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.Image = global::TorteVan.Properties.Resources.BS_Настройки32;
            this.btnSetting.Location = new System.Drawing.Point(1281, 53);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(32, 32);
            this.btnSetting.TabIndex = 64;
            this.btnSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYouTube.BackColor = System.Drawing.SystemColors.Control;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::TorteVan.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(884, 15);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 19;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnCard
            // 
            this.btnCard.Image = global::TorteVan.Properties.Resources.BS_История32;
            this.btnCard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCard.Location = new System.Drawing.Point(156, 76);
            this.btnCard.Margin = new System.Windows.Forms.Padding(4);
            this.btnCard.Name = "btnCard";
            this.btnCard.Size = new System.Drawing.Size(120, 40);
            this.btnCard.TabIndex = 13;
            this.btnCard.Text = "    История";
            this.btnCard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCard.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCard.UseVisualStyleBackColor = true;
            this.btnCard.Click += new System.EventHandler(this.btnCard_Click);
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGuide.BackColor = System.Drawing.SystemColors.Control;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::TorteVan.Properties.Resources.BS_info_color_241;
            this.btnGuide.Location = new System.Drawing.Point(846, 15);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 76;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // FrmManagerHoles
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1332, 865);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnCustomFolters);
            this.Controls.Add(this.btnCheckIntersect);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.btnClearHistory);
            this.Controls.Add(this.btnWriteHistoryInParameter);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.dateEnd);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dateStart);
            this.Controls.Add(this.chbxFilterByDate);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.chbxSeeInThreeD);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCard);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbxMarkaRazdels);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbxLevels);
            this.Controls.Add(this.dgv2);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FrmManagerHoles";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Менеджер отверстий";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FindChangeFrm_FormClosing);
            this.SizeChanged += new System.EventHandler(this.FrmNotes_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }        

        #endregion

        private System.Windows.Forms.DataGridViewTextBoxColumn numberHole;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn status;
        private System.Windows.Forms.DataGridViewTextBoxColumn cat2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cat1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Osnova;
        private System.Windows.Forms.DataGridViewTextBoxColumn id2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn agreeAR;
        private System.Windows.Forms.DataGridViewCheckBoxColumn agreeKR;
        private System.Windows.Forms.DataGridViewCheckBoxColumn agreeIOS;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastDateTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastUser;
        private System.Windows.Forms.DataGridViewCheckBoxColumn holeToDelete;
        private System.Windows.Forms.Button btnGuide;
    }
}
