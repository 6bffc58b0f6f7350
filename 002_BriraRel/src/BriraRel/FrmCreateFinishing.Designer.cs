namespace BriraRel
{
    partial class FrmCreateFinishing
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
            this.btnOk = new System.Windows.Forms.Button();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.TypeBlackWall = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeWhiteWall = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.tbxHeightWall = new System.Windows.Forms.TextBox();
            this.lbl1_Var1 = new System.Windows.Forms.Label();
            this.cbxFloorTypes = new System.Windows.Forms.ComboBox();
            this.cbxCeilingsTypes = new System.Windows.Forms.ComboBox();
            this.tbxHeightCeiling = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rbtCeilingBotton = new System.Windows.Forms.RadioButton();
            this.rbtCeilingTop = new System.Windows.Forms.RadioButton();
            this.groupBoxCeilings = new System.Windows.Forms.GroupBox();
            this.chxCeilingByRoom = new System.Windows.Forms.CheckBox();
            this.groupBoxFloors = new System.Windows.Forms.GroupBox();
            this.chxFloorByRoom = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbxHeightFloor = new System.Windows.Forms.TextBox();
            this.chbxFromFloor = new System.Windows.Forms.CheckBox();
            this.chbsToCeiling = new System.Windows.Forms.CheckBox();
            this.groupBoxWalls = new System.Windows.Forms.GroupBox();
            this.chbxCreateOpenings = new System.Windows.Forms.CheckBox();
            this.chbxUnionWalls = new System.Windows.Forms.CheckBox();
            this.btnResetStory = new System.Windows.Forms.Button();
            this.btnResetStoryRow = new System.Windows.Forms.Button();
            this.tbxHeightfromLevel = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chbxNoBoundRooms = new System.Windows.Forms.CheckBox();
            this.rbtTwoWalls = new System.Windows.Forms.RadioButton();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeWhiteWall1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.TypeWhiteWall2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.rbtOneWall = new System.Windows.Forms.RadioButton();
            this.tbxHeightWall1 = new System.Windows.Forms.TextBox();
            this.lbl1_2Var = new System.Windows.Forms.Label();
            this.lbl3_Var2 = new System.Windows.Forms.Label();
            this.chxByRoomHeight = new System.Windows.Forms.CheckBox();
            this.tbxHeightWall2 = new System.Windows.Forms.TextBox();
            this.chbxCreateWalls = new System.Windows.Forms.CheckBox();
            this.chbxCreateFloor = new System.Windows.Forms.CheckBox();
            this.chbxCreateCeiling = new System.Windows.Forms.CheckBox();
            this.cbhxCreateUnceiling = new System.Windows.Forms.CheckBox();
            this.gbxUnceiling = new System.Windows.Forms.GroupBox();
            this.rbtUnCeilingTop = new System.Windows.Forms.RadioButton();
            this.rbtUnCeilingBotton = new System.Windows.Forms.RadioButton();
            this.cbxUnceilingTypes = new System.Windows.Forms.ComboBox();
            this.chbxCreateCeilUnceiling = new System.Windows.Forms.CheckBox();
            this.tbxHeightfromLevelUnceiling = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnResetStoryUnceiling = new System.Windows.Forms.Button();
            this.tbxHeightUnceiling = new System.Windows.Forms.TextBox();
            this.btnResetStoryRowUnceiling = new System.Windows.Forms.Button();
            this.dgvUnceiling = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeWhiteWallUnceiling = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.cbxSets = new System.Windows.Forms.ComboBox();
            this.btnSaveSet = new System.Windows.Forms.Button();
            this.btnDeleteSetChecks = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.chbxWriteRoomNumber = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupBoxCeilings.SuspendLayout();
            this.groupBoxFloors.SuspendLayout();
            this.groupBoxWalls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            this.gbxUnceiling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnceiling)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(768, 716);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToOrderColumns = true;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TypeBlackWall,
            this.TypeWhiteWall});
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv1.Location = new System.Drawing.Point(4, 53);
            this.dgv1.Margin = new System.Windows.Forms.Padding(4);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 51;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(819, 200);
            this.dgv1.TabIndex = 2;
            // 
            // TypeBlackWall
            // 
            this.TypeBlackWall.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TypeBlackWall.HeaderText = "Тип отделываемой стены";
            this.TypeBlackWall.MinimumWidth = 10;
            this.TypeBlackWall.Name = "TypeBlackWall";
            this.TypeBlackWall.ReadOnly = true;
            // 
            // TypeWhiteWall
            // 
            this.TypeWhiteWall.HeaderText = "Тип отделочной стены";
            this.TypeWhiteWall.MinimumWidth = 6;
            this.TypeWhiteWall.Name = "TypeWhiteWall";
            this.TypeWhiteWall.Width = 400;
            // 
            // tbxHeightWall
            // 
            this.tbxHeightWall.Location = new System.Drawing.Point(165, 262);
            this.tbxHeightWall.Margin = new System.Windows.Forms.Padding(4);
            this.tbxHeightWall.Name = "tbxHeightWall";
            this.tbxHeightWall.Size = new System.Drawing.Size(127, 21);
            this.tbxHeightWall.TabIndex = 3;
            // 
            // lbl1_Var1
            // 
            this.lbl1_Var1.AutoSize = true;
            this.lbl1_Var1.Location = new System.Drawing.Point(4, 265);
            this.lbl1_Var1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl1_Var1.Name = "lbl1_Var1";
            this.lbl1_Var1.Size = new System.Drawing.Size(114, 15);
            this.lbl1_Var1.TabIndex = 4;
            this.lbl1_Var1.Text = "Высота стены, мм";
            // 
            // cbxFloorTypes
            // 
            this.cbxFloorTypes.FormattingEnabled = true;
            this.cbxFloorTypes.Location = new System.Drawing.Point(4, 22);
            this.cbxFloorTypes.Margin = new System.Windows.Forms.Padding(4);
            this.cbxFloorTypes.Name = "cbxFloorTypes";
            this.cbxFloorTypes.Size = new System.Drawing.Size(230, 23);
            this.cbxFloorTypes.TabIndex = 5;
            // 
            // cbxCeilingsTypes
            // 
            this.cbxCeilingsTypes.FormattingEnabled = true;
            this.cbxCeilingsTypes.Location = new System.Drawing.Point(20, 25);
            this.cbxCeilingsTypes.Margin = new System.Windows.Forms.Padding(4);
            this.cbxCeilingsTypes.Name = "cbxCeilingsTypes";
            this.cbxCeilingsTypes.Size = new System.Drawing.Size(230, 23);
            this.cbxCeilingsTypes.TabIndex = 5;
            // 
            // tbxHeightCeiling
            // 
            this.tbxHeightCeiling.Location = new System.Drawing.Point(148, 60);
            this.tbxHeightCeiling.Margin = new System.Windows.Forms.Padding(4);
            this.tbxHeightCeiling.Name = "tbxHeightCeiling";
            this.tbxHeightCeiling.Size = new System.Drawing.Size(102, 21);
            this.tbxHeightCeiling.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 63);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(123, 15);
            this.label5.TabIndex = 4;
            this.label5.Text = "Высота потолка,мм";
            // 
            // rbtCeilingBotton
            // 
            this.rbtCeilingBotton.AutoSize = true;
            this.rbtCeilingBotton.Location = new System.Drawing.Point(263, 62);
            this.rbtCeilingBotton.Margin = new System.Windows.Forms.Padding(4);
            this.rbtCeilingBotton.Name = "rbtCeilingBotton";
            this.rbtCeilingBotton.Size = new System.Drawing.Size(69, 19);
            this.rbtCeilingBotton.TabIndex = 7;
            this.rbtCeilingBotton.TabStop = true;
            this.rbtCeilingBotton.Text = "По низу";
            this.rbtCeilingBotton.UseVisualStyleBackColor = true;
            // 
            // rbtCeilingTop
            // 
            this.rbtCeilingTop.AutoSize = true;
            this.rbtCeilingTop.Location = new System.Drawing.Point(340, 62);
            this.rbtCeilingTop.Margin = new System.Windows.Forms.Padding(4);
            this.rbtCeilingTop.Name = "rbtCeilingTop";
            this.rbtCeilingTop.Size = new System.Drawing.Size(76, 19);
            this.rbtCeilingTop.TabIndex = 7;
            this.rbtCeilingTop.TabStop = true;
            this.rbtCeilingTop.Text = "По верху";
            this.rbtCeilingTop.UseVisualStyleBackColor = true;
            // 
            // groupBoxCeilings
            // 
            this.groupBoxCeilings.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.groupBoxCeilings.Controls.Add(this.label5);
            this.groupBoxCeilings.Controls.Add(this.chxCeilingByRoom);
            this.groupBoxCeilings.Controls.Add(this.tbxHeightCeiling);
            this.groupBoxCeilings.Controls.Add(this.rbtCeilingBotton);
            this.groupBoxCeilings.Controls.Add(this.rbtCeilingTop);
            this.groupBoxCeilings.Controls.Add(this.cbxCeilingsTypes);
            this.groupBoxCeilings.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxCeilings.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBoxCeilings.Location = new System.Drawing.Point(441, 428);
            this.groupBoxCeilings.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxCeilings.Name = "groupBoxCeilings";
            this.groupBoxCeilings.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxCeilings.Size = new System.Drawing.Size(421, 97);
            this.groupBoxCeilings.TabIndex = 8;
            this.groupBoxCeilings.TabStop = false;
            // 
            // chxCeilingByRoom
            // 
            this.chxCeilingByRoom.AutoSize = true;
            this.chxCeilingByRoom.Location = new System.Drawing.Point(256, 26);
            this.chxCeilingByRoom.Margin = new System.Windows.Forms.Padding(4);
            this.chxCeilingByRoom.Name = "chxCeilingByRoom";
            this.chxCeilingByRoom.Size = new System.Drawing.Size(158, 19);
            this.chxCeilingByRoom.TabIndex = 9;
            this.chxCeilingByRoom.Text = "По высоте помещения";
            this.chxCeilingByRoom.UseVisualStyleBackColor = true;
            // 
            // groupBoxFloors
            // 
            this.groupBoxFloors.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.groupBoxFloors.Controls.Add(this.cbxFloorTypes);
            this.groupBoxFloors.Controls.Add(this.chxFloorByRoom);
            this.groupBoxFloors.Controls.Add(this.label7);
            this.groupBoxFloors.Controls.Add(this.tbxHeightFloor);
            this.groupBoxFloors.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxFloors.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBoxFloors.Location = new System.Drawing.Point(26, 428);
            this.groupBoxFloors.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxFloors.Name = "groupBoxFloors";
            this.groupBoxFloors.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxFloors.Size = new System.Drawing.Size(407, 97);
            this.groupBoxFloors.TabIndex = 8;
            this.groupBoxFloors.TabStop = false;
            // 
            // chxFloorByRoom
            // 
            this.chxFloorByRoom.AutoSize = true;
            this.chxFloorByRoom.Location = new System.Drawing.Point(244, 24);
            this.chxFloorByRoom.Margin = new System.Windows.Forms.Padding(4);
            this.chxFloorByRoom.Name = "chxFloorByRoom";
            this.chxFloorByRoom.Size = new System.Drawing.Size(158, 19);
            this.chxFloorByRoom.TabIndex = 9;
            this.chxFloorByRoom.Text = "По высоте помещения";
            this.chxFloorByRoom.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 63);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.MaximumSize = new System.Drawing.Size(180, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(180, 15);
            this.label7.TabIndex = 4;
            this.label7.Text = "Смещение пола от уровня,мм";
            // 
            // tbxHeightFloor
            // 
            this.tbxHeightFloor.Location = new System.Drawing.Point(196, 60);
            this.tbxHeightFloor.Margin = new System.Windows.Forms.Padding(4);
            this.tbxHeightFloor.Name = "tbxHeightFloor";
            this.tbxHeightFloor.Size = new System.Drawing.Size(127, 21);
            this.tbxHeightFloor.TabIndex = 3;
            // 
            // chbxFromFloor
            // 
            this.chbxFromFloor.AutoSize = true;
            this.chbxFromFloor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbxFromFloor.Location = new System.Drawing.Point(320, 261);
            this.chbxFromFloor.Margin = new System.Windows.Forms.Padding(4);
            this.chbxFromFloor.Name = "chbxFromFloor";
            this.chbxFromFloor.Size = new System.Drawing.Size(87, 17);
            this.chbxFromFloor.TabIndex = 9;
            this.chbxFromFloor.Text = "Низ от пола";
            this.chbxFromFloor.UseVisualStyleBackColor = true;
            // 
            // chbsToCeiling
            // 
            this.chbsToCeiling.AutoSize = true;
            this.chbsToCeiling.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbsToCeiling.Location = new System.Drawing.Point(320, 288);
            this.chbsToCeiling.Margin = new System.Windows.Forms.Padding(4);
            this.chbsToCeiling.Name = "chbsToCeiling";
            this.chbsToCeiling.Size = new System.Drawing.Size(109, 17);
            this.chbsToCeiling.TabIndex = 9;
            this.chbsToCeiling.Text = "Верх до потолка";
            this.chbsToCeiling.UseVisualStyleBackColor = true;
            // 
            // groupBoxWalls
            // 
            this.groupBoxWalls.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.groupBoxWalls.Controls.Add(this.chbxCreateOpenings);
            this.groupBoxWalls.Controls.Add(this.chbxUnionWalls);
            this.groupBoxWalls.Controls.Add(this.btnResetStory);
            this.groupBoxWalls.Controls.Add(this.btnResetStoryRow);
            this.groupBoxWalls.Controls.Add(this.tbxHeightfromLevel);
            this.groupBoxWalls.Controls.Add(this.label1);
            this.groupBoxWalls.Controls.Add(this.chbxNoBoundRooms);
            this.groupBoxWalls.Controls.Add(this.rbtTwoWalls);
            this.groupBoxWalls.Controls.Add(this.dgv2);
            this.groupBoxWalls.Controls.Add(this.rbtOneWall);
            this.groupBoxWalls.Controls.Add(this.dgv1);
            this.groupBoxWalls.Controls.Add(this.lbl1_Var1);
            this.groupBoxWalls.Controls.Add(this.tbxHeightWall1);
            this.groupBoxWalls.Controls.Add(this.lbl1_2Var);
            this.groupBoxWalls.Controls.Add(this.tbxHeightWall);
            this.groupBoxWalls.Controls.Add(this.lbl3_Var2);
            this.groupBoxWalls.Controls.Add(this.chxByRoomHeight);
            this.groupBoxWalls.Controls.Add(this.tbxHeightWall2);
            this.groupBoxWalls.Controls.Add(this.chbxFromFloor);
            this.groupBoxWalls.Controls.Add(this.chbsToCeiling);
            this.groupBoxWalls.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBoxWalls.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBoxWalls.Location = new System.Drawing.Point(26, 41);
            this.groupBoxWalls.Margin = new System.Windows.Forms.Padding(4);
            this.groupBoxWalls.Name = "groupBoxWalls";
            this.groupBoxWalls.Padding = new System.Windows.Forms.Padding(4);
            this.groupBoxWalls.Size = new System.Drawing.Size(831, 354);
            this.groupBoxWalls.TabIndex = 10;
            this.groupBoxWalls.TabStop = false;
            // 
            // chbxCreateOpenings
            // 
            this.chbxCreateOpenings.AutoSize = true;
            this.chbxCreateOpenings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbxCreateOpenings.Location = new System.Drawing.Point(521, 315);
            this.chbxCreateOpenings.Margin = new System.Windows.Forms.Padding(4);
            this.chbxCreateOpenings.Name = "chbxCreateOpenings";
            this.chbxCreateOpenings.Size = new System.Drawing.Size(169, 17);
            this.chbxCreateOpenings.TabIndex = 31;
            this.chbxCreateOpenings.Text = "Создавать проемы в стенах";
            this.chbxCreateOpenings.UseVisualStyleBackColor = true;
            // 
            // chbxUnionWalls
            // 
            this.chbxUnionWalls.AutoSize = true;
            this.chbxUnionWalls.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbxUnionWalls.Location = new System.Drawing.Point(521, 288);
            this.chbxUnionWalls.Margin = new System.Windows.Forms.Padding(4);
            this.chbxUnionWalls.Name = "chbxUnionWalls";
            this.chbxUnionWalls.Size = new System.Drawing.Size(114, 17);
            this.chbxUnionWalls.TabIndex = 30;
            this.chbxUnionWalls.Text = "Соединять стены";
            this.chbxUnionWalls.UseVisualStyleBackColor = true;
            // 
            // btnResetStory
            // 
            this.btnResetStory.FlatAppearance.BorderSize = 0;
            this.btnResetStory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetStory.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnResetStory.Image = global::BriraRel.Properties.Resources.Очистить_все_элементы_списка_24;
            this.btnResetStory.Location = new System.Drawing.Point(791, 14);
            this.btnResetStory.Name = "btnResetStory";
            this.btnResetStory.Size = new System.Drawing.Size(32, 32);
            this.btnResetStory.TabIndex = 29;
            this.btnResetStory.UseVisualStyleBackColor = false;
            // 
            // btnResetStoryRow
            // 
            this.btnResetStoryRow.FlatAppearance.BorderSize = 0;
            this.btnResetStoryRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetStoryRow.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnResetStoryRow.Image = global::BriraRel.Properties.Resources.Очистить_элемент_списка_24;
            this.btnResetStoryRow.Location = new System.Drawing.Point(753, 14);
            this.btnResetStoryRow.Name = "btnResetStoryRow";
            this.btnResetStoryRow.Size = new System.Drawing.Size(32, 32);
            this.btnResetStoryRow.TabIndex = 28;
            this.btnResetStoryRow.UseVisualStyleBackColor = false;
            // 
            // tbxHeightfromLevel
            // 
            this.tbxHeightfromLevel.Location = new System.Drawing.Point(165, 316);
            this.tbxHeightfromLevel.Margin = new System.Windows.Forms.Padding(4);
            this.tbxHeightfromLevel.Name = "tbxHeightfromLevel";
            this.tbxHeightfromLevel.Size = new System.Drawing.Size(127, 21);
            this.tbxHeightfromLevel.TabIndex = 27;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 319);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(149, 15);
            this.label1.TabIndex = 26;
            this.label1.Text = "Смещение от уровня,мм";
            // 
            // chbxNoBoundRooms
            // 
            this.chbxNoBoundRooms.AutoSize = true;
            this.chbxNoBoundRooms.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbxNoBoundRooms.Location = new System.Drawing.Point(521, 261);
            this.chbxNoBoundRooms.Margin = new System.Windows.Forms.Padding(4);
            this.chbxNoBoundRooms.Name = "chbxNoBoundRooms";
            this.chbxNoBoundRooms.Size = new System.Drawing.Size(282, 17);
            this.chbxNoBoundRooms.TabIndex = 25;
            this.chbxNoBoundRooms.Text = "Отключить границу помещения у отделочных стен";
            this.chbxNoBoundRooms.UseVisualStyleBackColor = true;
            // 
            // rbtTwoWalls
            // 
            this.rbtTwoWalls.AutoSize = true;
            this.rbtTwoWalls.Location = new System.Drawing.Point(165, 22);
            this.rbtTwoWalls.Margin = new System.Windows.Forms.Padding(4);
            this.rbtTwoWalls.Name = "rbtTwoWalls";
            this.rbtTwoWalls.Size = new System.Drawing.Size(150, 19);
            this.rbtTwoWalls.TabIndex = 20;
            this.rbtTwoWalls.TabStop = true;
            this.rbtTwoWalls.Text = "Две стены по высоте";
            this.rbtTwoWalls.UseVisualStyleBackColor = true;
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToOrderColumns = true;
            this.dgv2.AllowUserToResizeRows = false;
            this.dgv2.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgv2.ColumnHeadersHeight = 29;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.TypeWhiteWall1,
            this.TypeWhiteWall2});
            this.dgv2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv2.Location = new System.Drawing.Point(4, 53);
            this.dgv2.Margin = new System.Windows.Forms.Padding(4);
            this.dgv2.Name = "dgv2";
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.RowHeadersWidth = 51;
            this.dgv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv2.Size = new System.Drawing.Size(819, 200);
            this.dgv2.TabIndex = 2;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.HeaderText = "Тип отделываемой стены";
            this.dataGridViewTextBoxColumn1.MinimumWidth = 10;
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // TypeWhiteWall1
            // 
            this.TypeWhiteWall1.HeaderText = "Тип отделочной стены1";
            this.TypeWhiteWall1.MinimumWidth = 6;
            this.TypeWhiteWall1.Name = "TypeWhiteWall1";
            this.TypeWhiteWall1.Width = 250;
            // 
            // TypeWhiteWall2
            // 
            this.TypeWhiteWall2.HeaderText = "Тип отделочной стены2";
            this.TypeWhiteWall2.MinimumWidth = 6;
            this.TypeWhiteWall2.Name = "TypeWhiteWall2";
            this.TypeWhiteWall2.Width = 250;
            // 
            // rbtOneWall
            // 
            this.rbtOneWall.AutoSize = true;
            this.rbtOneWall.Location = new System.Drawing.Point(4, 22);
            this.rbtOneWall.Margin = new System.Windows.Forms.Padding(4);
            this.rbtOneWall.Name = "rbtOneWall";
            this.rbtOneWall.Size = new System.Drawing.Size(155, 19);
            this.rbtOneWall.TabIndex = 20;
            this.rbtOneWall.TabStop = true;
            this.rbtOneWall.Text = "Одна стена по высоте";
            this.rbtOneWall.UseVisualStyleBackColor = true;
            // 
            // tbxHeightWall1
            // 
            this.tbxHeightWall1.Location = new System.Drawing.Point(165, 262);
            this.tbxHeightWall1.Margin = new System.Windows.Forms.Padding(4);
            this.tbxHeightWall1.Name = "tbxHeightWall1";
            this.tbxHeightWall1.Size = new System.Drawing.Size(127, 21);
            this.tbxHeightWall1.TabIndex = 3;
            // 
            // lbl1_2Var
            // 
            this.lbl1_2Var.AutoSize = true;
            this.lbl1_2Var.Location = new System.Drawing.Point(4, 265);
            this.lbl1_2Var.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl1_2Var.Name = "lbl1_2Var";
            this.lbl1_2Var.Size = new System.Drawing.Size(118, 15);
            this.lbl1_2Var.TabIndex = 4;
            this.lbl1_2Var.Text = "Высота стены1,мм";
            // 
            // lbl3_Var2
            // 
            this.lbl3_Var2.AutoSize = true;
            this.lbl3_Var2.Location = new System.Drawing.Point(4, 293);
            this.lbl3_Var2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl3_Var2.Name = "lbl3_Var2";
            this.lbl3_Var2.Size = new System.Drawing.Size(118, 15);
            this.lbl3_Var2.TabIndex = 4;
            this.lbl3_Var2.Text = "Высота стены2,мм";
            // 
            // chxByRoomHeight
            // 
            this.chxByRoomHeight.AutoSize = true;
            this.chxByRoomHeight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chxByRoomHeight.Location = new System.Drawing.Point(320, 315);
            this.chxByRoomHeight.Margin = new System.Windows.Forms.Padding(4);
            this.chxByRoomHeight.Name = "chxByRoomHeight";
            this.chxByRoomHeight.Size = new System.Drawing.Size(142, 17);
            this.chxByRoomHeight.TabIndex = 9;
            this.chxByRoomHeight.Text = "По высоте помещения";
            this.chxByRoomHeight.UseVisualStyleBackColor = true;
            // 
            // tbxHeightWall2
            // 
            this.tbxHeightWall2.Location = new System.Drawing.Point(165, 290);
            this.tbxHeightWall2.Margin = new System.Windows.Forms.Padding(4);
            this.tbxHeightWall2.Name = "tbxHeightWall2";
            this.tbxHeightWall2.Size = new System.Drawing.Size(127, 21);
            this.tbxHeightWall2.TabIndex = 3;
            // 
            // chbxCreateWalls
            // 
            this.chbxCreateWalls.AutoSize = true;
            this.chbxCreateWalls.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbxCreateWalls.Location = new System.Drawing.Point(28, 16);
            this.chbxCreateWalls.Margin = new System.Windows.Forms.Padding(4);
            this.chbxCreateWalls.Name = "chbxCreateWalls";
            this.chbxCreateWalls.Size = new System.Drawing.Size(138, 19);
            this.chbxCreateWalls.TabIndex = 21;
            this.chbxCreateWalls.Text = "1. Строим стены";
            this.chbxCreateWalls.UseVisualStyleBackColor = true;
            // 
            // chbxCreateFloor
            // 
            this.chbxCreateFloor.AutoSize = true;
            this.chbxCreateFloor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbxCreateFloor.Location = new System.Drawing.Point(26, 403);
            this.chbxCreateFloor.Margin = new System.Windows.Forms.Padding(4);
            this.chbxCreateFloor.Name = "chbxCreateFloor";
            this.chbxCreateFloor.Size = new System.Drawing.Size(121, 19);
            this.chbxCreateFloor.TabIndex = 22;
            this.chbxCreateFloor.Text = "2. Строим пол";
            this.chbxCreateFloor.UseVisualStyleBackColor = true;
            // 
            // chbxCreateCeiling
            // 
            this.chbxCreateCeiling.AutoSize = true;
            this.chbxCreateCeiling.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbxCreateCeiling.Location = new System.Drawing.Point(453, 403);
            this.chbxCreateCeiling.Margin = new System.Windows.Forms.Padding(4);
            this.chbxCreateCeiling.Name = "chbxCreateCeiling";
            this.chbxCreateCeiling.Size = new System.Drawing.Size(152, 19);
            this.chbxCreateCeiling.TabIndex = 23;
            this.chbxCreateCeiling.Text = "3. Строим потолок";
            this.chbxCreateCeiling.UseVisualStyleBackColor = true;
            // 
            // cbhxCreateUnceiling
            // 
            this.cbhxCreateUnceiling.AutoSize = true;
            this.cbhxCreateUnceiling.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cbhxCreateUnceiling.Location = new System.Drawing.Point(26, 533);
            this.cbhxCreateUnceiling.Margin = new System.Windows.Forms.Padding(4);
            this.cbhxCreateUnceiling.Name = "cbhxCreateUnceiling";
            this.cbhxCreateUnceiling.Size = new System.Drawing.Size(301, 19);
            this.cbhxCreateUnceiling.TabIndex = 25;
            this.cbhxCreateUnceiling.Text = "4. Отделка запотолочного пространства";
            this.cbhxCreateUnceiling.UseVisualStyleBackColor = true;
            // 
            // gbxUnceiling
            // 
            this.gbxUnceiling.Controls.Add(this.rbtUnCeilingTop);
            this.gbxUnceiling.Controls.Add(this.rbtUnCeilingBotton);
            this.gbxUnceiling.Controls.Add(this.cbxUnceilingTypes);
            this.gbxUnceiling.Controls.Add(this.chbxCreateCeilUnceiling);
            this.gbxUnceiling.Controls.Add(this.tbxHeightfromLevelUnceiling);
            this.gbxUnceiling.Controls.Add(this.label3);
            this.gbxUnceiling.Controls.Add(this.label2);
            this.gbxUnceiling.Controls.Add(this.btnResetStoryUnceiling);
            this.gbxUnceiling.Controls.Add(this.tbxHeightUnceiling);
            this.gbxUnceiling.Controls.Add(this.btnResetStoryRowUnceiling);
            this.gbxUnceiling.Controls.Add(this.dgvUnceiling);
            this.gbxUnceiling.Location = new System.Drawing.Point(26, 559);
            this.gbxUnceiling.Name = "gbxUnceiling";
            this.gbxUnceiling.Size = new System.Drawing.Size(836, 150);
            this.gbxUnceiling.TabIndex = 26;
            this.gbxUnceiling.TabStop = false;
            // 
            // rbtUnCeilingTop
            // 
            this.rbtUnCeilingTop.AutoSize = true;
            this.rbtUnCeilingTop.Location = new System.Drawing.Point(751, 107);
            this.rbtUnCeilingTop.Margin = new System.Windows.Forms.Padding(4);
            this.rbtUnCeilingTop.Name = "rbtUnCeilingTop";
            this.rbtUnCeilingTop.Size = new System.Drawing.Size(74, 19);
            this.rbtUnCeilingTop.TabIndex = 10;
            this.rbtUnCeilingTop.TabStop = true;
            this.rbtUnCeilingTop.Text = "По верху";
            this.rbtUnCeilingTop.UseVisualStyleBackColor = true;
            // 
            // rbtUnCeilingBotton
            // 
            this.rbtUnCeilingBotton.AutoSize = true;
            this.rbtUnCeilingBotton.Location = new System.Drawing.Point(751, 82);
            this.rbtUnCeilingBotton.Margin = new System.Windows.Forms.Padding(4);
            this.rbtUnCeilingBotton.Name = "rbtUnCeilingBotton";
            this.rbtUnCeilingBotton.Size = new System.Drawing.Size(69, 19);
            this.rbtUnCeilingBotton.TabIndex = 33;
            this.rbtUnCeilingBotton.TabStop = true;
            this.rbtUnCeilingBotton.Text = "По низу";
            this.rbtUnCeilingBotton.UseVisualStyleBackColor = true;
            // 
            // cbxUnceilingTypes
            // 
            this.cbxUnceilingTypes.FormattingEnabled = true;
            this.cbxUnceilingTypes.Location = new System.Drawing.Point(513, 107);
            this.cbxUnceilingTypes.Margin = new System.Windows.Forms.Padding(4);
            this.cbxUnceilingTypes.Name = "cbxUnceilingTypes";
            this.cbxUnceilingTypes.Size = new System.Drawing.Size(230, 23);
            this.cbxUnceilingTypes.TabIndex = 10;
            // 
            // chbxCreateCeilUnceiling
            // 
            this.chbxCreateCeilUnceiling.AutoSize = true;
            this.chbxCreateCeilUnceiling.Location = new System.Drawing.Point(513, 82);
            this.chbxCreateCeilUnceiling.Margin = new System.Windows.Forms.Padding(4);
            this.chbxCreateCeilUnceiling.Name = "chbxCreateCeilUnceiling";
            this.chbxCreateCeilUnceiling.Size = new System.Drawing.Size(163, 19);
            this.chbxCreateCeilUnceiling.TabIndex = 32;
            this.chbxCreateCeilUnceiling.Text = "Строим отделку потолка";
            this.chbxCreateCeilUnceiling.UseVisualStyleBackColor = true;
            // 
            // tbxHeightfromLevelUnceiling
            // 
            this.tbxHeightfromLevelUnceiling.Location = new System.Drawing.Point(671, 48);
            this.tbxHeightfromLevelUnceiling.Margin = new System.Windows.Forms.Padding(4);
            this.tbxHeightfromLevelUnceiling.Name = "tbxHeightfromLevelUnceiling";
            this.tbxHeightfromLevelUnceiling.Size = new System.Drawing.Size(127, 23);
            this.tbxHeightfromLevelUnceiling.TabIndex = 31;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(510, 51);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(145, 15);
            this.label3.TabIndex = 30;
            this.label3.Text = "Смещение от уровня,мм";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(510, 23);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 15);
            this.label2.TabIndex = 31;
            this.label2.Text = "Высота стены, мм";
            // 
            // btnResetStoryUnceiling
            // 
            this.btnResetStoryUnceiling.FlatAppearance.BorderSize = 0;
            this.btnResetStoryUnceiling.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetStoryUnceiling.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnResetStoryUnceiling.Image = global::BriraRel.Properties.Resources.Очистить_все_элементы_списка_24;
            this.btnResetStoryUnceiling.Location = new System.Drawing.Point(460, 58);
            this.btnResetStoryUnceiling.Name = "btnResetStoryUnceiling";
            this.btnResetStoryUnceiling.Size = new System.Drawing.Size(32, 32);
            this.btnResetStoryUnceiling.TabIndex = 31;
            this.btnResetStoryUnceiling.UseVisualStyleBackColor = false;
            // 
            // tbxHeightUnceiling
            // 
            this.tbxHeightUnceiling.Location = new System.Drawing.Point(671, 20);
            this.tbxHeightUnceiling.Margin = new System.Windows.Forms.Padding(4);
            this.tbxHeightUnceiling.Name = "tbxHeightUnceiling";
            this.tbxHeightUnceiling.Size = new System.Drawing.Size(127, 23);
            this.tbxHeightUnceiling.TabIndex = 30;
            // 
            // btnResetStoryRowUnceiling
            // 
            this.btnResetStoryRowUnceiling.FlatAppearance.BorderSize = 0;
            this.btnResetStoryRowUnceiling.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetStoryRowUnceiling.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnResetStoryRowUnceiling.Image = global::BriraRel.Properties.Resources.Очистить_элемент_списка_24;
            this.btnResetStoryRowUnceiling.Location = new System.Drawing.Point(460, 20);
            this.btnResetStoryRowUnceiling.Name = "btnResetStoryRowUnceiling";
            this.btnResetStoryRowUnceiling.Size = new System.Drawing.Size(32, 32);
            this.btnResetStoryRowUnceiling.TabIndex = 30;
            this.btnResetStoryRowUnceiling.UseVisualStyleBackColor = false;
            // 
            // dgvUnceiling
            // 
            this.dgvUnceiling.AllowUserToAddRows = false;
            this.dgvUnceiling.AllowUserToDeleteRows = false;
            this.dgvUnceiling.AllowUserToOrderColumns = true;
            this.dgvUnceiling.AllowUserToResizeRows = false;
            this.dgvUnceiling.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvUnceiling.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUnceiling.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2,
            this.TypeWhiteWallUnceiling});
            this.dgvUnceiling.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvUnceiling.Location = new System.Drawing.Point(11, 20);
            this.dgvUnceiling.Margin = new System.Windows.Forms.Padding(4);
            this.dgvUnceiling.Name = "dgvUnceiling";
            this.dgvUnceiling.RowHeadersVisible = false;
            this.dgvUnceiling.RowHeadersWidth = 51;
            this.dgvUnceiling.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUnceiling.Size = new System.Drawing.Size(442, 123);
            this.dgvUnceiling.TabIndex = 3;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.HeaderText = "Тип отделываемой стены";
            this.dataGridViewTextBoxColumn2.MinimumWidth = 10;
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // TypeWhiteWallUnceiling
            // 
            this.TypeWhiteWallUnceiling.HeaderText = "Тип отделочной стены";
            this.TypeWhiteWallUnceiling.MinimumWidth = 6;
            this.TypeWhiteWallUnceiling.Name = "TypeWhiteWallUnceiling";
            this.TypeWhiteWallUnceiling.Width = 200;
            // 
            // cbxSets
            // 
            this.cbxSets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxSets.FormattingEnabled = true;
            this.cbxSets.Location = new System.Drawing.Point(509, 15);
            this.cbxSets.Name = "cbxSets";
            this.cbxSets.Size = new System.Drawing.Size(270, 23);
            this.cbxSets.TabIndex = 33;
            // 
            // btnSaveSet
            // 
            this.btnSaveSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveSet.FlatAppearance.BorderSize = 0;
            this.btnSaveSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSaveSet.Image = global::BriraRel.Properties.Resources.Save_24_Light;
            this.btnSaveSet.Location = new System.Drawing.Point(785, 8);
            this.btnSaveSet.Name = "btnSaveSet";
            this.btnSaveSet.Size = new System.Drawing.Size(32, 32);
            this.btnSaveSet.TabIndex = 37;
            this.btnSaveSet.UseVisualStyleBackColor = false;
            // 
            // btnDeleteSetChecks
            // 
            this.btnDeleteSetChecks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteSetChecks.FlatAppearance.BorderSize = 0;
            this.btnDeleteSetChecks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteSetChecks.Image = global::BriraRel.Properties.Resources.delete_basket_24;
            this.btnDeleteSetChecks.Location = new System.Drawing.Point(823, 8);
            this.btnDeleteSetChecks.Name = "btnDeleteSetChecks";
            this.btnDeleteSetChecks.Size = new System.Drawing.Size(32, 32);
            this.btnDeleteSetChecks.TabIndex = 35;
            this.btnDeleteSetChecks.UseVisualStyleBackColor = false;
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
            this.btnGuide.Image = global::BriraRel.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(73, 716);
            this.btnGuide.Margin = new System.Windows.Forms.Padding(4);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 24;
            this.btnGuide.UseVisualStyleBackColor = false;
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
            this.btnYouTube.Image = global::BriraRel.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(26, 716);
            this.btnYouTube.Margin = new System.Windows.Forms.Padding(4);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 19;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(444, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 15);
            this.label4.TabIndex = 38;
            this.label4.Text = "Наборы";
            // 
            // chbxWriteRoomNumber
            // 
            this.chbxWriteRoomNumber.AutoSize = true;
            this.chbxWriteRoomNumber.Location = new System.Drawing.Point(123, 725);
            this.chbxWriteRoomNumber.Margin = new System.Windows.Forms.Padding(4);
            this.chbxWriteRoomNumber.Name = "chbxWriteRoomNumber";
            this.chbxWriteRoomNumber.Size = new System.Drawing.Size(184, 19);
            this.chbxWriteRoomNumber.TabIndex = 34;
            this.chbxWriteRoomNumber.Text = "Записать номер помещения";
            this.chbxWriteRoomNumber.UseVisualStyleBackColor = true;
            // 
            // FrmCreateFinishing
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(874, 761);
            this.Controls.Add(this.chbxWriteRoomNumber);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbxSets);
            this.Controls.Add(this.btnDeleteSetChecks);
            this.Controls.Add(this.btnSaveSet);
            this.Controls.Add(this.gbxUnceiling);
            this.Controls.Add(this.cbhxCreateUnceiling);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.chbxCreateCeiling);
            this.Controls.Add(this.chbxCreateFloor);
            this.Controls.Add(this.chbxCreateWalls);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.groupBoxFloors);
            this.Controls.Add(this.groupBoxCeilings);
            this.Controls.Add(this.groupBoxWalls);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmCreateFinishing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Отделка ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCreateFinishing_FormClosing);
            this.Resize += new System.EventHandler(this.FrmCreateFinishing_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.groupBoxCeilings.ResumeLayout(false);
            this.groupBoxCeilings.PerformLayout();
            this.groupBoxFloors.ResumeLayout(false);
            this.groupBoxFloors.PerformLayout();
            this.groupBoxWalls.ResumeLayout(false);
            this.groupBoxWalls.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            this.gbxUnceiling.ResumeLayout(false);
            this.gbxUnceiling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUnceiling)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.DataGridView dgv1;
        public System.Windows.Forms.TextBox tbxHeightWall;
        public System.Windows.Forms.ComboBox cbxFloorTypes;
        public System.Windows.Forms.ComboBox cbxCeilingsTypes;
        public System.Windows.Forms.TextBox tbxHeightCeiling;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.RadioButton rbtCeilingBotton;
        public System.Windows.Forms.RadioButton rbtCeilingTop;
        private System.Windows.Forms.GroupBox groupBoxCeilings;
        private System.Windows.Forms.GroupBox groupBoxFloors;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox tbxHeightFloor;
        public System.Windows.Forms.CheckBox chbxFromFloor;
        public System.Windows.Forms.CheckBox chbsToCeiling;
        private System.Windows.Forms.GroupBox groupBoxWalls;
        private System.Windows.Forms.Button btnYouTube;
        public System.Windows.Forms.CheckBox chxByRoomHeight;
        public System.Windows.Forms.CheckBox chxFloorByRoom;
        public System.Windows.Forms.CheckBox chxCeilingByRoom;
        public System.Windows.Forms.RadioButton rbtOneWall;
        public System.Windows.Forms.RadioButton rbtTwoWalls;
        private System.Windows.Forms.Label lbl1_2Var;
        public System.Windows.Forms.TextBox tbxHeightWall1;
        private System.Windows.Forms.Label lbl3_Var2;
        public System.Windows.Forms.TextBox tbxHeightWall2;
        public System.Windows.Forms.DataGridView dgv2;
        public System.Windows.Forms.CheckBox chbxCreateWalls;
        public System.Windows.Forms.CheckBox chbxCreateFloor;
        public System.Windows.Forms.CheckBox chbxCreateCeiling;
        private System.Windows.Forms.Label lbl1_Var1;
        private System.Windows.Forms.Button btnGuide;
        public System.Windows.Forms.CheckBox chbxNoBoundRooms;
        public System.Windows.Forms.TextBox tbxHeightfromLevel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeBlackWall;
        private System.Windows.Forms.DataGridViewComboBoxColumn TypeWhiteWall;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewComboBoxColumn TypeWhiteWall1;
        private System.Windows.Forms.DataGridViewComboBoxColumn TypeWhiteWall2;
        private System.Windows.Forms.Button btnResetStoryRow;
        private System.Windows.Forms.Button btnResetStory;
        public System.Windows.Forms.CheckBox cbhxCreateUnceiling;
        private System.Windows.Forms.GroupBox gbxUnceiling;
        public System.Windows.Forms.DataGridView dgvUnceiling;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewComboBoxColumn TypeWhiteWallUnceiling;
        private System.Windows.Forms.Button btnResetStoryRowUnceiling;
        private System.Windows.Forms.Button btnResetStoryUnceiling;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbxHeightUnceiling;
        public System.Windows.Forms.TextBox tbxHeightfromLevelUnceiling;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.CheckBox chbxCreateCeilUnceiling;
        public System.Windows.Forms.ComboBox cbxUnceilingTypes;
        public System.Windows.Forms.RadioButton rbtUnCeilingTop;
        public System.Windows.Forms.RadioButton rbtUnCeilingBotton;
        public System.Windows.Forms.ComboBox cbxSets;
        public System.Windows.Forms.Button btnDeleteSetChecks;
        private System.Windows.Forms.Button btnSaveSet;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.CheckBox chbxWriteRoomNumber;
        public System.Windows.Forms.CheckBox chbxUnionWalls;
        public System.Windows.Forms.CheckBox chbxCreateOpenings;
    }
}
