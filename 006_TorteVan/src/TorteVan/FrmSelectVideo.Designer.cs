namespace TorteVan
{
    partial class FrmSelectVideo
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
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnVK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnYouTube
            // 
            this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.Image = global::TorteVan.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(0, 0);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 40);
            this.btnYouTube.TabIndex = 18;
            this.btnYouTube.UseVisualStyleBackColor = false;
            this.btnYouTube.Click += new System.EventHandler(this.btnYouTube_Click);
            // 
            // btnVK
            // 
            this.btnVK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnVK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnVK.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnVK.FlatAppearance.BorderSize = 0;
            this.btnVK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnVK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnVK.Image = global::TorteVan.Properties.Resources.VK_Logo;
            this.btnVK.Location = new System.Drawing.Point(0, 40);
            this.btnVK.Name = "btnVK";
            this.btnVK.Size = new System.Drawing.Size(40, 40);
            this.btnVK.TabIndex = 19;
            this.btnVK.UseVisualStyleBackColor = false;
            this.btnVK.Click += new System.EventHandler(this.btnVK_Click);
            // 
            // FrmSelectVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(40, 80);
            this.Controls.Add(this.btnVK);
            this.Controls.Add(this.btnYouTube);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "FrmSelectVideo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "111";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnYouTube;
        private System.Windows.Forms.Button btnVK;
    }
}
