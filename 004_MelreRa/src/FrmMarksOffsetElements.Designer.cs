using System.Drawing;
using System.Windows.Forms;

namespace MelreRa
{
    partial class FrmMarksOffsetElements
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
            label1 = new Label { Text = "Выберите марку", Location = new Point(10, 12), AutoSize = true };
            cbxMarks = new ComboBox { Location = new Point(10, 35), Size = new Size(310, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            btnOk = new Button { Text = "Готово", Location = new Point(215, 68), Size = new Size(105, 35), DialogResult = DialogResult.OK };
            ClientSize = new Size(330, 110);
            Controls.AddRange(new Control[] { label1, cbxMarks, btnOk });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "FrmMarksOffsetElements";
            StartPosition = FormStartPosition.Manual;
            Text = "Марка смещённого набора";
            FormClosed += new FormClosedEventHandler(FrmMarksOffsetElements_FormClosed);
        }

        private Label label1;
        public ComboBox cbxMarks;
        public Button btnOk;
    }
}
