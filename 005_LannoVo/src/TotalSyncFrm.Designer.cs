namespace LannoVo
{
    public partial class TotalSyncFrm : BimForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnYouTube;
        private System.Windows.Forms.Button btnGuide;
        public System.Windows.Forms.CheckedListBox chlbxDocs;
        public System.Windows.Forms.CheckBox chbxSynk;
        public System.Windows.Forms.CheckBox chbxCloseDoc;
        public System.Windows.Forms.CheckBox cbxSelctAllDocs;
        public System.Windows.Forms.CheckBox chbxCloseRevit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.CheckBox cbxSelctAllFamilies;
        public System.Windows.Forms.CheckedListBox chlbxFamilies;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.chlbxDocs = new System.Windows.Forms.CheckedListBox();
            this.chbxSynk = new System.Windows.Forms.CheckBox();
            this.chbxCloseDoc = new System.Windows.Forms.CheckBox();
            this.cbxSelctAllDocs = new System.Windows.Forms.CheckBox();
            this.chbxCloseRevit = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxSelctAllFamilies = new System.Windows.Forms.CheckBox();
            this.chlbxFamilies = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(181, 406);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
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
            this.btnYouTube.Location = new System.Drawing.Point(12, 407);
            this.btnYouTube.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(32, 32);
            this.btnYouTube.TabIndex = 18;
            this.btnYouTube.UseVisualStyleBackColor = false;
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
            this.btnGuide.Location = new System.Drawing.Point(55, 407);
            this.btnGuide.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 27;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // chlbxDocs
            // 
            this.chlbxDocs.CheckOnClick = true;
            this.chlbxDocs.FormattingEnabled = true;
            this.chlbxDocs.Location = new System.Drawing.Point(10, 31);
            this.chlbxDocs.Margin = new System.Windows.Forms.Padding(2);
            this.chlbxDocs.Name = "chlbxDocs";
            this.chlbxDocs.Size = new System.Drawing.Size(263, 94);
            this.chlbxDocs.TabIndex = 28;
            // 
            // chbxSynk
            // 
            this.chbxSynk.AutoSize = true;
            this.chbxSynk.Location = new System.Drawing.Point(13, 328);
            this.chbxSynk.Margin = new System.Windows.Forms.Padding(2);
            this.chbxSynk.Name = "chbxSynk";
            this.chbxSynk.Size = new System.Drawing.Size(199, 19);
            this.chbxSynk.TabIndex = 29;
            this.chbxSynk.Text = "Синхронизировать и сохранить";
            this.chbxSynk.UseVisualStyleBackColor = true;
            // 
            // chbxCloseDoc
            // 
            this.chbxCloseDoc.AutoSize = true;
            this.chbxCloseDoc.Location = new System.Drawing.Point(13, 350);
            this.chbxCloseDoc.Margin = new System.Windows.Forms.Padding(2);
            this.chbxCloseDoc.Name = "chbxCloseDoc";
            this.chbxCloseDoc.Size = new System.Drawing.Size(127, 19);
            this.chbxCloseDoc.TabIndex = 30;
            this.chbxCloseDoc.Text = "Закрыть документ";
            this.chbxCloseDoc.UseVisualStyleBackColor = true;
            // 
            // cbxSelctAllDocs
            // 
            this.cbxSelctAllDocs.AutoSize = true;
            this.cbxSelctAllDocs.Location = new System.Drawing.Point(13, 141);
            this.cbxSelctAllDocs.Margin = new System.Windows.Forms.Padding(2);
            this.cbxSelctAllDocs.Name = "cbxSelctAllDocs";
            this.cbxSelctAllDocs.Size = new System.Drawing.Size(94, 19);
            this.cbxSelctAllDocs.TabIndex = 31;
            this.cbxSelctAllDocs.Text = "Выбрать все";
            this.cbxSelctAllDocs.UseVisualStyleBackColor = true;
            // 
            // chbxCloseRevit
            // 
            this.chbxCloseRevit.AutoSize = true;
            this.chbxCloseRevit.Location = new System.Drawing.Point(13, 371);
            this.chbxCloseRevit.Margin = new System.Windows.Forms.Padding(2);
            this.chbxCloseRevit.Name = "chbxCloseRevit";
            this.chbxCloseRevit.Size = new System.Drawing.Size(101, 19);
            this.chbxCloseRevit.TabIndex = 32;
            this.chbxCloseRevit.Text = "Закрыть Revit";
            this.chbxCloseRevit.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 15);
            this.label1.TabIndex = 33;
            this.label1.Text = "Модели";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 164);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 15);
            this.label2.TabIndex = 36;
            this.label2.Text = "Семейства";
            // 
            // cbxSelctAllFamilies
            // 
            this.cbxSelctAllFamilies.AutoSize = true;
            this.cbxSelctAllFamilies.Location = new System.Drawing.Point(16, 296);
            this.cbxSelctAllFamilies.Margin = new System.Windows.Forms.Padding(2);
            this.cbxSelctAllFamilies.Name = "cbxSelctAllFamilies";
            this.cbxSelctAllFamilies.Size = new System.Drawing.Size(94, 19);
            this.cbxSelctAllFamilies.TabIndex = 35;
            this.cbxSelctAllFamilies.Text = "Выбрать все";
            this.cbxSelctAllFamilies.UseVisualStyleBackColor = true;
            // 
            // chlbxFamilies
            // 
            this.chlbxFamilies.CheckOnClick = true;
            this.chlbxFamilies.FormattingEnabled = true;
            this.chlbxFamilies.Location = new System.Drawing.Point(13, 186);
            this.chlbxFamilies.Margin = new System.Windows.Forms.Padding(2);
            this.chlbxFamilies.Name = "chlbxFamilies";
            this.chlbxFamilies.Size = new System.Drawing.Size(263, 94);
            this.chlbxFamilies.TabIndex = 34;
            // 
            // TotalSyncFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(284, 447);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbxSelctAllFamilies);
            this.Controls.Add(this.chlbxFamilies);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chbxCloseRevit);
            this.Controls.Add(this.cbxSelctAllDocs);
            this.Controls.Add(this.chbxCloseDoc);
            this.Controls.Add(this.chbxSynk);
            this.Controls.Add(this.chlbxDocs);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.Name = "TotalSyncFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Пакетная синхронизация";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ShtampSizeFrm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
