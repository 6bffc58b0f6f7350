using System.Drawing;
using System.Windows.Forms;

namespace MelreRa
{
    partial class FrmStandElemMarks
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
            groupBox1 = new GroupBox { Text = "Элементы", Location = new Point(10, 10), Size = new Size(190, 160) };
            rbt1 = new RadioButton { Text = "По категориям на виде", Location = new Point(10, 20), AutoSize = true };
            rbt2 = new RadioButton { Text = "Выбрать вручную", Location = new Point(10, 45), AutoSize = true };
            clb1 = new CheckedListBox { Name = "clb1", Location = new Point(10, 70), Size = new Size(170, 80), CheckOnClick = true };
            groupBox1.Controls.AddRange(new Control[] { rbt1, rbt2, clb1 });
            groupBox2 = new GroupBox { Text = "Отметки", Location = new Point(210, 10), Size = new Size(200, 160) };
            clb2 = new CheckedListBox { Name = "clb2", Location = new Point(10, 20), Size = new Size(180, 80), CheckOnClick = true };
            groupBox2.Controls.Add(clb2);
            label1 = new Label { Text = "Тип отметки верха", Location = new Point(10, 185), AutoSize = true };
            cbx1 = new ComboBox { Name = "cbx1", Location = new Point(160, 182), Size = new Size(250, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            label2 = new Label { Text = "Тип отметки низа", Location = new Point(10, 215), AutoSize = true };
            cbx2 = new ComboBox { Name = "cbx2", Location = new Point(160, 212), Size = new Size(250, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            label3 = new Label { Text = "Тип отметки оси", Location = new Point(10, 245), AutoSize = true };
            cbx3 = new ComboBox { Name = "cbx3", Location = new Point(160, 242), Size = new Size(250, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            btnOk = new Button { Text = "Готово", Location = new Point(305, 285), Size = new Size(105, 35), DialogResult = DialogResult.OK };
            ClientSize = new Size(420, 330);
            Controls.AddRange(new Control[] { groupBox1, groupBox2, label1, cbx1, label2, cbx2, label3, cbx3, btnOk });
            AcceptButton = btnOk;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "FrmStandElemMarks";
            StartPosition = FormStartPosition.Manual;
            Text = "Высотные отметки";
            FormClosed += new FormClosedEventHandler(FrmStandElemMarks_FormClosed);
        }

        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        private Label label2;
        private Label label3;
        public CheckedListBox clb1;
        public CheckedListBox clb2;
        public ComboBox cbx1;
        public ComboBox cbx2;
        public ComboBox cbx3;
        public RadioButton rbt1;
        public RadioButton rbt2;
        public Button btnOk;
    }
}
