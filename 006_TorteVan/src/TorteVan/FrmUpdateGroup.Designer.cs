namespace TorteVan
{
    partial class FrmUpdateGroup
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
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
            this.tbxPathModel = new System.Windows.Forms.TextBox();
            this.btnSelectModel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxFormatWork = new System.Windows.Forms.ComboBox();
            this.rbtAllUpdate = new System.Windows.Forms.RadioButton();
            this.rbtCustomUpdate = new System.Windows.Forms.RadioButton();
            this.chbxUpdateParams = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnSelectParameters = new System.Windows.Forms.Button();
            this.rbtUpdateCustom = new System.Windows.Forms.RadioButton();
            this.rbtUpdateAll = new System.Windows.Forms.RadioButton();
            this.btnGuide = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(272, 276);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(92, 43);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // tbxPathModel
            // 
            this.tbxPathModel.Location = new System.Drawing.Point(12, 28);
            this.tbxPathModel.Name = "tbxPathModel";
            this.tbxPathModel.Size = new System.Drawing.Size(250, 23);
            this.tbxPathModel.TabIndex = 3;
            // 
            // btnSelectModel
            // 
            this.btnSelectModel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectModel.Location = new System.Drawing.Point(274, 18);
            this.btnSelectModel.Name = "btnSelectModel";
            this.btnSelectModel.Size = new System.Drawing.Size(90, 30);
            this.btnSelectModel.TabIndex = 4;
            this.btnSelectModel.Text = "Обзор";
            this.btnSelectModel.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 6);
            this.label4.MaximumSize = new System.Drawing.Size(250, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(164, 15);
            this.label4.TabIndex = 33;
            this.label4.Text = "Выберите модель отверстий";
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
            this.btnYouTube.Image = global::TorteVan.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(12, 291);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 34;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 15);
            this.label1.TabIndex = 35;
            this.label1.Text = "Выполнить обновление по:";
            // 
            // cbxFormatWork
            // 
            this.cbxFormatWork.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFormatWork.FormattingEnabled = true;
            this.cbxFormatWork.Location = new System.Drawing.Point(12, 79);
            this.cbxFormatWork.Name = "cbxFormatWork";
            this.cbxFormatWork.Size = new System.Drawing.Size(250, 23);
            this.cbxFormatWork.TabIndex = 36;
            // 
            // rbtAllUpdate
            // 
            this.rbtAllUpdate.AutoSize = true;
            this.rbtAllUpdate.Location = new System.Drawing.Point(15, 115);
            this.rbtAllUpdate.Name = "rbtAllUpdate";
            this.rbtAllUpdate.Size = new System.Drawing.Size(138, 19);
            this.rbtAllUpdate.TabIndex = 37;
            this.rbtAllUpdate.TabStop = true;
            this.rbtAllUpdate.Text = "Полное обновление";
            this.rbtAllUpdate.UseVisualStyleBackColor = true;
            // 
            // rbtCustomUpdate
            // 
            this.rbtCustomUpdate.AutoSize = true;
            this.rbtCustomUpdate.Location = new System.Drawing.Point(15, 141);
            this.rbtCustomUpdate.Name = "rbtCustomUpdate";
            this.rbtCustomUpdate.Size = new System.Drawing.Size(166, 19);
            this.rbtCustomUpdate.TabIndex = 38;
            this.rbtCustomUpdate.TabStop = true;
            this.rbtCustomUpdate.Text = "Выборочное обновление";
            this.rbtCustomUpdate.UseVisualStyleBackColor = true;
            // 
            // chbxUpdateParams
            // 
            this.chbxUpdateParams.AutoSize = true;
            this.chbxUpdateParams.Location = new System.Drawing.Point(15, 169);
            this.chbxUpdateParams.Name = "chbxUpdateParams";
            this.chbxUpdateParams.Size = new System.Drawing.Size(145, 19);
            this.chbxUpdateParams.TabIndex = 39;
            this.chbxUpdateParams.Text = "Обновить параметры";
            this.chbxUpdateParams.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnSelectParameters);
            this.groupBox1.Controls.Add(this.rbtUpdateCustom);
            this.groupBox1.Controls.Add(this.rbtUpdateAll);
            this.groupBox1.Location = new System.Drawing.Point(15, 192);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(349, 75);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            // 
            // btnSelectParameters
            // 
            this.btnSelectParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectParameters.Image = global::TorteVan.Properties.Resources.BS_Записать_историю_в_параметр_32_96dpi;
            this.btnSelectParameters.Location = new System.Drawing.Point(223, 19);
            this.btnSelectParameters.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectParameters.Name = "btnSelectParameters";
            this.btnSelectParameters.Size = new System.Drawing.Size(110, 40);
            this.btnSelectParameters.TabIndex = 71;
            this.btnSelectParameters.Text = "Выбрать параметры";
            this.btnSelectParameters.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelectParameters.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSelectParameters.UseVisualStyleBackColor = true;
            this.btnSelectParameters.Click += new System.EventHandler(this.btnSelectParameters_Click);
            // 
            // rbtUpdateCustom
            // 
            this.rbtUpdateCustom.AutoSize = true;
            this.rbtUpdateCustom.Location = new System.Drawing.Point(6, 42);
            this.rbtUpdateCustom.Name = "rbtUpdateCustom";
            this.rbtUpdateCustom.Size = new System.Drawing.Size(211, 19);
            this.rbtUpdateCustom.TabIndex = 1;
            this.rbtUpdateCustom.TabStop = true;
            this.rbtUpdateCustom.Text = "Обновить выборочно параметры";
            this.rbtUpdateCustom.UseVisualStyleBackColor = true;
            // 
            // rbtUpdateAll
            // 
            this.rbtUpdateAll.AutoSize = true;
            this.rbtUpdateAll.Location = new System.Drawing.Point(6, 19);
            this.rbtUpdateAll.Name = "rbtUpdateAll";
            this.rbtUpdateAll.Size = new System.Drawing.Size(165, 19);
            this.rbtUpdateAll.TabIndex = 0;
            this.rbtUpdateAll.TabStop = true;
            this.rbtUpdateAll.Text = "Обновить все параметры";
            this.rbtUpdateAll.UseVisualStyleBackColor = true;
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
            this.btnGuide.Image = global::TorteVan.Properties.Resources.BS_info_color_241;
            this.btnGuide.Location = new System.Drawing.Point(58, 291);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 66;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // FrmUpdateGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 331);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chbxUpdateParams);
            this.Controls.Add(this.rbtCustomUpdate);
            this.Controls.Add(this.rbtAllUpdate);
            this.Controls.Add(this.cbxFormatWork);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbxPathModel);
            this.Controls.Add(this.btnSelectModel);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximumSize = new System.Drawing.Size(100000, 370);
            this.MinimumSize = new System.Drawing.Size(386, 370);
            this.Name = "FrmUpdateGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Обновление группы отверстий";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_FormClosing);
            this.Resize += new System.EventHandler(this.FrmUpdateGroup_Resize);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
