namespace LannoVo
{
	partial class ScheduleSchedulesFrm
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
            this.tvw1 = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.dgv1cat1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1cat2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgv1cat3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbx1 = new System.Windows.Forms.ComboBox();
            this.cbx2 = new System.Windows.Forms.ComboBox();
            this.btnDeleteSet = new System.Windows.Forms.Button();
            this.btnSaveSets = new System.Windows.Forms.Button();
            this.tbx1 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbx2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbx3 = new System.Windows.Forms.ComboBox();
            this.chbx1 = new System.Windows.Forms.CheckBox();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(691, 856);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 25);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // tvw1
            // 
            this.tvw1.Location = new System.Drawing.Point(7, 155);
            this.tvw1.Name = "tvw1";
            this.tvw1.Size = new System.Drawing.Size(781, 354);
            this.tvw1.TabIndex = 10;
            this.tvw1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.tvw1_AfterCheck);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 127);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(201, 15);
            this.label1.TabIndex = 11;
            this.label1.Text = "Выберите спецификации на листах";
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgv1cat1,
            this.dgv1cat2,
            this.dgv1cat3});
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv1.Location = new System.Drawing.Point(7, 541);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Size = new System.Drawing.Size(781, 291);
            this.dgv1.TabIndex = 19;
            this.dgv1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellContentDoubleClick);
            this.dgv1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv1_CellValueChanged);
            // 
            // dgv1cat1
            // 
            this.dgv1cat1.HeaderText = "Имя спецификации Revit";
            this.dgv1cat1.MinimumWidth = 10;
            this.dgv1cat1.Name = "dgv1cat1";
            this.dgv1cat1.ReadOnly = true;
            this.dgv1cat1.Width = 300;
            // 
            // dgv1cat2
            // 
            this.dgv1cat2.HeaderText = "Имя в ведомости спецификации";
            this.dgv1cat2.Name = "dgv1cat2";
            this.dgv1cat2.Width = 300;
            // 
            // dgv1cat3
            // 
            this.dgv1cat3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgv1cat3.HeaderText = "Номер листа";
            this.dgv1cat3.Name = "dgv1cat3";
            this.dgv1cat3.ReadOnly = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 517);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(163, 15);
            this.label2.TabIndex = 20;
            this.label2.Text = "Укажите имя спецификации";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 835);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(335, 15);
            this.label3.TabIndex = 21;
            this.label3.Text = "Выберите параметр листа, если не используете системный";
            // 
            // cbx1
            // 
            this.cbx1.FormattingEnabled = true;
            this.cbx1.Location = new System.Drawing.Point(7, 861);
            this.cbx1.Name = "cbx1";
            this.cbx1.Size = new System.Drawing.Size(229, 23);
            this.cbx1.TabIndex = 22;
            // 
            // cbx2
            // 
            this.cbx2.FormattingEnabled = true;
            this.cbx2.Location = new System.Drawing.Point(152, 28);
            this.cbx2.Name = "cbx2";
            this.cbx2.Size = new System.Drawing.Size(122, 23);
            this.cbx2.TabIndex = 39;
            this.cbx2.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // btnDeleteSet
            // 
            this.btnDeleteSet.Location = new System.Drawing.Point(280, 26);
            this.btnDeleteSet.Name = "btnDeleteSet";
            this.btnDeleteSet.Size = new System.Drawing.Size(83, 23);
            this.btnDeleteSet.TabIndex = 40;
            this.btnDeleteSet.Text = "Удалить";
            this.btnDeleteSet.UseVisualStyleBackColor = true;
            // 
            // btnSaveSets
            // 
            this.btnSaveSets.Location = new System.Drawing.Point(280, 62);
            this.btnSaveSets.Name = "btnSaveSets";
            this.btnSaveSets.Size = new System.Drawing.Size(83, 23);
            this.btnSaveSets.TabIndex = 41;
            this.btnSaveSets.Text = "Сохранить";
            this.btnSaveSets.UseVisualStyleBackColor = true;
            this.btnSaveSets.Click += new System.EventHandler(this.btnSaveSet_Click);
            // 
            // tbx1
            // 
            this.tbx1.Location = new System.Drawing.Point(152, 64);
            this.tbx1.Name = "tbx1";
            this.tbx1.Size = new System.Drawing.Size(122, 23);
            this.tbx1.TabIndex = 36;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(23, 67);
            this.label7.MaximumSize = new System.Drawing.Size(250, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(118, 15);
            this.label7.TabIndex = 37;
            this.label7.Text = "Введите имя набора";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(23, 31);
            this.label6.MaximumSize = new System.Drawing.Size(250, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 15);
            this.label6.TabIndex = 38;
            this.label6.Text = "Выбрать набор";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(385, 7);
            this.label4.MaximumSize = new System.Drawing.Size(250, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(197, 15);
            this.label4.TabIndex = 37;
            this.label4.Text = "Введите имя новой спецификации";
            // 
            // tbx2
            // 
            this.tbx2.Location = new System.Drawing.Point(388, 29);
            this.tbx2.Name = "tbx2";
            this.tbx2.Size = new System.Drawing.Size(400, 23);
            this.tbx2.TabIndex = 36;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(385, 86);
            this.label5.MaximumSize = new System.Drawing.Size(250, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(241, 15);
            this.label5.TabIndex = 38;
            this.label5.Text = "Выберите существующую спецификацию";
            // 
            // cbx3
            // 
            this.cbx3.FormattingEnabled = true;
            this.cbx3.Location = new System.Drawing.Point(388, 107);
            this.cbx3.Name = "cbx3";
            this.cbx3.Size = new System.Drawing.Size(400, 23);
            this.cbx3.TabIndex = 39;
            // 
            // chbx1
            // 
            this.chbx1.AutoSize = true;
            this.chbx1.Location = new System.Drawing.Point(388, 59);
            this.chbx1.Name = "chbx1";
            this.chbx1.Size = new System.Drawing.Size(260, 19);
            this.chbx1.TabIndex = 42;
            this.chbx1.Text = "Обновить существующую спецификацию";
            this.chbx1.UseVisualStyleBackColor = true;
            this.chbx1.CheckedChanged += new System.EventHandler(this.chbx1_CheckedChanged);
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
            this.btnYouTube.Image = global::LannoVo.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(348, 849);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 43;
            this.btnYouTube.UseVisualStyleBackColor = false;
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
            this.btnGuide.Image = global::LannoVo.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(394, 849);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 44;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // ScheduleSchedulesFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(800, 889);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.chbx1);
            this.Controls.Add(this.cbx3);
            this.Controls.Add(this.cbx2);
            this.Controls.Add(this.btnDeleteSet);
            this.Controls.Add(this.btnSaveSets);
            this.Controls.Add(this.tbx2);
            this.Controls.Add(this.tbx1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbx1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tvw1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ScheduleSchedulesFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Создание ведомости спецификаций";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FindChangeFrm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion
    }
}
