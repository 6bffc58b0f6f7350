
namespace LannoVo
{
    partial class FrmSectionWelding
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
            this.rbtLeft = new System.Windows.Forms.RadioButton();
            this.rbtTop = new System.Windows.Forms.RadioButton();
            this.rbtRight = new System.Windows.Forms.RadioButton();
            this.rbtBottom = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxSize = new System.Windows.Forms.TextBox();
            this.btnUpdateScale = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxAngle = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // rbtLeft
            // 
            this.rbtLeft.AutoSize = true;
            this.rbtLeft.Location = new System.Drawing.Point(11, 30);
            this.rbtLeft.Margin = new System.Windows.Forms.Padding(2);
            this.rbtLeft.Name = "rbtLeft";
            this.rbtLeft.Size = new System.Drawing.Size(14, 13);
            this.rbtLeft.TabIndex = 4;
            this.rbtLeft.TabStop = true;
            this.rbtLeft.UseVisualStyleBackColor = true;
            // 
            // rbtTop
            // 
            this.rbtTop.AutoSize = true;
            this.rbtTop.Location = new System.Drawing.Point(27, 11);
            this.rbtTop.Margin = new System.Windows.Forms.Padding(2);
            this.rbtTop.Name = "rbtTop";
            this.rbtTop.Size = new System.Drawing.Size(14, 13);
            this.rbtTop.TabIndex = 5;
            this.rbtTop.TabStop = true;
            this.rbtTop.UseVisualStyleBackColor = true;
            // 
            // rbtRight
            // 
            this.rbtRight.AutoSize = true;
            this.rbtRight.Location = new System.Drawing.Point(42, 30);
            this.rbtRight.Margin = new System.Windows.Forms.Padding(2);
            this.rbtRight.Name = "rbtRight";
            this.rbtRight.Size = new System.Drawing.Size(14, 13);
            this.rbtRight.TabIndex = 6;
            this.rbtRight.TabStop = true;
            this.rbtRight.UseVisualStyleBackColor = true;
            // 
            // rbtBottom
            // 
            this.rbtBottom.AutoSize = true;
            this.rbtBottom.Location = new System.Drawing.Point(27, 47);
            this.rbtBottom.Margin = new System.Windows.Forms.Padding(2);
            this.rbtBottom.Name = "rbtBottom";
            this.rbtBottom.Size = new System.Drawing.Size(14, 13);
            this.rbtBottom.TabIndex = 7;
            this.rbtBottom.TabStop = true;
            this.rbtBottom.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(68, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "Катет";
            // 
            // tbxSize
            // 
            this.tbxSize.Location = new System.Drawing.Point(109, 6);
            this.tbxSize.Name = "tbxSize";
            this.tbxSize.Size = new System.Drawing.Size(31, 23);
            this.tbxSize.TabIndex = 8;
            // 
            // btnUpdateScale
            // 
            this.btnUpdateScale.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnUpdateScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnUpdateScale.Location = new System.Drawing.Point(83, 58);
            this.btnUpdateScale.Name = "btnUpdateScale";
            this.btnUpdateScale.Size = new System.Drawing.Size(57, 33);
            this.btnUpdateScale.TabIndex = 0;
            this.btnUpdateScale.Text = "Готово";
            this.btnUpdateScale.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(68, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 15);
            this.label2.TabIndex = 11;
            this.label2.Text = "Угол";
            // 
            // tbxAngle
            // 
            this.tbxAngle.Location = new System.Drawing.Point(109, 32);
            this.tbxAngle.Name = "tbxAngle";
            this.tbxAngle.Size = new System.Drawing.Size(31, 23);
            this.tbxAngle.TabIndex = 10;
            // 
            // FrmSectionWelding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(143, 96);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxAngle);
            this.Controls.Add(this.btnUpdateScale);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxSize);
            this.Controls.Add(this.rbtBottom);
            this.Controls.Add(this.rbtRight);
            this.Controls.Add(this.rbtTop);
            this.Controls.Add(this.rbtLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSectionWelding";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmElevation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSectionWelding_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.RadioButton rbtLeft;
        public System.Windows.Forms.RadioButton rbtTop;
        public System.Windows.Forms.RadioButton rbtRight;
        public System.Windows.Forms.RadioButton rbtBottom;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbxSize;
        public System.Windows.Forms.Button btnUpdateScale;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbxAngle;
    }
}
