namespace LannoVo
{
    partial class FrmLevelToParameterErros
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.TextBox tbx1;

        /// <summary>
        ///  Clean up any resources being used.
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
			this.btnOk = new System.Windows.Forms.Button();
			this.tbx1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			//
			// btnOk
			//
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnOk.Location = new System.Drawing.Point(224, 251);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 30);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "Готово";
			this.btnOk.UseVisualStyleBackColor = true;
			//
			// tbx1
			//
			this.tbx1.Location = new System.Drawing.Point(15, 36);
			this.tbx1.MaximumSize = new System.Drawing.Size(299, 200);
			this.tbx1.MinimumSize = new System.Drawing.Size(299, 200);
			this.tbx1.Multiline = true;
			this.tbx1.Name = "tbx1";
			this.tbx1.Size = new System.Drawing.Size(299, 200);
			this.tbx1.TabIndex = 3;
			//
			// FrmLevelToParameterErros
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = false;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(329, 291);
			this.Controls.Add(this.tbx1);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.Name = "FrmLevelToParameterErros";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Список ошибок";
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion
    }
}
