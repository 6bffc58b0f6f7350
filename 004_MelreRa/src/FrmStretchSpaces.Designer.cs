using System.Drawing;
using System.Windows.Forms;

namespace MelreRa
{
    partial class FrmStretchSpaces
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
            label1 = new Label { Text = "3D вид для поиска", Location = new Point(10, 12), AutoSize = true };
            cbx3 = new ComboBox { Location = new Point(150, 10), Size = new Size(170, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            groupBox1 = new GroupBox { Text = "Конструкции", Location = new Point(10, 40), Size = new Size(310, 120) };
            chbx1 = new CheckBox { Name = "chbx1", Text = "Перекрытия", Location = new Point(10, 20), AutoSize = true };
            chbx2 = new CheckBox { Name = "chbx2", Text = "Потолки", Location = new Point(10, 45), AutoSize = true };
            chbx3 = new CheckBox { Name = "chbx3", Text = "Крыши", Location = new Point(10, 70), AutoSize = true };
            chbx4 = new CheckBox { Name = "chbx4", Text = "Фундамент", Location = new Point(10, 95), AutoSize = true };
            groupBox1.Controls.AddRange(new Control[] { chbx1, chbx2, chbx3, chbx4 });
            rbtLevel = new RadioButton { Text = "На уровне", Location = new Point(10, 172), AutoSize = true };
            cmb1 = new ComboBox { Location = new Point(150, 170), Size = new Size(170, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            rbtAllLevels = new RadioButton { Text = "На всех уровнях", Location = new Point(10, 200), AutoSize = true };
            lblSelected = new Label { Location = new Point(10, 230), AutoSize = true };
            btnOk = new Button { Text = "Готово", Location = new Point(215, 255), Size = new Size(105, 35), DialogResult = DialogResult.OK };
            ClientSize = new Size(330, 300);
            Controls.AddRange(new Control[] { label1, cbx3, groupBox1, rbtLevel, cmb1, rbtAllLevels, lblSelected, btnOk });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "FrmStretchSpaces";
            StartPosition = FormStartPosition.Manual;
            Text = "Растянуть пространства";
        }

        private Label label1;
        private GroupBox groupBox1;
        private Label lblSelected;
        public ComboBox cbx3;
        public ComboBox cmb1;
        public CheckBox chbx1;
        public CheckBox chbx2;
        public CheckBox chbx3;
        public CheckBox chbx4;
        public RadioButton rbtLevel;
        public RadioButton rbtAllLevels;
        public Button btnOk;
    }
}
