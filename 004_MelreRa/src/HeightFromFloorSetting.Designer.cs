using System.Drawing;
using System.Windows.Forms;

namespace MelreRa
{
    partial class HeightFromFloorSetting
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
            label1 = new Label { Text = "Параметр коммуникаций для записи до пола", Location = new Point(10, 10), AutoSize = true };
            cbx1 = new ComboBox { Name = "cbx1", Location = new Point(10, 30), Size = new Size(310, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            label2 = new Label { Text = "Параметр коммуникаций для записи до потолка", Location = new Point(10, 62), AutoSize = true };
            cbx2 = new ComboBox { Name = "cbx2", Location = new Point(10, 82), Size = new Size(310, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            btnOk = new Button { Text = "Готово", Location = new Point(215, 118), Size = new Size(105, 35), DialogResult = DialogResult.OK };
            ClientSize = new Size(330, 160);
            Controls.AddRange(new Control[] { label1, cbx1, label2, cbx2, btnOk });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "HeightFromFloorSetting";
            StartPosition = FormStartPosition.Manual;
            Text = "Настройки коммуникаций";
        }

        private Label label1;
        private Label label2;
        public ComboBox cbx1;
        public ComboBox cbx2;
        public Button btnOk;
    }
}
