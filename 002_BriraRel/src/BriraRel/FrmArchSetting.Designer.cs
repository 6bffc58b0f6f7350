namespace BriraRel
{
    public partial class FrmArchSetting : BimForm
    {
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.chbxOpeningWithLines = new System.Windows.Forms.CheckBox();
            this.btnYouTubeFinishing = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.chbxSetParametersDorriTia = new System.Windows.Forms.CheckBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cbxCustomParamNumberRoom = new System.Windows.Forms.ComboBox();
            this.rbtCustomParamNumberRoom = new System.Windows.Forms.RadioButton();
            this.rbtSystemParamNumberRoom = new System.Windows.Forms.RadioButton();
            this.cbx12 = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbx11 = new System.Windows.Forms.ComboBox();
            this.cbx9 = new System.Windows.Forms.ComboBox();
            this.cbx7 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbxValueForCeilingSpace = new System.Windows.Forms.ComboBox();
            this.label47 = new System.Windows.Forms.Label();
            this.cbxValueForFinishingColumns = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.cbxValForCeiling = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxValForFloors = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxValForWalls = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxNameTypeParForFinish = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbx10 = new System.Windows.Forms.ComboBox();
            this.cbx6 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbx8 = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.tb2cbx1 = new System.Windows.Forms.ComboBox();
            this.DimLineCbx2 = new System.Windows.Forms.CheckBox();
            this.DimLineCbx1 = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.btnYouTubePlintus = new System.Windows.Forms.Button();
            this.chbxPlintus = new System.Windows.Forms.CheckBox();
            this.tb3cbx3 = new System.Windows.Forms.ComboBox();
            this.tb3cbx2 = new System.Windows.Forms.ComboBox();
            this.tb3cbx1 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.btnGuide1 = new System.Windows.Forms.Button();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnGuide3 = new System.Windows.Forms.Button();
            this.LoadMarksFlats = new System.Windows.Forms.Button();
            this.chbxSetParametersDorriTiaFlats = new System.Windows.Forms.CheckBox();
            this.tb4cbx8 = new System.Windows.Forms.ComboBox();
            this.tb4cbx7 = new System.Windows.Forms.ComboBox();
            this.tb4cbx6 = new System.Windows.Forms.ComboBox();
            this.tb4cbx5 = new System.Windows.Forms.ComboBox();
            this.tb4cbx4 = new System.Windows.Forms.ComboBox();
            this.tb4cbx3 = new System.Windows.Forms.ComboBox();
            this.tb4cbx2 = new System.Windows.Forms.ComboBox();
            this.tb4cbx1 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.cbxLintelGroup = new System.Windows.Forms.ComboBox();
            this.label59 = new System.Windows.Forms.Label();
            this.cbxLintelCount = new System.Windows.Forms.ComboBox();
            this.label58 = new System.Windows.Forms.Label();
            this.cbxLintelShortName = new System.Windows.Forms.ComboBox();
            this.label57 = new System.Windows.Forms.Label();
            this.chbxSetParametersDorriTiaLintels = new System.Windows.Forms.CheckBox();
            this.cbxLintelEdIzm = new System.Windows.Forms.ComboBox();
            this.cbxLintelWeight = new System.Windows.Forms.ComboBox();
            this.cbxLintelLength = new System.Windows.Forms.ComboBox();
            this.cbxLintelOboz = new System.Windows.Forms.ComboBox();
            this.cbxLintelPos = new System.Windows.Forms.ComboBox();
            this.cbxLintelName = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.LoadInsBall = new System.Windows.Forms.Button();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tb7chbxCeilings = new System.Windows.Forms.CheckBox();
            this.tb7chbxWalls = new System.Windows.Forms.CheckBox();
            this.btnYouTubeFinishingSchedule = new System.Windows.Forms.Button();
            this.VisNotClearFloor = new System.Windows.Forms.CheckBox();
            this.VisClearFloor = new System.Windows.Forms.CheckBox();
            this.VisNotClearCeiling = new System.Windows.Forms.CheckBox();
            this.VisClearCeiling = new System.Windows.Forms.CheckBox();
            this.VisNotClearWall = new System.Windows.Forms.CheckBox();
            this.VisClearWall = new System.Windows.Forms.CheckBox();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.tb7FloorNotClearDesc = new System.Windows.Forms.ComboBox();
            this.tb7FloorNotClearArea = new System.Windows.Forms.ComboBox();
            this.tb7FloorClearDesc = new System.Windows.Forms.ComboBox();
            this.tb7FloorClearArea = new System.Windows.Forms.ComboBox();
            this.tb7chbxSeparateFloorFinishing = new System.Windows.Forms.CheckBox();
            this.label53 = new System.Windows.Forms.Label();
            this.tbxWightArea = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.tbxWightDesc = new System.Windows.Forms.TextBox();
            this.tb7UnCeilingDesc = new System.Windows.Forms.ComboBox();
            this.tb7UnCeilingArea = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.tb7chbxUnCeilingFinishing = new System.Windows.Forms.CheckBox();
            this.tb7ColumnDesc = new System.Windows.Forms.ComboBox();
            this.tb7ColumnsArea = new System.Windows.Forms.ComboBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.tb7chbxColumnFinishing = new System.Windows.Forms.CheckBox();
            this.tb7CeilingNotClearDesc = new System.Windows.Forms.ComboBox();
            this.tb7WallNotClearDesc = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.tb7CeilingNotClearArea = new System.Windows.Forms.ComboBox();
            this.tb7WallNotClearArea = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.tb7CeilingClearDesc = new System.Windows.Forms.ComboBox();
            this.tb7WallClearDesc = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.tb7CeilingClearArea = new System.Windows.Forms.ComboBox();
            this.tb7WallClearArea = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.tb7chbxSeparateCeilingFinishing = new System.Windows.Forms.CheckBox();
            this.tb7cbx8 = new System.Windows.Forms.ComboBox();
            this.tb7cbx7 = new System.Windows.Forms.ComboBox();
            this.tb7chbxSeparateWallsFinishing = new System.Windows.Forms.CheckBox();
            this.tb7cbxDescriptionClearFinishingCeilings = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.tb7chbxFloors = new System.Windows.Forms.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.tb7cbx6 = new System.Windows.Forms.ComboBox();
            this.tb7cbxDescriptionClearFinishingWalls = new System.Windows.Forms.ComboBox();
            this.tb7cbx5 = new System.Windows.Forms.ComboBox();
            this.tb7cbx3 = new System.Windows.Forms.ComboBox();
            this.tb7cbx4 = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.tb7cbx2 = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.tb7cbx1 = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.btnGuide2 = new System.Windows.Forms.Button();
            this.label56 = new System.Windows.Forms.Label();
            this.cbxLan = new System.Windows.Forms.ComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(978, 529);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(1084, 529);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 25);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.tabControl1.Location = new System.Drawing.Point(8, 12);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1180, 483);
            this.tabControl1.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.chbxOpeningWithLines);
            this.tabPage1.Controls.Add(this.btnYouTubeFinishing);
            this.tabPage1.Controls.Add(this.btnGuide);
            this.tabPage1.Controls.Add(this.chbxSetParametersDorriTia);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1172, 455);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Отделка";
            // 
            // chbxOpeningWithLines
            // 
            this.chbxOpeningWithLines.AutoSize = true;
            this.chbxOpeningWithLines.Location = new System.Drawing.Point(701, 22);
            this.chbxOpeningWithLines.Margin = new System.Windows.Forms.Padding(2);
            this.chbxOpeningWithLines.Name = "chbxOpeningWithLines";
            this.chbxOpeningWithLines.Size = new System.Drawing.Size(352, 19);
            this.chbxOpeningWithLines.TabIndex = 27;
            this.chbxOpeningWithLines.Text = "При определении проемов, учитывать линии в семействах";
            this.chbxOpeningWithLines.UseVisualStyleBackColor = true;
            // 
            // btnYouTubeFinishing
            // 
            this.btnYouTubeFinishing.BackColor = System.Drawing.SystemColors.Control;
            this.btnYouTubeFinishing.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTubeFinishing.FlatAppearance.BorderSize = 0;
            this.btnYouTubeFinishing.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTubeFinishing.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTubeFinishing.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTubeFinishing.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTubeFinishing.Image = global::BriraRel.Properties.Resources.YouTube;
            this.btnYouTubeFinishing.Location = new System.Drawing.Point(350, 394);
            this.btnYouTubeFinishing.Name = "btnYouTubeFinishing";
            this.btnYouTubeFinishing.Size = new System.Drawing.Size(40, 32);
            this.btnYouTubeFinishing.TabIndex = 26;
            this.btnYouTubeFinishing.UseVisualStyleBackColor = false;
            // 
            // btnGuide
            // 
            this.btnGuide.BackColor = System.Drawing.SystemColors.Control;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::BriraRel.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(396, 394);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 25;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // chbxSetParametersDorriTia
            // 
            this.chbxSetParametersDorriTia.AutoSize = true;
            this.chbxSetParametersDorriTia.Location = new System.Drawing.Point(7, 11);
            this.chbxSetParametersDorriTia.Margin = new System.Windows.Forms.Padding(2);
            this.chbxSetParametersDorriTia.Name = "chbxSetParametersDorriTia";
            this.chbxSetParametersDorriTia.Size = new System.Drawing.Size(308, 19);
            this.chbxSetParametersDorriTia.TabIndex = 2;
            this.chbxSetParametersDorriTia.Text = "Использовать рекомендуемые параметры DorriTia";
            this.chbxSetParametersDorriTia.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label35);
            this.groupBox4.Controls.Add(this.cbxCustomParamNumberRoom);
            this.groupBox4.Controls.Add(this.rbtCustomParamNumberRoom);
            this.groupBox4.Controls.Add(this.rbtSystemParamNumberRoom);
            this.groupBox4.Controls.Add(this.cbx12);
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox4.Location = new System.Drawing.Point(7, 287);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(337, 135);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Выберите параметр помещения для сбора списка помещений";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label35.Location = new System.Drawing.Point(214, 26);
            this.label35.MaximumSize = new System.Drawing.Size(120, 0);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(119, 96);
            this.label35.TabIndex = 5;
            this.label35.Text = "Примечание: Для сбора ведомости отделки помещений нужно использовать параметр по" +
    "мещения с уникальным значением в проекте, иначе подсчет площадей будет некоррек" +
    "тным";
            // 
            // cbxCustomParamNumberRoom
            // 
            this.cbxCustomParamNumberRoom.FormattingEnabled = true;
            this.cbxCustomParamNumberRoom.Location = new System.Drawing.Point(6, 104);
            this.cbxCustomParamNumberRoom.Name = "cbxCustomParamNumberRoom";
            this.cbxCustomParamNumberRoom.Size = new System.Drawing.Size(202, 21);
            this.cbxCustomParamNumberRoom.TabIndex = 4;
            // 
            // rbtCustomParamNumberRoom
            // 
            this.rbtCustomParamNumberRoom.AutoSize = true;
            this.rbtCustomParamNumberRoom.Location = new System.Drawing.Point(11, 81);
            this.rbtCustomParamNumberRoom.Name = "rbtCustomParamNumberRoom";
            this.rbtCustomParamNumberRoom.Size = new System.Drawing.Size(174, 17);
            this.rbtCustomParamNumberRoom.TabIndex = 3;
            this.rbtCustomParamNumberRoom.TabStop = true;
            this.rbtCustomParamNumberRoom.Text = "Пользовательский параметр";
            this.rbtCustomParamNumberRoom.UseVisualStyleBackColor = true;
            // 
            // rbtSystemParamNumberRoom
            // 
            this.rbtSystemParamNumberRoom.AutoSize = true;
            this.rbtSystemParamNumberRoom.Location = new System.Drawing.Point(13, 31);
            this.rbtSystemParamNumberRoom.Name = "rbtSystemParamNumberRoom";
            this.rbtSystemParamNumberRoom.Size = new System.Drawing.Size(195, 17);
            this.rbtSystemParamNumberRoom.TabIndex = 2;
            this.rbtSystemParamNumberRoom.TabStop = true;
            this.rbtSystemParamNumberRoom.Text = "Системный параметр номер/имя";
            this.rbtSystemParamNumberRoom.UseVisualStyleBackColor = true;
            this.rbtSystemParamNumberRoom.CheckedChanged += new System.EventHandler(this.rbtSystemParamNumberRoom_CheckedChanged);
            // 
            // cbx12
            // 
            this.cbx12.FormattingEnabled = true;
            this.cbx12.Location = new System.Drawing.Point(6, 54);
            this.cbx12.Name = "cbx12";
            this.cbx12.Size = new System.Drawing.Size(202, 21);
            this.cbx12.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbx11);
            this.groupBox3.Controls.Add(this.cbx9);
            this.groupBox3.Controls.Add(this.cbx7);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox3.Location = new System.Drawing.Point(350, 219);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(337, 169);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Выбор параметров для записи списка помещений";
            // 
            // cbx11
            // 
            this.cbx11.FormattingEnabled = true;
            this.cbx11.Location = new System.Drawing.Point(13, 142);
            this.cbx11.Name = "cbx11";
            this.cbx11.Size = new System.Drawing.Size(308, 21);
            this.cbx11.TabIndex = 1;
            // 
            // cbx9
            // 
            this.cbx9.FormattingEnabled = true;
            this.cbx9.Location = new System.Drawing.Point(13, 94);
            this.cbx9.Name = "cbx9";
            this.cbx9.Size = new System.Drawing.Size(308, 21);
            this.cbx9.TabIndex = 1;
            // 
            // cbx7
            // 
            this.cbx7.FormattingEnabled = true;
            this.cbx7.Location = new System.Drawing.Point(12, 45);
            this.cbx7.Name = "cbx7";
            this.cbx7.Size = new System.Drawing.Size(309, 21);
            this.cbx7.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(3, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(304, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Выберите параметр для записи списка помещений у стен";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label8.Location = new System.Drawing.Point(4, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(311, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Выберите параметр для записи списка помещений у полов";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label10.Location = new System.Drawing.Point(4, 118);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(328, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Выберите параметр для записи списка помещений у потолков";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxValueForCeilingSpace);
            this.groupBox1.Controls.Add(this.label47);
            this.groupBox1.Controls.Add(this.cbxValueForFinishingColumns);
            this.groupBox1.Controls.Add(this.label46);
            this.groupBox1.Controls.Add(this.cbxValForCeiling);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cbxValForFloors);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbxValForWalls);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.cbxNameTypeParForFinish);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox1.Location = new System.Drawing.Point(7, 35);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(337, 250);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Выбор параметров отделочных элементов";
            // 
            // cbxValueForCeilingSpace
            // 
            this.cbxValueForCeilingSpace.FormattingEnabled = true;
            this.cbxValueForCeilingSpace.Location = new System.Drawing.Point(143, 204);
            this.cbxValueForCeilingSpace.Name = "cbxValueForCeilingSpace";
            this.cbxValueForCeilingSpace.Size = new System.Drawing.Size(178, 21);
            this.cbxValueForCeilingSpace.TabIndex = 5;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label47.Location = new System.Drawing.Point(7, 194);
            this.label47.MaximumSize = new System.Drawing.Size(150, 0);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(131, 39);
            this.label47.TabIndex = 4;
            this.label47.Text = "Выберите значение для отделки запотолочного пространства";
            // 
            // cbxValueForFinishingColumns
            // 
            this.cbxValueForFinishingColumns.FormattingEnabled = true;
            this.cbxValueForFinishingColumns.Location = new System.Drawing.Point(143, 171);
            this.cbxValueForFinishingColumns.Name = "cbxValueForFinishingColumns";
            this.cbxValueForFinishingColumns.Size = new System.Drawing.Size(178, 21);
            this.cbxValueForFinishingColumns.TabIndex = 3;
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label46.Location = new System.Drawing.Point(7, 165);
            this.label46.MaximumSize = new System.Drawing.Size(150, 0);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(131, 26);
            this.label46.TabIndex = 2;
            this.label46.Text = "Выберите значение для отделки колонн";
            // 
            // cbxValForCeiling
            // 
            this.cbxValForCeiling.FormattingEnabled = true;
            this.cbxValForCeiling.Location = new System.Drawing.Point(143, 139);
            this.cbxValForCeiling.Name = "cbxValForCeiling";
            this.cbxValForCeiling.Size = new System.Drawing.Size(178, 21);
            this.cbxValForCeiling.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(255, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Выберите параметр типа отделочных элементов";
            // 
            // cbxValForFloors
            // 
            this.cbxValForFloors.FormattingEnabled = true;
            this.cbxValForFloors.Location = new System.Drawing.Point(143, 106);
            this.cbxValForFloors.Name = "cbxValForFloors";
            this.cbxValForFloors.Size = new System.Drawing.Size(178, 21);
            this.cbxValForFloors.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.Location = new System.Drawing.Point(7, 69);
            this.label2.MaximumSize = new System.Drawing.Size(150, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(131, 26);
            this.label2.TabIndex = 0;
            this.label2.Text = "Выберите значение для отделочных стен";
            // 
            // cbxValForWalls
            // 
            this.cbxValForWalls.FormattingEnabled = true;
            this.cbxValForWalls.Location = new System.Drawing.Point(143, 74);
            this.cbxValForWalls.Name = "cbxValForWalls";
            this.cbxValForWalls.Size = new System.Drawing.Size(178, 21);
            this.cbxValForWalls.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label3.Location = new System.Drawing.Point(7, 102);
            this.label3.MaximumSize = new System.Drawing.Size(150, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(131, 26);
            this.label3.TabIndex = 0;
            this.label3.Text = "Выберите значение для отделочных полов";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label4.Location = new System.Drawing.Point(7, 135);
            this.label4.MaximumSize = new System.Drawing.Size(150, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(131, 26);
            this.label4.TabIndex = 0;
            this.label4.Text = "Выберите значение для отделочных потолков";
            // 
            // cbxNameTypeParForFinish
            // 
            this.cbxNameTypeParForFinish.FormattingEnabled = true;
            this.cbxNameTypeParForFinish.Location = new System.Drawing.Point(9, 41);
            this.cbxNameTypeParForFinish.Name = "cbxNameTypeParForFinish";
            this.cbxNameTypeParForFinish.Size = new System.Drawing.Size(312, 21);
            this.cbxNameTypeParForFinish.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.cbx10);
            this.groupBox2.Controls.Add(this.cbx6);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.cbx8);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.groupBox2.Location = new System.Drawing.Point(350, 22);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(337, 191);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Выбор параметров для записи номера помещения";
            // 
            // cbx10
            // 
            this.cbx10.FormattingEnabled = true;
            this.cbx10.Location = new System.Drawing.Point(13, 157);
            this.cbx10.Name = "cbx10";
            this.cbx10.Size = new System.Drawing.Size(308, 21);
            this.cbx10.TabIndex = 1;
            // 
            // cbx6
            // 
            this.cbx6.FormattingEnabled = true;
            this.cbx6.Location = new System.Drawing.Point(9, 49);
            this.cbx6.Name = "cbx6";
            this.cbx6.Size = new System.Drawing.Size(312, 21);
            this.cbx6.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label5.Location = new System.Drawing.Point(6, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(306, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Выберите параметр для записи номера помещения у стен";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label9.Location = new System.Drawing.Point(6, 136);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(330, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Выберите параметр для записи номера помещения у потолков";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label7.Location = new System.Drawing.Point(8, 82);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(313, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Выберите параметр для записи номера помещения у полов";
            // 
            // cbx8
            // 
            this.cbx8.FormattingEnabled = true;
            this.cbx8.Location = new System.Drawing.Point(11, 105);
            this.cbx8.Name = "cbx8";
            this.cbx8.Size = new System.Drawing.Size(310, 21);
            this.cbx8.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.tb2cbx1);
            this.tabPage2.Controls.Add(this.DimLineCbx2);
            this.tabPage2.Controls.Add(this.DimLineCbx1);
            this.tabPage2.Location = new System.Drawing.Point(4, 24);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1172, 455);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Размеры";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 90);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 15);
            this.label11.TabIndex = 2;
            this.label11.Text = "Выберите 3D вид";
            // 
            // tb2cbx1
            // 
            this.tb2cbx1.FormattingEnabled = true;
            this.tb2cbx1.Location = new System.Drawing.Point(121, 87);
            this.tb2cbx1.Name = "tb2cbx1";
            this.tb2cbx1.Size = new System.Drawing.Size(121, 23);
            this.tb2cbx1.TabIndex = 1;
            // 
            // DimLineCbx2
            // 
            this.DimLineCbx2.AutoSize = true;
            this.DimLineCbx2.Location = new System.Drawing.Point(20, 51);
            this.DimLineCbx2.Name = "DimLineCbx2";
            this.DimLineCbx2.Size = new System.Drawing.Size(61, 19);
            this.DimLineCbx2.TabIndex = 0;
            this.DimLineCbx2.Text = "Стены";
            this.DimLineCbx2.UseVisualStyleBackColor = true;
            // 
            // DimLineCbx1
            // 
            this.DimLineCbx1.AutoSize = true;
            this.DimLineCbx1.Location = new System.Drawing.Point(20, 19);
            this.DimLineCbx1.Name = "DimLineCbx1";
            this.DimLineCbx1.Size = new System.Drawing.Size(48, 19);
            this.DimLineCbx1.TabIndex = 0;
            this.DimLineCbx1.Text = "Оси";
            this.DimLineCbx1.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.btnYouTubePlintus);
            this.tabPage3.Controls.Add(this.chbxPlintus);
            this.tabPage3.Controls.Add(this.tb3cbx3);
            this.tabPage3.Controls.Add(this.tb3cbx2);
            this.tabPage3.Controls.Add(this.tb3cbx1);
            this.tabPage3.Controls.Add(this.label14);
            this.tabPage3.Controls.Add(this.label13);
            this.tabPage3.Controls.Add(this.label12);
            this.tabPage3.Controls.Add(this.btnGuide1);
            this.tabPage3.Location = new System.Drawing.Point(4, 24);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(1172, 455);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Плинтусы";
            // 
            // btnYouTubePlintus
            // 
            this.btnYouTubePlintus.BackColor = System.Drawing.SystemColors.Control;
            this.btnYouTubePlintus.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTubePlintus.FlatAppearance.BorderSize = 0;
            this.btnYouTubePlintus.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTubePlintus.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTubePlintus.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTubePlintus.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTubePlintus.Image = global::BriraRel.Properties.Resources.YouTube;
            this.btnYouTubePlintus.Location = new System.Drawing.Point(284, 15);
            this.btnYouTubePlintus.Name = "btnYouTubePlintus";
            this.btnYouTubePlintus.Size = new System.Drawing.Size(40, 32);
            this.btnYouTubePlintus.TabIndex = 29;
            this.btnYouTubePlintus.UseVisualStyleBackColor = false;
            // 
            // chbxPlintus
            // 
            this.chbxPlintus.AutoSize = true;
            this.chbxPlintus.Location = new System.Drawing.Point(16, 153);
            this.chbxPlintus.Name = "chbxPlintus";
            this.chbxPlintus.Size = new System.Drawing.Size(329, 19);
            this.chbxPlintus.TabIndex = 28;
            this.chbxPlintus.Text = "Учитывать плинтусы в ведомости отделки помещений";
            this.chbxPlintus.UseVisualStyleBackColor = true;
            // 
            // tb3cbx3
            // 
            this.tb3cbx3.FormattingEnabled = true;
            this.tb3cbx3.Location = new System.Drawing.Point(16, 117);
            this.tb3cbx3.Name = "tb3cbx3";
            this.tb3cbx3.Size = new System.Drawing.Size(232, 23);
            this.tb3cbx3.TabIndex = 1;
            // 
            // tb3cbx2
            // 
            this.tb3cbx2.FormattingEnabled = true;
            this.tb3cbx2.Location = new System.Drawing.Point(16, 75);
            this.tb3cbx2.Name = "tb3cbx2";
            this.tb3cbx2.Size = new System.Drawing.Size(232, 23);
            this.tb3cbx2.TabIndex = 1;
            // 
            // tb3cbx1
            // 
            this.tb3cbx1.FormattingEnabled = true;
            this.tb3cbx1.Location = new System.Drawing.Point(16, 31);
            this.tb3cbx1.Name = "tb3cbx1";
            this.tb3cbx1.Size = new System.Drawing.Size(232, 23);
            this.tb3cbx1.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(13, 101);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(311, 15);
            this.label14.TabIndex = 0;
            this.label14.Text = "Выберите параметр списка помещений для плинтусов";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(13, 57);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(210, 15);
            this.label13.TabIndex = 0;
            this.label13.Text = "Выберите параметр длины плинтуса";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(13, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(255, 15);
            this.label12.TabIndex = 0;
            this.label12.Text = "Выберите параметр наименования плинтуса";
            // 
            // btnGuide1
            // 
            this.btnGuide1.BackColor = System.Drawing.SystemColors.Control;
            this.btnGuide1.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide1.FlatAppearance.BorderSize = 0;
            this.btnGuide1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide1.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide1.Image = global::BriraRel.Properties.Resources.BS_info_color_24;
            this.btnGuide1.Location = new System.Drawing.Point(330, 15);
            this.btnGuide1.Name = "btnGuide1";
            this.btnGuide1.Size = new System.Drawing.Size(32, 32);
            this.btnGuide1.TabIndex = 26;
            this.btnGuide1.UseVisualStyleBackColor = false;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.btnGuide3);
            this.tabPage4.Controls.Add(this.LoadMarksFlats);
            this.tabPage4.Controls.Add(this.chbxSetParametersDorriTiaFlats);
            this.tabPage4.Controls.Add(this.tb4cbx8);
            this.tabPage4.Controls.Add(this.tb4cbx7);
            this.tabPage4.Controls.Add(this.tb4cbx6);
            this.tabPage4.Controls.Add(this.tb4cbx5);
            this.tabPage4.Controls.Add(this.tb4cbx4);
            this.tabPage4.Controls.Add(this.tb4cbx3);
            this.tabPage4.Controls.Add(this.tb4cbx2);
            this.tabPage4.Controls.Add(this.tb4cbx1);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.label20);
            this.tabPage4.Controls.Add(this.label19);
            this.tabPage4.Controls.Add(this.label18);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.label16);
            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Location = new System.Drawing.Point(4, 24);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1172, 455);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Квартирография";
            // 
            // btnGuide3
            // 
            this.btnGuide3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGuide3.BackColor = System.Drawing.SystemColors.Control;
            this.btnGuide3.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide3.FlatAppearance.BorderSize = 0;
            this.btnGuide3.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide3.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide3.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide3.Image = global::BriraRel.Properties.Resources.BS_info_color_24;
            this.btnGuide3.Location = new System.Drawing.Point(16, 408);
            this.btnGuide3.Name = "btnGuide3";
            this.btnGuide3.Size = new System.Drawing.Size(32, 32);
            this.btnGuide3.TabIndex = 26;
            this.btnGuide3.UseVisualStyleBackColor = false;
            // 
            // LoadMarksFlats
            // 
            this.LoadMarksFlats.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LoadMarksFlats.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.LoadMarksFlats.Location = new System.Drawing.Point(313, 12);
            this.LoadMarksFlats.Name = "LoadMarksFlats";
            this.LoadMarksFlats.Size = new System.Drawing.Size(248, 53);
            this.LoadMarksFlats.TabIndex = 6;
            this.LoadMarksFlats.Text = "Загрузить семейства марок помещений DorriTia";
            this.LoadMarksFlats.UseVisualStyleBackColor = false;
            this.LoadMarksFlats.Visible = false;
            this.LoadMarksFlats.Click += new System.EventHandler(this.LoadMarksFlats_Click);
            // 
            // chbxSetParametersDorriTiaFlats
            // 
            this.chbxSetParametersDorriTiaFlats.AutoSize = true;
            this.chbxSetParametersDorriTiaFlats.Location = new System.Drawing.Point(12, 12);
            this.chbxSetParametersDorriTiaFlats.Margin = new System.Windows.Forms.Padding(2);
            this.chbxSetParametersDorriTiaFlats.Name = "chbxSetParametersDorriTiaFlats";
            this.chbxSetParametersDorriTiaFlats.Size = new System.Drawing.Size(308, 19);
            this.chbxSetParametersDorriTiaFlats.TabIndex = 3;
            this.chbxSetParametersDorriTiaFlats.Text = "Использовать рекомендуемые параметры DorriTia";
            this.chbxSetParametersDorriTiaFlats.UseVisualStyleBackColor = true;
            // 
            // tb4cbx8
            // 
            this.tb4cbx8.FormattingEnabled = true;
            this.tb4cbx8.Location = new System.Drawing.Point(16, 359);
            this.tb4cbx8.Name = "tb4cbx8";
            this.tb4cbx8.Size = new System.Drawing.Size(250, 23);
            this.tb4cbx8.TabIndex = 1;
            // 
            // tb4cbx7
            // 
            this.tb4cbx7.FormattingEnabled = true;
            this.tb4cbx7.Location = new System.Drawing.Point(16, 315);
            this.tb4cbx7.Name = "tb4cbx7";
            this.tb4cbx7.Size = new System.Drawing.Size(250, 23);
            this.tb4cbx7.TabIndex = 1;
            // 
            // tb4cbx6
            // 
            this.tb4cbx6.FormattingEnabled = true;
            this.tb4cbx6.Location = new System.Drawing.Point(16, 271);
            this.tb4cbx6.Name = "tb4cbx6";
            this.tb4cbx6.Size = new System.Drawing.Size(250, 23);
            this.tb4cbx6.TabIndex = 1;
            // 
            // tb4cbx5
            // 
            this.tb4cbx5.FormattingEnabled = true;
            this.tb4cbx5.Location = new System.Drawing.Point(16, 227);
            this.tb4cbx5.Name = "tb4cbx5";
            this.tb4cbx5.Size = new System.Drawing.Size(250, 23);
            this.tb4cbx5.TabIndex = 1;
            // 
            // tb4cbx4
            // 
            this.tb4cbx4.FormattingEnabled = true;
            this.tb4cbx4.Location = new System.Drawing.Point(16, 183);
            this.tb4cbx4.Name = "tb4cbx4";
            this.tb4cbx4.Size = new System.Drawing.Size(250, 23);
            this.tb4cbx4.TabIndex = 1;
            // 
            // tb4cbx3
            // 
            this.tb4cbx3.FormattingEnabled = true;
            this.tb4cbx3.Location = new System.Drawing.Point(16, 139);
            this.tb4cbx3.Name = "tb4cbx3";
            this.tb4cbx3.Size = new System.Drawing.Size(250, 23);
            this.tb4cbx3.TabIndex = 1;
            // 
            // tb4cbx2
            // 
            this.tb4cbx2.FormattingEnabled = true;
            this.tb4cbx2.Location = new System.Drawing.Point(16, 95);
            this.tb4cbx2.Name = "tb4cbx2";
            this.tb4cbx2.Size = new System.Drawing.Size(250, 23);
            this.tb4cbx2.TabIndex = 1;
            // 
            // tb4cbx1
            // 
            this.tb4cbx1.FormattingEnabled = true;
            this.tb4cbx1.Location = new System.Drawing.Point(16, 51);
            this.tb4cbx1.Name = "tb4cbx1";
            this.tb4cbx1.Size = new System.Drawing.Size(250, 23);
            this.tb4cbx1.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(13, 341);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(266, 15);
            this.label22.TabIndex = 0;
            this.label22.Text = "Выберите параметр количества жилых комнат";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(13, 297);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(268, 15);
            this.label21.TabIndex = 0;
            this.label21.Text = "Выберите параметр общей площади квартиры";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(13, 253);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(360, 15);
            this.label20.TabIndex = 0;
            this.label20.Text = "Выберите параметр площади квартиры без балконов и лоджий";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(13, 209);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(267, 15);
            this.label19.TabIndex = 0;
            this.label19.Text = "Выберите параметр жилой площади квартиры";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(13, 165);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(214, 15);
            this.label18.TabIndex = 0;
            this.label18.Text = "Выберите параметр типа помешения";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(13, 121);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(344, 15);
            this.label17.TabIndex = 0;
            this.label17.Text = "Выберите параметр площади помещения c коэффициентом";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(13, 77);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(315, 15);
            this.label16.TabIndex = 0;
            this.label16.Text = "Выберите параметр округленной площади помещения";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(13, 35);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(218, 15);
            this.label15.TabIndex = 0;
            this.label15.Text = "Выберите параметр номера квартиры";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage5.Controls.Add(this.cbxLintelGroup);
            this.tabPage5.Controls.Add(this.label59);
            this.tabPage5.Controls.Add(this.cbxLintelCount);
            this.tabPage5.Controls.Add(this.label58);
            this.tabPage5.Controls.Add(this.cbxLintelShortName);
            this.tabPage5.Controls.Add(this.label57);
            this.tabPage5.Controls.Add(this.chbxSetParametersDorriTiaLintels);
            this.tabPage5.Controls.Add(this.cbxLintelEdIzm);
            this.tabPage5.Controls.Add(this.cbxLintelWeight);
            this.tabPage5.Controls.Add(this.cbxLintelLength);
            this.tabPage5.Controls.Add(this.cbxLintelOboz);
            this.tabPage5.Controls.Add(this.cbxLintelPos);
            this.tabPage5.Controls.Add(this.cbxLintelName);
            this.tabPage5.Controls.Add(this.label28);
            this.tabPage5.Controls.Add(this.label27);
            this.tabPage5.Controls.Add(this.label26);
            this.tabPage5.Controls.Add(this.label23);
            this.tabPage5.Controls.Add(this.label25);
            this.tabPage5.Controls.Add(this.label24);
            this.tabPage5.Location = new System.Drawing.Point(4, 24);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1172, 455);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Перемычки";
            // 
            // cbxLintelGroup
            // 
            this.cbxLintelGroup.FormattingEnabled = true;
            this.cbxLintelGroup.Location = new System.Drawing.Point(15, 409);
            this.cbxLintelGroup.Name = "cbxLintelGroup";
            this.cbxLintelGroup.Size = new System.Drawing.Size(248, 23);
            this.cbxLintelGroup.TabIndex = 9;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(13, 390);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(192, 15);
            this.label59.TabIndex = 8;
            this.label59.Text = "Выберите параметр группировки";
            // 
            // cbxLintelCount
            // 
            this.cbxLintelCount.FormattingEnabled = true;
            this.cbxLintelCount.Location = new System.Drawing.Point(15, 362);
            this.cbxLintelCount.Name = "cbxLintelCount";
            this.cbxLintelCount.Size = new System.Drawing.Size(248, 23);
            this.cbxLintelCount.TabIndex = 7;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(13, 343);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(183, 15);
            this.label58.TabIndex = 6;
            this.label58.Text = "Выберите параметр количества";
            // 
            // cbxLintelShortName
            // 
            this.cbxLintelShortName.FormattingEnabled = true;
            this.cbxLintelShortName.Location = new System.Drawing.Point(15, 318);
            this.cbxLintelShortName.Name = "cbxLintelShortName";
            this.cbxLintelShortName.Size = new System.Drawing.Size(248, 23);
            this.cbxLintelShortName.TabIndex = 5;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(13, 299);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(253, 15);
            this.label57.TabIndex = 4;
            this.label57.Text = "Выберите параметр краткого наименования";
            // 
            // chbxSetParametersDorriTiaLintels
            // 
            this.chbxSetParametersDorriTiaLintels.AutoSize = true;
            this.chbxSetParametersDorriTiaLintels.Location = new System.Drawing.Point(5, 10);
            this.chbxSetParametersDorriTiaLintels.Margin = new System.Windows.Forms.Padding(2);
            this.chbxSetParametersDorriTiaLintels.Name = "chbxSetParametersDorriTiaLintels";
            this.chbxSetParametersDorriTiaLintels.Size = new System.Drawing.Size(308, 19);
            this.chbxSetParametersDorriTiaLintels.TabIndex = 3;
            this.chbxSetParametersDorriTiaLintels.Text = "Использовать рекомендуемые параметры DorriTia";
            this.chbxSetParametersDorriTiaLintels.UseVisualStyleBackColor = true;
            // 
            // cbxLintelEdIzm
            // 
            this.cbxLintelEdIzm.FormattingEnabled = true;
            this.cbxLintelEdIzm.Location = new System.Drawing.Point(15, 274);
            this.cbxLintelEdIzm.Name = "cbxLintelEdIzm";
            this.cbxLintelEdIzm.Size = new System.Drawing.Size(248, 23);
            this.cbxLintelEdIzm.TabIndex = 1;
            // 
            // cbxLintelWeight
            // 
            this.cbxLintelWeight.FormattingEnabled = true;
            this.cbxLintelWeight.Location = new System.Drawing.Point(15, 230);
            this.cbxLintelWeight.Name = "cbxLintelWeight";
            this.cbxLintelWeight.Size = new System.Drawing.Size(248, 23);
            this.cbxLintelWeight.TabIndex = 1;
            // 
            // cbxLintelLength
            // 
            this.cbxLintelLength.FormattingEnabled = true;
            this.cbxLintelLength.Location = new System.Drawing.Point(15, 186);
            this.cbxLintelLength.Name = "cbxLintelLength";
            this.cbxLintelLength.Size = new System.Drawing.Size(248, 23);
            this.cbxLintelLength.TabIndex = 1;
            // 
            // cbxLintelOboz
            // 
            this.cbxLintelOboz.FormattingEnabled = true;
            this.cbxLintelOboz.Location = new System.Drawing.Point(15, 142);
            this.cbxLintelOboz.Name = "cbxLintelOboz";
            this.cbxLintelOboz.Size = new System.Drawing.Size(248, 23);
            this.cbxLintelOboz.TabIndex = 1;
            // 
            // cbxLintelPos
            // 
            this.cbxLintelPos.FormattingEnabled = true;
            this.cbxLintelPos.Location = new System.Drawing.Point(15, 54);
            this.cbxLintelPos.Name = "cbxLintelPos";
            this.cbxLintelPos.Size = new System.Drawing.Size(248, 23);
            this.cbxLintelPos.TabIndex = 1;
            // 
            // cbxLintelName
            // 
            this.cbxLintelName.FormattingEnabled = true;
            this.cbxLintelName.Location = new System.Drawing.Point(15, 98);
            this.cbxLintelName.Name = "cbxLintelName";
            this.cbxLintelName.Size = new System.Drawing.Size(248, 23);
            this.cbxLintelName.TabIndex = 1;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(13, 255);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(232, 15);
            this.label28.TabIndex = 0;
            this.label28.Text = "Выберите параметр единицы измерения";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(13, 211);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(156, 15);
            this.label27.TabIndex = 0;
            this.label27.Text = "Выберите параметр массы";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(13, 167);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(156, 15);
            this.label26.TabIndex = 0;
            this.label26.Text = "Выберите параметр длины";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(13, 36);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(167, 15);
            this.label23.TabIndex = 0;
            this.label23.Text = "Выберите параметр позиции";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(13, 124);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(192, 15);
            this.label25.TabIndex = 0;
            this.label25.Text = "Выберите параметр обозначения";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(13, 80);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(201, 15);
            this.label24.TabIndex = 0;
            this.label24.Text = "Выберите параметр наименования";
            // 
            // tabPage6
            // 
            this.tabPage6.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage6.Controls.Add(this.LoadInsBall);
            this.tabPage6.Location = new System.Drawing.Point(4, 24);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(1172, 455);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "Инсоляция";
            // 
            // LoadInsBall
            // 
            this.LoadInsBall.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LoadInsBall.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.LoadInsBall.Location = new System.Drawing.Point(12, 16);
            this.LoadInsBall.Name = "LoadInsBall";
            this.LoadInsBall.Size = new System.Drawing.Size(248, 53);
            this.LoadInsBall.TabIndex = 5;
            this.LoadInsBall.Text = "Загрузить семейство инсоляционного шарика";
            this.LoadInsBall.UseVisualStyleBackColor = false;
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage7.Controls.Add(this.tb7chbxCeilings);
            this.tabPage7.Controls.Add(this.tb7chbxWalls);
            this.tabPage7.Controls.Add(this.btnYouTubeFinishingSchedule);
            this.tabPage7.Controls.Add(this.VisNotClearFloor);
            this.tabPage7.Controls.Add(this.VisClearFloor);
            this.tabPage7.Controls.Add(this.VisNotClearCeiling);
            this.tabPage7.Controls.Add(this.VisClearCeiling);
            this.tabPage7.Controls.Add(this.VisNotClearWall);
            this.tabPage7.Controls.Add(this.VisClearWall);
            this.tabPage7.Controls.Add(this.label55);
            this.tabPage7.Controls.Add(this.label54);
            this.tabPage7.Controls.Add(this.tb7FloorNotClearDesc);
            this.tabPage7.Controls.Add(this.tb7FloorNotClearArea);
            this.tabPage7.Controls.Add(this.tb7FloorClearDesc);
            this.tabPage7.Controls.Add(this.tb7FloorClearArea);
            this.tabPage7.Controls.Add(this.tb7chbxSeparateFloorFinishing);
            this.tabPage7.Controls.Add(this.label53);
            this.tabPage7.Controls.Add(this.tbxWightArea);
            this.tabPage7.Controls.Add(this.label52);
            this.tabPage7.Controls.Add(this.tbxWightDesc);
            this.tabPage7.Controls.Add(this.tb7UnCeilingDesc);
            this.tabPage7.Controls.Add(this.tb7UnCeilingArea);
            this.tabPage7.Controls.Add(this.label50);
            this.tabPage7.Controls.Add(this.label51);
            this.tabPage7.Controls.Add(this.tb7chbxUnCeilingFinishing);
            this.tabPage7.Controls.Add(this.tb7ColumnDesc);
            this.tabPage7.Controls.Add(this.tb7ColumnsArea);
            this.tabPage7.Controls.Add(this.label48);
            this.tabPage7.Controls.Add(this.label49);
            this.tabPage7.Controls.Add(this.tb7chbxColumnFinishing);
            this.tabPage7.Controls.Add(this.tb7CeilingNotClearDesc);
            this.tabPage7.Controls.Add(this.tb7WallNotClearDesc);
            this.tabPage7.Controls.Add(this.label44);
            this.tabPage7.Controls.Add(this.tb7CeilingNotClearArea);
            this.tabPage7.Controls.Add(this.tb7WallNotClearArea);
            this.tabPage7.Controls.Add(this.label45);
            this.tabPage7.Controls.Add(this.tb7CeilingClearDesc);
            this.tabPage7.Controls.Add(this.tb7WallClearDesc);
            this.tabPage7.Controls.Add(this.label43);
            this.tabPage7.Controls.Add(this.tb7CeilingClearArea);
            this.tabPage7.Controls.Add(this.tb7WallClearArea);
            this.tabPage7.Controls.Add(this.label42);
            this.tabPage7.Controls.Add(this.label41);
            this.tabPage7.Controls.Add(this.label40);
            this.tabPage7.Controls.Add(this.tb7chbxSeparateCeilingFinishing);
            this.tabPage7.Controls.Add(this.tb7cbx8);
            this.tabPage7.Controls.Add(this.tb7cbx7);
            this.tabPage7.Controls.Add(this.tb7chbxSeparateWallsFinishing);
            this.tabPage7.Controls.Add(this.tb7cbxDescriptionClearFinishingCeilings);
            this.tabPage7.Controls.Add(this.label36);
            this.tabPage7.Controls.Add(this.label37);
            this.tabPage7.Controls.Add(this.label38);
            this.tabPage7.Controls.Add(this.tb7chbxFloors);
            this.tabPage7.Controls.Add(this.label39);
            this.tabPage7.Controls.Add(this.tb7cbx6);
            this.tabPage7.Controls.Add(this.tb7cbxDescriptionClearFinishingWalls);
            this.tabPage7.Controls.Add(this.tb7cbx5);
            this.tabPage7.Controls.Add(this.tb7cbx3);
            this.tabPage7.Controls.Add(this.tb7cbx4);
            this.tabPage7.Controls.Add(this.label34);
            this.tabPage7.Controls.Add(this.tb7cbx2);
            this.tabPage7.Controls.Add(this.label33);
            this.tabPage7.Controls.Add(this.label31);
            this.tabPage7.Controls.Add(this.tb7cbx1);
            this.tabPage7.Controls.Add(this.label32);
            this.tabPage7.Controls.Add(this.label30);
            this.tabPage7.Controls.Add(this.label29);
            this.tabPage7.Controls.Add(this.btnGuide2);
            this.tabPage7.Location = new System.Drawing.Point(4, 24);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(1172, 455);
            this.tabPage7.TabIndex = 6;
            this.tabPage7.Text = "Ведомость отделки помещений";
            // 
            // tb7chbxCeilings
            // 
            this.tb7chbxCeilings.AutoSize = true;
            this.tb7chbxCeilings.Location = new System.Drawing.Point(18, 224);
            this.tb7chbxCeilings.Name = "tb7chbxCeilings";
            this.tb7chbxCeilings.Size = new System.Drawing.Size(321, 19);
            this.tb7chbxCeilings.TabIndex = 81;
            this.tb7chbxCeilings.Text = "Учитывать потолки в ведомости отделки помещений";
            this.tb7chbxCeilings.UseVisualStyleBackColor = true;
            // 
            // tb7chbxWalls
            // 
            this.tb7chbxWalls.AutoSize = true;
            this.tb7chbxWalls.Location = new System.Drawing.Point(18, 110);
            this.tb7chbxWalls.Name = "tb7chbxWalls";
            this.tb7chbxWalls.Size = new System.Drawing.Size(308, 19);
            this.tb7chbxWalls.TabIndex = 80;
            this.tb7chbxWalls.Text = "Учитывать стены в ведомости отделки помещений";
            this.tb7chbxWalls.UseVisualStyleBackColor = true;
            // 
            // btnYouTubeFinishingSchedule
            // 
            this.btnYouTubeFinishingSchedule.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYouTubeFinishingSchedule.BackColor = System.Drawing.SystemColors.Control;
            this.btnYouTubeFinishingSchedule.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTubeFinishingSchedule.FlatAppearance.BorderSize = 0;
            this.btnYouTubeFinishingSchedule.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTubeFinishingSchedule.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTubeFinishingSchedule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTubeFinishingSchedule.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTubeFinishingSchedule.Image = global::BriraRel.Properties.Resources.YouTube;
            this.btnYouTubeFinishingSchedule.Location = new System.Drawing.Point(1075, 413);
            this.btnYouTubeFinishingSchedule.Name = "btnYouTubeFinishingSchedule";
            this.btnYouTubeFinishingSchedule.Size = new System.Drawing.Size(40, 32);
            this.btnYouTubeFinishingSchedule.TabIndex = 79;
            this.btnYouTubeFinishingSchedule.UseVisualStyleBackColor = false;
            // 
            // VisNotClearFloor
            // 
            this.VisNotClearFloor.AutoSize = true;
            this.VisNotClearFloor.Location = new System.Drawing.Point(720, 428);
            this.VisNotClearFloor.Name = "VisNotClearFloor";
            this.VisNotClearFloor.Size = new System.Drawing.Size(79, 19);
            this.VisNotClearFloor.TabIndex = 78;
            this.VisNotClearFloor.Text = "Черновая";
            this.VisNotClearFloor.UseVisualStyleBackColor = true;
            // 
            // VisClearFloor
            // 
            this.VisClearFloor.AutoSize = true;
            this.VisClearFloor.Location = new System.Drawing.Point(720, 405);
            this.VisClearFloor.Name = "VisClearFloor";
            this.VisClearFloor.Size = new System.Drawing.Size(77, 19);
            this.VisClearFloor.TabIndex = 77;
            this.VisClearFloor.Text = "Чистовая";
            this.VisClearFloor.UseVisualStyleBackColor = true;
            // 
            // VisNotClearCeiling
            // 
            this.VisNotClearCeiling.AutoSize = true;
            this.VisNotClearCeiling.Location = new System.Drawing.Point(555, 428);
            this.VisNotClearCeiling.Name = "VisNotClearCeiling";
            this.VisNotClearCeiling.Size = new System.Drawing.Size(79, 19);
            this.VisNotClearCeiling.TabIndex = 76;
            this.VisNotClearCeiling.Text = "Черновая";
            this.VisNotClearCeiling.UseVisualStyleBackColor = true;
            // 
            // VisClearCeiling
            // 
            this.VisClearCeiling.AutoSize = true;
            this.VisClearCeiling.Location = new System.Drawing.Point(555, 405);
            this.VisClearCeiling.Name = "VisClearCeiling";
            this.VisClearCeiling.Size = new System.Drawing.Size(77, 19);
            this.VisClearCeiling.TabIndex = 75;
            this.VisClearCeiling.Text = "Чистовая";
            this.VisClearCeiling.UseVisualStyleBackColor = true;
            // 
            // VisNotClearWall
            // 
            this.VisNotClearWall.AutoSize = true;
            this.VisNotClearWall.Location = new System.Drawing.Point(374, 428);
            this.VisNotClearWall.Name = "VisNotClearWall";
            this.VisNotClearWall.Size = new System.Drawing.Size(79, 19);
            this.VisNotClearWall.TabIndex = 74;
            this.VisNotClearWall.Text = "Черновая";
            this.VisNotClearWall.UseVisualStyleBackColor = true;
            // 
            // VisClearWall
            // 
            this.VisClearWall.AutoSize = true;
            this.VisClearWall.Location = new System.Drawing.Point(374, 405);
            this.VisClearWall.Name = "VisClearWall";
            this.VisClearWall.Size = new System.Drawing.Size(77, 19);
            this.VisClearWall.TabIndex = 73;
            this.VisClearWall.Text = "Чистовая";
            this.VisClearWall.UseVisualStyleBackColor = true;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(421, 385);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(386, 15);
            this.label55.TabIndex = 72;
            this.label55.Text = "Отображать в Ведомости отделки помещений в отдельный столбец ";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label54.Location = new System.Drawing.Point(739, 178);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(39, 15);
            this.label54.TabIndex = 71;
            this.label54.Text = "Полы";
            // 
            // tb7FloorNotClearDesc
            // 
            this.tb7FloorNotClearDesc.FormattingEnabled = true;
            this.tb7FloorNotClearDesc.Location = new System.Drawing.Point(695, 361);
            this.tb7FloorNotClearDesc.Name = "tb7FloorNotClearDesc";
            this.tb7FloorNotClearDesc.Size = new System.Drawing.Size(126, 23);
            this.tb7FloorNotClearDesc.TabIndex = 70;
            // 
            // tb7FloorNotClearArea
            // 
            this.tb7FloorNotClearArea.FormattingEnabled = true;
            this.tb7FloorNotClearArea.Location = new System.Drawing.Point(695, 315);
            this.tb7FloorNotClearArea.Name = "tb7FloorNotClearArea";
            this.tb7FloorNotClearArea.Size = new System.Drawing.Size(126, 23);
            this.tb7FloorNotClearArea.TabIndex = 69;
            // 
            // tb7FloorClearDesc
            // 
            this.tb7FloorClearDesc.FormattingEnabled = true;
            this.tb7FloorClearDesc.Location = new System.Drawing.Point(695, 263);
            this.tb7FloorClearDesc.Name = "tb7FloorClearDesc";
            this.tb7FloorClearDesc.Size = new System.Drawing.Size(126, 23);
            this.tb7FloorClearDesc.TabIndex = 68;
            // 
            // tb7FloorClearArea
            // 
            this.tb7FloorClearArea.FormattingEnabled = true;
            this.tb7FloorClearArea.Location = new System.Drawing.Point(695, 217);
            this.tb7FloorClearArea.Name = "tb7FloorClearArea";
            this.tb7FloorClearArea.Size = new System.Drawing.Size(126, 23);
            this.tb7FloorClearArea.TabIndex = 67;
            // 
            // tb7chbxSeparateFloorFinishing
            // 
            this.tb7chbxSeparateFloorFinishing.AutoSize = true;
            this.tb7chbxSeparateFloorFinishing.Location = new System.Drawing.Point(356, 64);
            this.tb7chbxSeparateFloorFinishing.Name = "tb7chbxSeparateFloorFinishing";
            this.tb7chbxSeparateFloorFinishing.Size = new System.Drawing.Size(305, 19);
            this.tb7chbxSeparateFloorFinishing.TabIndex = 66;
            this.tb7chbxSeparateFloorFinishing.Text = "Разделять отделку полов на чистовую и черновую";
            this.tb7chbxSeparateFloorFinishing.UseVisualStyleBackColor = true;
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(838, 334);
            this.label53.MaximumSize = new System.Drawing.Size(185, 0);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(157, 30);
            this.label53.TabIndex = 65;
            this.label53.Text = "Ширина столбца площади отделки";
            // 
            // tbxWightArea
            // 
            this.tbxWightArea.Location = new System.Drawing.Point(1029, 330);
            this.tbxWightArea.Name = "tbxWightArea";
            this.tbxWightArea.Size = new System.Drawing.Size(124, 23);
            this.tbxWightArea.TabIndex = 64;
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(838, 298);
            this.label52.MaximumSize = new System.Drawing.Size(185, 0);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(159, 30);
            this.label52.TabIndex = 63;
            this.label52.Text = "Ширина столбца описания отделки";
            // 
            // tbxWightDesc
            // 
            this.tbxWightDesc.Location = new System.Drawing.Point(1029, 294);
            this.tbxWightDesc.Name = "tbxWightDesc";
            this.tbxWightDesc.Size = new System.Drawing.Size(124, 23);
            this.tbxWightDesc.TabIndex = 62;
            // 
            // tb7UnCeilingDesc
            // 
            this.tb7UnCeilingDesc.FormattingEnabled = true;
            this.tb7UnCeilingDesc.Location = new System.Drawing.Point(841, 261);
            this.tb7UnCeilingDesc.Name = "tb7UnCeilingDesc";
            this.tb7UnCeilingDesc.Size = new System.Drawing.Size(232, 23);
            this.tb7UnCeilingDesc.TabIndex = 60;
            // 
            // tb7UnCeilingArea
            // 
            this.tb7UnCeilingArea.FormattingEnabled = true;
            this.tb7UnCeilingArea.Location = new System.Drawing.Point(841, 203);
            this.tb7UnCeilingArea.Name = "tb7UnCeilingArea";
            this.tb7UnCeilingArea.Size = new System.Drawing.Size(232, 23);
            this.tb7UnCeilingArea.TabIndex = 61;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(838, 227);
            this.label50.MaximumSize = new System.Drawing.Size(250, 0);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(234, 30);
            this.label50.TabIndex = 58;
            this.label50.Text = "Выберите параметр для сбора описания отделки запотолочного пространства";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(838, 168);
            this.label51.MaximumSize = new System.Drawing.Size(250, 0);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(232, 30);
            this.label51.TabIndex = 59;
            this.label51.Text = "Выберите параметр для сбора площади отделки запотолочного пространства";
            // 
            // tb7chbxUnCeilingFinishing
            // 
            this.tb7chbxUnCeilingFinishing.AutoSize = true;
            this.tb7chbxUnCeilingFinishing.Location = new System.Drawing.Point(841, 139);
            this.tb7chbxUnCeilingFinishing.Name = "tb7chbxUnCeilingFinishing";
            this.tb7chbxUnCeilingFinishing.Size = new System.Drawing.Size(295, 19);
            this.tb7chbxUnCeilingFinishing.TabIndex = 57;
            this.tb7chbxUnCeilingFinishing.Text = "Учитывать отделку запотолочного пространства";
            this.tb7chbxUnCeilingFinishing.UseVisualStyleBackColor = true;
            // 
            // tb7ColumnDesc
            // 
            this.tb7ColumnDesc.FormattingEnabled = true;
            this.tb7ColumnDesc.Location = new System.Drawing.Point(841, 106);
            this.tb7ColumnDesc.Name = "tb7ColumnDesc";
            this.tb7ColumnDesc.Size = new System.Drawing.Size(232, 23);
            this.tb7ColumnDesc.TabIndex = 55;
            // 
            // tb7ColumnsArea
            // 
            this.tb7ColumnsArea.FormattingEnabled = true;
            this.tb7ColumnsArea.Location = new System.Drawing.Point(841, 64);
            this.tb7ColumnsArea.Name = "tb7ColumnsArea";
            this.tb7ColumnsArea.Size = new System.Drawing.Size(232, 23);
            this.tb7ColumnsArea.TabIndex = 56;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(838, 88);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(322, 15);
            this.label48.TabIndex = 53;
            this.label48.Text = "Выберите параметр для сбора описания отделки колонн";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(838, 46);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(320, 15);
            this.label49.TabIndex = 54;
            this.label49.Text = "Выберите параметр для сбора площади отделки колонн";
            // 
            // tb7chbxColumnFinishing
            // 
            this.tb7chbxColumnFinishing.AutoSize = true;
            this.tb7chbxColumnFinishing.Location = new System.Drawing.Point(841, 17);
            this.tb7chbxColumnFinishing.Name = "tb7chbxColumnFinishing";
            this.tb7chbxColumnFinishing.Size = new System.Drawing.Size(174, 19);
            this.tb7chbxColumnFinishing.TabIndex = 52;
            this.tb7chbxColumnFinishing.Text = "Учитывать отделку колонн";
            this.tb7chbxColumnFinishing.UseVisualStyleBackColor = true;
            // 
            // tb7CeilingNotClearDesc
            // 
            this.tb7CeilingNotClearDesc.FormattingEnabled = true;
            this.tb7CeilingNotClearDesc.Location = new System.Drawing.Point(528, 361);
            this.tb7CeilingNotClearDesc.Name = "tb7CeilingNotClearDesc";
            this.tb7CeilingNotClearDesc.Size = new System.Drawing.Size(126, 23);
            this.tb7CeilingNotClearDesc.TabIndex = 51;
            // 
            // tb7WallNotClearDesc
            // 
            this.tb7WallNotClearDesc.FormattingEnabled = true;
            this.tb7WallNotClearDesc.Location = new System.Drawing.Point(356, 361);
            this.tb7WallNotClearDesc.Name = "tb7WallNotClearDesc";
            this.tb7WallNotClearDesc.Size = new System.Drawing.Size(126, 23);
            this.tb7WallNotClearDesc.TabIndex = 50;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(436, 342);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(335, 15);
            this.label44.TabIndex = 49;
            this.label44.Text = "Выберите параметр для сбора описания черновой отделки";
            // 
            // tb7CeilingNotClearArea
            // 
            this.tb7CeilingNotClearArea.FormattingEnabled = true;
            this.tb7CeilingNotClearArea.Location = new System.Drawing.Point(528, 315);
            this.tb7CeilingNotClearArea.Name = "tb7CeilingNotClearArea";
            this.tb7CeilingNotClearArea.Size = new System.Drawing.Size(126, 23);
            this.tb7CeilingNotClearArea.TabIndex = 48;
            // 
            // tb7WallNotClearArea
            // 
            this.tb7WallNotClearArea.FormattingEnabled = true;
            this.tb7WallNotClearArea.Location = new System.Drawing.Point(356, 315);
            this.tb7WallNotClearArea.Name = "tb7WallNotClearArea";
            this.tb7WallNotClearArea.Size = new System.Drawing.Size(126, 23);
            this.tb7WallNotClearArea.TabIndex = 47;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(436, 290);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(333, 15);
            this.label45.TabIndex = 46;
            this.label45.Text = "Выберите параметр для сбора площади черновой отделки";
            // 
            // tb7CeilingClearDesc
            // 
            this.tb7CeilingClearDesc.FormattingEnabled = true;
            this.tb7CeilingClearDesc.Location = new System.Drawing.Point(528, 263);
            this.tb7CeilingClearDesc.Name = "tb7CeilingClearDesc";
            this.tb7CeilingClearDesc.Size = new System.Drawing.Size(126, 23);
            this.tb7CeilingClearDesc.TabIndex = 45;
            // 
            // tb7WallClearDesc
            // 
            this.tb7WallClearDesc.FormattingEnabled = true;
            this.tb7WallClearDesc.Location = new System.Drawing.Point(356, 263);
            this.tb7WallClearDesc.Name = "tb7WallClearDesc";
            this.tb7WallClearDesc.Size = new System.Drawing.Size(126, 23);
            this.tb7WallClearDesc.TabIndex = 44;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(433, 244);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(333, 15);
            this.label43.TabIndex = 43;
            this.label43.Text = "Выберите параметр для сбора описания чистовой отделки";
            // 
            // tb7CeilingClearArea
            // 
            this.tb7CeilingClearArea.FormattingEnabled = true;
            this.tb7CeilingClearArea.Location = new System.Drawing.Point(528, 217);
            this.tb7CeilingClearArea.Name = "tb7CeilingClearArea";
            this.tb7CeilingClearArea.Size = new System.Drawing.Size(126, 23);
            this.tb7CeilingClearArea.TabIndex = 42;
            // 
            // tb7WallClearArea
            // 
            this.tb7WallClearArea.FormattingEnabled = true;
            this.tb7WallClearArea.Location = new System.Drawing.Point(356, 217);
            this.tb7WallClearArea.Name = "tb7WallClearArea";
            this.tb7WallClearArea.Size = new System.Drawing.Size(126, 23);
            this.tb7WallClearArea.TabIndex = 41;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label42.Location = new System.Drawing.Point(564, 177);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(57, 15);
            this.label42.TabIndex = 40;
            this.label42.Text = "Потолки";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label41.Location = new System.Drawing.Point(394, 178);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(45, 15);
            this.label41.TabIndex = 39;
            this.label41.Text = "Стены";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(433, 198);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(331, 15);
            this.label40.TabIndex = 38;
            this.label40.Text = "Выберите параметр для сбора площади чистовой отделки";
            // 
            // tb7chbxSeparateCeilingFinishing
            // 
            this.tb7chbxSeparateCeilingFinishing.AutoSize = true;
            this.tb7chbxSeparateCeilingFinishing.Location = new System.Drawing.Point(356, 41);
            this.tb7chbxSeparateCeilingFinishing.Name = "tb7chbxSeparateCeilingFinishing";
            this.tb7chbxSeparateCeilingFinishing.Size = new System.Drawing.Size(323, 19);
            this.tb7chbxSeparateCeilingFinishing.TabIndex = 37;
            this.tb7chbxSeparateCeilingFinishing.Text = "Разделять отделку потолков на чистовую и черновую";
            this.tb7chbxSeparateCeilingFinishing.UseVisualStyleBackColor = true;
            // 
            // tb7cbx8
            // 
            this.tb7cbx8.FormattingEnabled = true;
            this.tb7cbx8.Location = new System.Drawing.Point(16, 422);
            this.tb7cbx8.Name = "tb7cbx8";
            this.tb7cbx8.Size = new System.Drawing.Size(232, 23);
            this.tb7cbx8.TabIndex = 30;
            // 
            // tb7cbx7
            // 
            this.tb7cbx7.FormattingEnabled = true;
            this.tb7cbx7.Location = new System.Drawing.Point(16, 378);
            this.tb7cbx7.Name = "tb7cbx7";
            this.tb7cbx7.Size = new System.Drawing.Size(232, 23);
            this.tb7cbx7.TabIndex = 31;
            // 
            // tb7chbxSeparateWallsFinishing
            // 
            this.tb7chbxSeparateWallsFinishing.AutoSize = true;
            this.tb7chbxSeparateWallsFinishing.Location = new System.Drawing.Point(356, 18);
            this.tb7chbxSeparateWallsFinishing.Name = "tb7chbxSeparateWallsFinishing";
            this.tb7chbxSeparateWallsFinishing.Size = new System.Drawing.Size(295, 19);
            this.tb7chbxSeparateWallsFinishing.TabIndex = 32;
            this.tb7chbxSeparateWallsFinishing.Text = "Разделять отделку стен на чистовую и черновую";
            this.tb7chbxSeparateWallsFinishing.UseVisualStyleBackColor = true;
            // 
            // tb7cbxDescriptionClearFinishingCeilings
            // 
            this.tb7cbxDescriptionClearFinishingCeilings.FormattingEnabled = true;
            this.tb7cbxDescriptionClearFinishingCeilings.Location = new System.Drawing.Point(356, 151);
            this.tb7cbxDescriptionClearFinishingCeilings.Name = "tb7cbxDescriptionClearFinishingCeilings";
            this.tb7cbxDescriptionClearFinishingCeilings.Size = new System.Drawing.Size(232, 23);
            this.tb7cbxDescriptionClearFinishingCeilings.TabIndex = 36;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(13, 402);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(315, 15);
            this.label36.TabIndex = 28;
            this.label36.Text = "Выберите параметр для сбора описания отделки полов";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(13, 360);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(313, 15);
            this.label37.TabIndex = 29;
            this.label37.Text = "Выберите параметр для сбора площади отделки полов";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(353, 87);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(352, 15);
            this.label38.TabIndex = 33;
            this.label38.Text = "Выберите параметр, где записано описание чистовой отделки";
            // 
            // tb7chbxFloors
            // 
            this.tb7chbxFloors.AutoSize = true;
            this.tb7chbxFloors.Location = new System.Drawing.Point(18, 338);
            this.tb7chbxFloors.Name = "tb7chbxFloors";
            this.tb7chbxFloors.Size = new System.Drawing.Size(305, 19);
            this.tb7chbxFloors.TabIndex = 27;
            this.tb7chbxFloors.Text = "Учитывать полы в ведомости отделки помещений";
            this.tb7chbxFloors.UseVisualStyleBackColor = true;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(353, 133);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(354, 15);
            this.label39.TabIndex = 35;
            this.label39.Text = "Выберите параметр, где записано описание черновой отделки";
            // 
            // tb7cbx6
            // 
            this.tb7cbx6.FormattingEnabled = true;
            this.tb7cbx6.Location = new System.Drawing.Point(18, 81);
            this.tb7cbx6.Name = "tb7cbx6";
            this.tb7cbx6.Size = new System.Drawing.Size(232, 23);
            this.tb7cbx6.TabIndex = 3;
            // 
            // tb7cbxDescriptionClearFinishingWalls
            // 
            this.tb7cbxDescriptionClearFinishingWalls.FormattingEnabled = true;
            this.tb7cbxDescriptionClearFinishingWalls.Location = new System.Drawing.Point(356, 107);
            this.tb7cbxDescriptionClearFinishingWalls.Name = "tb7cbxDescriptionClearFinishingWalls";
            this.tb7cbxDescriptionClearFinishingWalls.Size = new System.Drawing.Size(232, 23);
            this.tb7cbxDescriptionClearFinishingWalls.TabIndex = 34;
            // 
            // tb7cbx5
            // 
            this.tb7cbx5.FormattingEnabled = true;
            this.tb7cbx5.Location = new System.Drawing.Point(18, 310);
            this.tb7cbx5.Name = "tb7cbx5";
            this.tb7cbx5.Size = new System.Drawing.Size(232, 23);
            this.tb7cbx5.TabIndex = 3;
            // 
            // tb7cbx3
            // 
            this.tb7cbx3.FormattingEnabled = true;
            this.tb7cbx3.Location = new System.Drawing.Point(18, 195);
            this.tb7cbx3.Name = "tb7cbx3";
            this.tb7cbx3.Size = new System.Drawing.Size(232, 23);
            this.tb7cbx3.TabIndex = 3;
            // 
            // tb7cbx4
            // 
            this.tb7cbx4.FormattingEnabled = true;
            this.tb7cbx4.Location = new System.Drawing.Point(18, 267);
            this.tb7cbx4.Name = "tb7cbx4";
            this.tb7cbx4.Size = new System.Drawing.Size(232, 23);
            this.tb7cbx4.TabIndex = 3;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(15, 48);
            this.label34.MaximumSize = new System.Drawing.Size(300, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(300, 30);
            this.label34.TabIndex = 2;
            this.label34.Text = "Выберите параметр, где записано описание отделки стен и потолков и полов";
            // 
            // tb7cbx2
            // 
            this.tb7cbx2.FormattingEnabled = true;
            this.tb7cbx2.Location = new System.Drawing.Point(18, 153);
            this.tb7cbx2.Name = "tb7cbx2";
            this.tb7cbx2.Size = new System.Drawing.Size(232, 23);
            this.tb7cbx2.TabIndex = 3;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(15, 293);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(333, 15);
            this.label33.TabIndex = 2;
            this.label33.Text = "Выберите параметр для сбора описания отделки потолков";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(15, 177);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(305, 15);
            this.label31.TabIndex = 2;
            this.label31.Text = "Выберите параметр для сбора описания отделки стен";
            // 
            // tb7cbx1
            // 
            this.tb7cbx1.FormattingEnabled = true;
            this.tb7cbx1.Location = new System.Drawing.Point(18, 25);
            this.tb7cbx1.Name = "tb7cbx1";
            this.tb7cbx1.Size = new System.Drawing.Size(232, 23);
            this.tb7cbx1.TabIndex = 3;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(15, 251);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(331, 15);
            this.label32.TabIndex = 2;
            this.label32.Text = "Выберите параметр для сбора площади отделки потолков";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(15, 135);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(303, 15);
            this.label30.TabIndex = 2;
            this.label30.Text = "Выберите параметр для сбора площади отделки стен";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(15, 9);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(286, 15);
            this.label29.TabIndex = 2;
            this.label29.Text = "Выберите параметр для сбора списка помещений";
            // 
            // btnGuide2
            // 
            this.btnGuide2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGuide2.BackColor = System.Drawing.SystemColors.Control;
            this.btnGuide2.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide2.FlatAppearance.BorderSize = 0;
            this.btnGuide2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide2.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide2.Image = global::BriraRel.Properties.Resources.BS_info_color_24;
            this.btnGuide2.Location = new System.Drawing.Point(1121, 413);
            this.btnGuide2.Name = "btnGuide2";
            this.btnGuide2.Size = new System.Drawing.Size(32, 32);
            this.btnGuide2.TabIndex = 26;
            this.btnGuide2.UseVisualStyleBackColor = false;
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(10, 508);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(90, 15);
            this.label56.TabIndex = 24;
            this.label56.Text = "Выберите язык";
            // 
            // cbxLan
            // 
            this.cbxLan.FormattingEnabled = true;
            this.cbxLan.Location = new System.Drawing.Point(12, 529);
            this.cbxLan.Name = "cbxLan";
            this.cbxLan.Size = new System.Drawing.Size(104, 23);
            this.cbxLan.TabIndex = 23;
            this.cbxLan.SelectedIndexChanged += new System.EventHandler(this.cbxLan_SelectedIndexChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(135, 518);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.TabIndex = 25;
            this.pictureBox1.TabStop = false;
            // 
            // FrmArchSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 566);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label56);
            this.Controls.Add(this.cbxLan);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmArchSetting";
            this.Text = "Настройка плагинов АР";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSettingFinishing_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
