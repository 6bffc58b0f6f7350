using System.Drawing;
using System.Windows.Forms;

namespace MelreRa
{
    partial class FrmElementOnCeiling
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
            label1 = new Label { Text = "Смещение, мм", Location = new Point(10, 12), AutoSize = true };
            tbxSmeschenie = new TextBox { Location = new Point(150, 10), Size = new Size(165, 23) };
            label2 = new Label { Text = "3D вид для поиска", Location = new Point(10, 42), AutoSize = true };
            cbx3 = new ComboBox { Location = new Point(150, 40), Size = new Size(165, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            groupBox1 = new GroupBox { Text = "Искать пересечения с", Location = new Point(10, 72), Size = new Size(305, 95) };
            chbx1 = new CheckBox { Text = "Перекрытия", Location = new Point(10, 20), AutoSize = true };
            chbx2 = new CheckBox { Text = "Потолки", Location = new Point(10, 45), AutoSize = true };
            chbx3 = new CheckBox { Text = "Крыши", Location = new Point(10, 70), AutoSize = true };
            groupBox1.Controls.AddRange(new Control[] { chbx1, chbx2, chbx3 });
            groupBox2 = new GroupBox { Text = "Поставить", Location = new Point(10, 172), Size = new Size(150, 75) };
            rbtCeiling = new RadioButton { Text = "На потолок", Location = new Point(10, 20), AutoSize = true };
            rbtFloor = new RadioButton { Text = "На пол", Location = new Point(10, 45), AutoSize = true };
            groupBox2.Controls.AddRange(new Control[] { rbtCeiling, rbtFloor });
            groupBox3 = new GroupBox { Text = "Точка элемента", Location = new Point(165, 172), Size = new Size(150, 75) };
            rbt1 = new RadioButton { Text = "Низ", Location = new Point(10, 20), AutoSize = true };
            rbt2 = new RadioButton { Text = "Верх", Location = new Point(10, 45), AutoSize = true };
            groupBox3.Controls.AddRange(new Control[] { rbt1, rbt2 });
            btnOk = new Button { Text = "Готово", Location = new Point(210, 285), Size = new Size(105, 35) };
            ClientSize = new Size(330, 330);
            Controls.AddRange(new Control[] { label1, tbxSmeschenie, label2, cbx3, groupBox1, groupBox2, groupBox3, btnOk });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "FrmElementOnCeiling";
            StartPosition = FormStartPosition.Manual;
            Text = "Элемент на потолок";
            FormClosed += new FormClosedEventHandler(FrmElementOnCeiling_FormClosed);
        }

        private Label label1;
        private Label label2;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        public TextBox tbxSmeschenie;
        public ComboBox cbx3;
        public CheckBox chbx1;
        public CheckBox chbx2;
        public CheckBox chbx3;
        public RadioButton rbtCeiling;
        public RadioButton rbtFloor;
        public RadioButton rbt1;
        public RadioButton rbt2;
        public Button btnOk;
    }
}
