using System.Drawing;
using System.Windows.Forms;

namespace MelreRa
{
    partial class FrmSuspension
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
            label1 = new Label { Text = "Шаг подвесов, мм", Location = new Point(10, 12), AutoSize = true };
            tbx1 = new TextBox { Location = new Point(180, 10), Size = new Size(170, 23) };
            label2 = new Label { Text = "Уголок", Location = new Point(10, 42), AutoSize = true };
            cbx1 = new ComboBox { Location = new Point(180, 40), Size = new Size(170, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            label3 = new Label { Text = "Диаметр арматуры, мм", Location = new Point(10, 72), AutoSize = true };
            cbx2 = new ComboBox { Location = new Point(180, 70), Size = new Size(170, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            label4 = new Label { Text = "3D вид для поиска", Location = new Point(10, 102), AutoSize = true };
            cbx3 = new ComboBox { Location = new Point(180, 100), Size = new Size(170, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            groupBox1 = new GroupBox { Text = "Крепить к", Location = new Point(10, 130), Size = new Size(340, 95) };
            chbx1 = new CheckBox { Name = "chbx1", Text = "Перекрытия", Location = new Point(10, 20), AutoSize = true };
            chbx2 = new CheckBox { Name = "chbx2", Text = "Потолки", Location = new Point(10, 45), AutoSize = true };
            chbx3 = new CheckBox { Name = "chbx3", Text = "Крыши", Location = new Point(10, 70), AutoSize = true };
            groupBox1.Controls.AddRange(new Control[] { chbx1, chbx2, chbx3 });
            chbxSeparate = new CheckBox { Name = "chbxSeparate", Text = "Подвесы для каждой коммуникации отдельно", Location = new Point(10, 235), AutoSize = true };
            chbxPrigimSkoba = new CheckBox { Name = "chbxPrigimSkoba", Text = "Прижимная скоба", Location = new Point(10, 260), AutoSize = true };
            chbxShpilkaHomul = new CheckBox { Name = "chbxShpilkaHomul", Text = "Шпилька с хомутом", Location = new Point(10, 285), AutoSize = true };
            chbxSeveralLevels = new CheckBox { Name = "chbxSeveralLevels", Text = "Опоры на разных отметках", Location = new Point(10, 310), AutoSize = true };
            btnOk = new Button { Text = "Готово", Location = new Point(245, 355), Size = new Size(105, 35) };
            ClientSize = new Size(360, 400);
            Controls.AddRange(new Control[] { label1, tbx1, label2, cbx1, label3, cbx2, label4, cbx3, groupBox1, chbxSeparate, chbxPrigimSkoba, chbxShpilkaHomul, chbxSeveralLevels, btnOk });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "FrmSuspension";
            StartPosition = FormStartPosition.Manual;
            Text = "Расстановка подвесов";
            FormClosed += new FormClosedEventHandler(FrmSuspension_FormClosed);
        }

        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private GroupBox groupBox1;
        public TextBox tbx1;
        public ComboBox cbx1;
        public ComboBox cbx2;
        public ComboBox cbx3;
        public CheckBox chbx1;
        public CheckBox chbx2;
        public CheckBox chbx3;
        public CheckBox chbxSeparate;
        public CheckBox chbxPrigimSkoba;
        public CheckBox chbxShpilkaHomul;
        public CheckBox chbxSeveralLevels;
        public Button btnOk;
    }
}
