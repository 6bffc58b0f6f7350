namespace MelreRa
{
    partial class FrmStandSleeves
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // components is set only when the designer adds components that need disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Этот код был создан конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.chlbxLinks = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbx1 = new System.Windows.Forms.CheckBox();
            this.treeConstructions = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.chbxSelectAllInTreeConstr = new System.Windows.Forms.CheckBox();
            this.treeCommuns = new System.Windows.Forms.TreeView();
            this.label3 = new System.Windows.Forms.Label();
            this.chbxSelectAllInTreeCommun = new System.Windows.Forms.CheckBox();
            this.gbCommunFormat = new System.Windows.Forms.GroupBox();
            this.cbxLevels = new System.Windows.Forms.ComboBox();
            this.rbtComminSelected = new System.Windows.Forms.RadioButton();
            this.rbtCommunAllModel = new System.Windows.Forms.RadioButton();
            this.rbtCommunByLevel = new System.Windows.Forms.RadioButton();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnRefreshParameters = new System.Windows.Forms.Button();
            this.btnCreateManual = new System.Windows.Forms.Button();
            this.btnUnion = new System.Windows.Forms.Button();
            this.btnCheck2 = new System.Windows.Forms.Button();
            this.btnCheck1 = new System.Windows.Forms.Button();
            this.btnUpdateFamilies = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gbCommunFormat.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // chlbxLinks
            // 
            this.chlbxLinks.CheckOnClick = true;
            this.chlbxLinks.FormattingEnabled = true;
            this.chlbxLinks.Location = new System.Drawing.Point(18, 45);
            this.chlbxLinks.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chlbxLinks.Name = "chlbxLinks";
            this.chlbxLinks.Size = new System.Drawing.Size(373, 130);
            this.chlbxLinks.TabIndex = 37;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 7);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.MaximumSize = new System.Drawing.Size(200, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(186, 30);
            this.label2.TabIndex = 38;
            this.label2.Text = "Выберите связанные модели со строительными конструкциями";
            // 
            // cbx1
            // 
            this.cbx1.AutoSize = true;
            this.cbx1.Location = new System.Drawing.Point(18, 195);
            this.cbx1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbx1.Name = "cbx1";
            this.cbx1.Size = new System.Drawing.Size(94, 19);
            this.cbx1.TabIndex = 39;
            this.cbx1.Text = "Выбрать все";
            this.cbx1.UseVisualStyleBackColor = true;
            // 
            // treeConstructions
            // 
            this.treeConstructions.CheckBoxes = true;
            this.treeConstructions.Location = new System.Drawing.Point(398, 45);
            this.treeConstructions.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.treeConstructions.Name = "treeConstructions";
            this.treeConstructions.Size = new System.Drawing.Size(373, 452);
            this.treeConstructions.TabIndex = 40;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(394, 16);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.MaximumSize = new System.Drawing.Size(350, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(216, 15);
            this.label1.TabIndex = 41;
            this.label1.Text = "Выберите строительные конструкции";
            // 
            // chbxSelectAllInTreeConstr
            // 
            this.chbxSelectAllInTreeConstr.AutoSize = true;
            this.chbxSelectAllInTreeConstr.Location = new System.Drawing.Point(398, 504);
            this.chbxSelectAllInTreeConstr.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chbxSelectAllInTreeConstr.Name = "chbxSelectAllInTreeConstr";
            this.chbxSelectAllInTreeConstr.Size = new System.Drawing.Size(94, 19);
            this.chbxSelectAllInTreeConstr.TabIndex = 42;
            this.chbxSelectAllInTreeConstr.Text = "Выбрать все";
            this.chbxSelectAllInTreeConstr.UseVisualStyleBackColor = true;
            // 
            // treeCommuns
            // 
            this.treeCommuns.CheckBoxes = true;
            this.treeCommuns.Location = new System.Drawing.Point(779, 45);
            this.treeCommuns.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.treeCommuns.Name = "treeCommuns";
            this.treeCommuns.Size = new System.Drawing.Size(373, 453);
            this.treeCommuns.TabIndex = 46;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(779, 16);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.MaximumSize = new System.Drawing.Size(350, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(148, 15);
            this.label3.TabIndex = 44;
            this.label3.Text = "Выберите коммуникации";
            // 
            // chbxSelectAllInTreeCommun
            // 
            this.chbxSelectAllInTreeCommun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chbxSelectAllInTreeCommun.AutoSize = true;
            this.chbxSelectAllInTreeCommun.Location = new System.Drawing.Point(779, 504);
            this.chbxSelectAllInTreeCommun.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chbxSelectAllInTreeCommun.Name = "chbxSelectAllInTreeCommun";
            this.chbxSelectAllInTreeCommun.Size = new System.Drawing.Size(94, 19);
            this.chbxSelectAllInTreeCommun.TabIndex = 45;
            this.chbxSelectAllInTreeCommun.Text = "Выбрать все";
            this.chbxSelectAllInTreeCommun.UseVisualStyleBackColor = true;
            // 
            // gbCommunFormat
            // 
            this.gbCommunFormat.Controls.Add(this.cbxLevels);
            this.gbCommunFormat.Controls.Add(this.rbtComminSelected);
            this.gbCommunFormat.Controls.Add(this.rbtCommunAllModel);
            this.gbCommunFormat.Controls.Add(this.rbtCommunByLevel);
            this.gbCommunFormat.Location = new System.Drawing.Point(14, 222);
            this.gbCommunFormat.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbCommunFormat.Name = "gbCommunFormat";
            this.gbCommunFormat.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbCommunFormat.Size = new System.Drawing.Size(373, 110);
            this.gbCommunFormat.TabIndex = 58;
            this.gbCommunFormat.TabStop = false;
            this.gbCommunFormat.Text = "Коммуникации";
            // 
            // cbxLevels
            // 
            this.cbxLevels.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLevels.FormattingEnabled = true;
            this.cbxLevels.Location = new System.Drawing.Point(168, 50);
            this.cbxLevels.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbxLevels.Name = "cbxLevels";
            this.cbxLevels.Size = new System.Drawing.Size(196, 23);
            this.cbxLevels.TabIndex = 63;
            // 
            // rbtComminSelected
            // 
            this.rbtComminSelected.AutoSize = true;
            this.rbtComminSelected.Location = new System.Drawing.Point(10, 77);
            this.rbtComminSelected.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtComminSelected.Name = "rbtComminSelected";
            this.rbtComminSelected.Size = new System.Drawing.Size(90, 19);
            this.rbtComminSelected.TabIndex = 57;
            this.rbtComminSelected.TabStop = true;
            this.rbtComminSelected.Text = "Выбранные";
            this.rbtComminSelected.UseVisualStyleBackColor = true;
            // 
            // rbtCommunAllModel
            // 
            this.rbtCommunAllModel.AutoSize = true;
            this.rbtCommunAllModel.Location = new System.Drawing.Point(10, 24);
            this.rbtCommunAllModel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtCommunAllModel.Name = "rbtCommunAllModel";
            this.rbtCommunAllModel.Size = new System.Drawing.Size(114, 19);
            this.rbtCommunAllModel.TabIndex = 55;
            this.rbtCommunAllModel.TabStop = true;
            this.rbtCommunAllModel.Text = "По всей модели";
            this.rbtCommunAllModel.UseVisualStyleBackColor = true;
            // 
            // rbtCommunByLevel
            // 
            this.rbtCommunByLevel.AutoSize = true;
            this.rbtCommunByLevel.Location = new System.Drawing.Point(10, 51);
            this.rbtCommunByLevel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtCommunByLevel.Name = "rbtCommunByLevel";
            this.rbtCommunByLevel.Size = new System.Drawing.Size(87, 19);
            this.rbtCommunByLevel.TabIndex = 56;
            this.rbtCommunByLevel.TabStop = true;
            this.rbtCommunByLevel.Text = "По уровню";
            this.rbtCommunByLevel.UseVisualStyleBackColor = true;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnUpdate.Image = global::MelreRa.Properties.Resources.Обновить_24;
            this.btnUpdate.Location = new System.Drawing.Point(359, 7);
            this.btnUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(32, 32);
            this.btnUpdate.TabIndex = 65;
            this.btnUpdate.UseVisualStyleBackColor = true;
            // 
            // btnRefreshParameters
            // 
            this.btnRefreshParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefreshParameters.Image = global::MelreRa.Properties.Resources.Обновить_параметры_проходок_24;
            this.btnRefreshParameters.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefreshParameters.Location = new System.Drawing.Point(171, 22);
            this.btnRefreshParameters.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRefreshParameters.Name = "btnRefreshParameters";
            this.btnRefreshParameters.Size = new System.Drawing.Size(128, 58);
            this.btnRefreshParameters.TabIndex = 69;
            this.btnRefreshParameters.Text = "Обновить параметры";
            this.btnRefreshParameters.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefreshParameters.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRefreshParameters.UseVisualStyleBackColor = true;
            // 
            // btnCreateManual
            // 
            this.btnCreateManual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateManual.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnCreateManual.Image = global::MelreRa.Properties.Resources.BS_Проходки_создать_вручную;
            this.btnCreateManual.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreateManual.Location = new System.Drawing.Point(842, 541);
            this.btnCreateManual.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCreateManual.Name = "btnCreateManual";
            this.btnCreateManual.Size = new System.Drawing.Size(152, 58);
            this.btnCreateManual.TabIndex = 68;
            this.btnCreateManual.Text = "Создать вручную";
            this.btnCreateManual.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCreateManual.UseVisualStyleBackColor = true;
            // 
            // btnUnion
            // 
            this.btnUnion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUnion.Image = global::MelreRa.Properties.Resources.BS_Объединить_проходки;
            this.btnUnion.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUnion.Location = new System.Drawing.Point(14, 22);
            this.btnUnion.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUnion.Name = "btnUnion";
            this.btnUnion.Size = new System.Drawing.Size(128, 58);
            this.btnUnion.TabIndex = 67;
            this.btnUnion.Text = "Объединить проходки";
            this.btnUnion.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUnion.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUnion.UseVisualStyleBackColor = true;
            // 
            // btnCheck2
            // 
            this.btnCheck2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheck2.Image = global::MelreRa.Properties.Resources.BS_Проходки_проверка_2;
            this.btnCheck2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheck2.Location = new System.Drawing.Point(171, 25);
            this.btnCheck2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCheck2.Name = "btnCheck2";
            this.btnCheck2.Size = new System.Drawing.Size(128, 58);
            this.btnCheck2.TabIndex = 66;
            this.btnCheck2.Text = "Проверка размещения";
            this.btnCheck2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCheck2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCheck2.UseVisualStyleBackColor = true;
            this.btnCheck2.Click += new System.EventHandler(this.btnCheck2_Click);
            // 
            // btnCheck1
            // 
            this.btnCheck1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheck1.Image = global::MelreRa.Properties.Resources.BS_Проходки_проверка_1;
            this.btnCheck1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCheck1.Location = new System.Drawing.Point(14, 25);
            this.btnCheck1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCheck1.Name = "btnCheck1";
            this.btnCheck1.Size = new System.Drawing.Size(128, 58);
            this.btnCheck1.TabIndex = 64;
            this.btnCheck1.Text = "Проверка положения";
            this.btnCheck1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCheck1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnCheck1.UseVisualStyleBackColor = true;
            this.btnCheck1.Click += new System.EventHandler(this.btnCheck1_Click);
            // 
            // btnUpdateFamilies
            // 
            this.btnUpdateFamilies.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnUpdateFamilies.Image = global::MelreRa.Properties.Resources.Загрузить_семейства_проходок_24;
            this.btnUpdateFamilies.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnUpdateFamilies.Location = new System.Drawing.Point(112, 562);
            this.btnUpdateFamilies.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUpdateFamilies.Name = "btnUpdateFamilies";
            this.btnUpdateFamilies.Size = new System.Drawing.Size(37, 37);
            this.btnUpdateFamilies.TabIndex = 63;
            this.btnUpdateFamilies.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUpdateFamilies.UseVisualStyleBackColor = true;
            // 
            // btnSetting
            // 
            this.btnSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetting.Image = global::MelreRa.Properties.Resources.BS_Настройки2_32;
            this.btnSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetting.Location = new System.Drawing.Point(719, 541);
            this.btnSetting.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(117, 58);
            this.btnSetting.TabIndex = 62;
            this.btnSetting.Text = "Настройки";
            this.btnSetting.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::MelreRa.Properties.Resources._BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(68, 562);
            this.btnGuide.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(37, 37);
            this.btnGuide.TabIndex = 36;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::MelreRa.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(14, 562);
            this.btnYouTube.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(47, 37);
            this.btnYouTube.TabIndex = 28;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Image = global::MelreRa.Properties.Resources.BS_Проходки_создать_пакетно;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Location = new System.Drawing.Point(1001, 541);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(152, 58);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Создать пакетно";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnCheck2);
            this.groupBox1.Controls.Add(this.btnCheck1);
            this.groupBox1.Location = new System.Drawing.Point(14, 338);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox1.Size = new System.Drawing.Size(373, 95);
            this.groupBox1.TabIndex = 64;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Проверки";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnUnion);
            this.groupBox2.Controls.Add(this.btnRefreshParameters);
            this.groupBox2.Location = new System.Drawing.Point(14, 440);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox2.Size = new System.Drawing.Size(373, 95);
            this.groupBox2.TabIndex = 67;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Утилиты";
            // 
            // FrmStandSleeves
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1163, 613);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCreateManual);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnUpdateFamilies);
            this.Controls.Add(this.gbCommunFormat);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.chbxSelectAllInTreeCommun);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.treeCommuns);
            this.Controls.Add(this.chbxSelectAllInTreeConstr);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.treeConstructions);
            this.Controls.Add(this.cbx1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chlbxLinks);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.btnOk);
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.MinimumSize = new System.Drawing.Size(1179, 652);
            this.Name = "FrmStandSleeves";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Гильзы и проходки";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmStandElemMarks_FormClosed);
            this.Shown += new System.EventHandler(this.FrmStandSleeves_Shown);
            this.SizeChanged += new System.EventHandler(this.FrmStandSleeves_SizeChanged);
            this.gbCommunFormat.ResumeLayout(false);
            this.gbCommunFormat.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnYouTube;
        private System.Windows.Forms.Button btnGuide;
        /// <summary>
        /// Controls are public because the form itself is passed to helper classes and to the
        /// settings form, which read these controls.
        /// </summary>
        public System.Windows.Forms.CheckedListBox chlbxLinks;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.CheckBox cbx1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckBox chbxSelectAllInTreeConstr;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.CheckBox chbxSelectAllInTreeCommun;
        public System.Windows.Forms.TreeView treeConstructions;
        public System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.GroupBox gbCommunFormat;
        public System.Windows.Forms.RadioButton rbtComminSelected;
        public System.Windows.Forms.RadioButton rbtCommunAllModel;
        public System.Windows.Forms.RadioButton rbtCommunByLevel;
        /// <summary>
        /// DropDownList style: Text only accepts an existing item, which is why the saved level is
        /// checked against the list first.
        /// </summary>
        public System.Windows.Forms.ComboBox cbxLevels;
        public System.Windows.Forms.Button btnUpdateFamilies;
        public System.Windows.Forms.Button btnCheck1;
        public System.Windows.Forms.Button btnUpdate;
        public System.Windows.Forms.Button btnCheck2;
        public System.Windows.Forms.Button btnUnion;
        public System.Windows.Forms.Button btnCreateManual;
        public System.Windows.Forms.Button btnRefreshParameters;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.TreeView treeCommuns;
    }
}
