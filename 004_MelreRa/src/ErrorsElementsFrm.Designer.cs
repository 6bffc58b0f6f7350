using System.Drawing;
using System.Windows.Forms;

namespace MelreRa
{
    partial class ErrorsElementsFrm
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
            label1 = new Label { Text = "Не удалось обработать элементы (Id):", Location = new Point(10, 10), AutoSize = true };
            tbx1 = new TextBox { Location = new Point(10, 35), Size = new Size(364, 250), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };
            btnOk = new Button { Text = "Готово", Location = new Point(269, 293), Size = new Size(105, 35), DialogResult = DialogResult.OK };
            ClientSize = new Size(384, 336);
            Controls.AddRange(new Control[] { label1, tbx1, btnOk });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "ErrorsElementsFrm";
            StartPosition = FormStartPosition.Manual;
            Text = "Ошибки";
        }

        private Label label1;
        public TextBox tbx1;
        public Button btnOk;
    }
}
