using System.Drawing;
using System.Windows.Forms;

namespace MelreRa
{
    partial class FrmSelectInsType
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
            label1 = new Label { Text = "Тип изоляции", Location = new Point(10, 12), AutoSize = true };
            cbxTypes = new ComboBox { Location = new Point(10, 35), Size = new Size(310, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            label2 = new Label { Text = "Толщина изоляции, мм", Location = new Point(10, 70), AutoSize = true };
            tbxDimIns = new TextBox { Location = new Point(10, 93), Size = new Size(100, 23) };
            btnOk = new Button { Text = "Готово", Location = new Point(215, 118), Size = new Size(105, 35), DialogResult = DialogResult.OK };
            ClientSize = new Size(330, 160);
            Controls.AddRange(new Control[] { label1, cbxTypes, label2, tbxDimIns, btnOk });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "FrmSelectInsType";
            StartPosition = FormStartPosition.Manual;
            Text = "Тип изоляции";
        }

        private Label label1;
        private Label label2;
        public ComboBox cbxTypes;
        public TextBox tbxDimIns;
        public Button btnOk;
    }
}
