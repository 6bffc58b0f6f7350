namespace MelreRa
{
    /// <summary>
    /// Класс формы FrmErrors
    /// </summary>
    public class FrmAreaDuctFittingsErros : BimForm
    {
        public System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.TextBox tbx1;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Инициализатор программы
        /// </summary>
        /// <param name="ErrorSpisok"></param>
        public FrmAreaDuctFittingsErros(System.Collections.Generic.List<string> ErrorSpisok)
        {
            _designerSize = new System.Drawing.Size (384, 336);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            this.Location = HelpForms.Position();
            TR.TranslateForm(this);
            tbx1.Text = string.Join(",", ErrorSpisok.ToArray());
        }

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
            btnOk = new System.Windows.Forms.Button();
            tbx1 = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            btnOk.Location = new System.Drawing.Point(261, 290);
            btnOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(105, 35);
            btnOk.TabIndex = 0;
            btnOk.Text = "Готово";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // tbx1
            // 
            tbx1.Location = new System.Drawing.Point(18, 42);
            tbx1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tbx1.MaximumSize = new System.Drawing.Size(348, 230);
            tbx1.MinimumSize = new System.Drawing.Size(348, 230);
            tbx1.Multiline = true;
            tbx1.Name = "tbx1";
            tbx1.Size = new System.Drawing.Size(348, 230);
            tbx1.TabIndex = 3;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(16, 14);
            label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(244, 15);
            label1.TabIndex = 4;
            label1.Text = "Не удалось посчитать площадь у семейств";
            // 
            // FrmAreaDuctFittingsErros
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = false;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(384, 336);
            Controls.Add(label1);
            Controls.Add(tbx1);
            Controls.Add(btnOk);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            KeyPreview = true;
            Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            Name = "FrmAreaDuctFittingsErros";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Список ошибок";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
