using System.Drawing;
using System.Windows.Forms;

namespace MelreRa
{
    partial class FrmScheduleSleeves
    {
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
            label1 = new Label { Text = "Имя спецификации", Location = new Point(10, 12), AutoSize = true };
            tbx1 = new TextBox { Location = new Point(10, 35), Size = new Size(409, 23) };
            btnCreateScheduleSleeves = new Button { Text = "Создать спецификации", Location = new Point(259, 75), Size = new Size(160, 35) };
            btnCreateScheduleSleeves.Click += new System.EventHandler(btnCreateScheduleSleeves_Click);
            ClientSize = new Size(429, 120);
            Controls.AddRange(new Control[] { label1, tbx1, btnCreateScheduleSleeves });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "FrmScheduleSleeves";
            StartPosition = FormStartPosition.Manual;
            Text = "Спецификация гильз и проходок";
        }

        private Label label1;
        public TextBox tbx1;
        public Button btnCreateScheduleSleeves;
    }
}
