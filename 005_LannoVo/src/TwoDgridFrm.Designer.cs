using System.Windows.Forms;

namespace LannoVo
{ 
    partial class TwoDgridFrm
    {
        #region переменные
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion переменные

        #region Windows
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

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            rbt1 = new System.Windows.Forms.RadioButton();
            rbt2 = new System.Windows.Forms.RadioButton();
            btnOk = new Button();
            groupBox1 = new GroupBox();
            btnYouTube = new Button();
            btnGuide = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // rbt1
            // 
            rbt1.AutoSize = true;
            rbt1.Location = new System.Drawing.Point(15, 30);
            rbt1.Name = "rbt1";
            rbt1.Size = new System.Drawing.Size(64, 19);
            rbt1.TabIndex = 0;
            rbt1.TabStop = true;
            rbt1.Text = "2D Оси";
            rbt1.UseVisualStyleBackColor = true;
            // 
            // rbt2
            // 
            rbt2.AutoSize = true;
            rbt2.Location = new System.Drawing.Point(15, 62);
            rbt2.Name = "rbt2";
            rbt2.Size = new System.Drawing.Size(64, 19);
            rbt2.TabIndex = 0;
            rbt2.TabStop = true;
            rbt2.Text = "3D Оси";
            rbt2.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            btnOk.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            btnOk.Location = new System.Drawing.Point(180, 139);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(90, 30);
            btnOk.TabIndex = 1;
            btnOk.Text = "Готово";
            btnOk.UseVisualStyleBackColor = false;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(rbt1);
            groupBox1.Controls.Add(rbt2);
            groupBox1.Location = new System.Drawing.Point(15, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(255, 100);
            groupBox1.TabIndex = 3;
            groupBox1.TabStop = false;
            groupBox1.Text = "Конвертировать оси";
            // 
            // btnYouTube
            // 
            btnYouTube.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderSize = 0;
            btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            btnYouTube.Image = Properties.Resources.YouTube;
            btnYouTube.Location = new System.Drawing.Point(12, 139);
            btnYouTube.Name = "btnYouTube";
            btnYouTube.Size = new System.Drawing.Size(32, 32);
            btnYouTube.TabIndex = 18;
            btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnGuide
            // 
            btnGuide.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatAppearance.BorderSize = 0;
            btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            btnGuide.Image = Properties.Resources.BS_info_color_24;
            btnGuide.Location = new System.Drawing.Point(53, 139);
            btnGuide.Name = "btnGuide";
            btnGuide.Size = new System.Drawing.Size(32, 32);
            btnGuide.TabIndex = 28;
            btnGuide.UseVisualStyleBackColor = false;
            // 
            // TwoDgridFrm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = false;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(284, 181);
            Controls.Add(btnGuide);
            Controls.Add(btnYouTube);
            Controls.Add(groupBox1);
            Controls.Add(btnOk);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            Name = "TwoDgridFrm";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "2D/3D Оси";
            FormClosing += TwoDgridFrm_FormClosing;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
        #endregion Windows

        public RadioButton rbt1;
        public RadioButton rbt2;
        public Button btnOk;
        private GroupBox groupBox1;
        private Button btnYouTube;
        private Button btnGuide;
    }
}
