using System.Drawing;
using System.Windows.Forms;

namespace DorriTia_AR
{
    partial class FrmStretchSpaces
    {
        public ComboBox cbx3;
        public CheckBox chbx1;
        public CheckBox chbx2;
        public CheckBox chbx3;
        public CheckBox chbx4;
        public ComboBox cmb1;
        private RadioButton rbtLevel;
        public RadioButton rbtAllLevels;
        public TextBox tbxExcept;
        private Label lblSelected;
        public Button btnOk;

        private void InitializeComponent()
        {
            Label lbl1 = new Label { Text = "3D-вид", Location = new Point(12, 15), Size = new Size(100, 20) };
            cbx3 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(115, 12), Size = new Size(200, 21) };
            GroupBox gb = new GroupBox { Text = "Растягивать до", Location = new Point(12, 40), Size = new Size(303, 70) };
            chbx1 = new CheckBox { Text = "Перекрытия", Location = new Point(10, 18), Size = new Size(140, 20) };
            chbx2 = new CheckBox { Text = "Потолки", Location = new Point(155, 18), Size = new Size(140, 20) };
            chbx3 = new CheckBox { Text = "Крыши", Location = new Point(10, 42), Size = new Size(140, 20) };
            chbx4 = new CheckBox { Text = "Фундаменты", Location = new Point(155, 42), Size = new Size(140, 20) };
            gb.Controls.AddRange(new Control[] { chbx1, chbx2, chbx3, chbx4 });
            rbtLevel = new RadioButton { Text = "На уровне", Location = new Point(12, 120), Size = new Size(100, 20) };
            cmb1 = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(115, 119), Size = new Size(200, 21) };
            rbtAllLevels = new RadioButton { Text = "Все уровни", Location = new Point(12, 144), Size = new Size(300, 20) };
            Label lbl2 = new Label { Text = "Исключить помещения с именем (через ;)", Location = new Point(12, 170), Size = new Size(300, 18) };
            tbxExcept = new TextBox { Location = new Point(12, 190), Size = new Size(303, 20) };
            lblSelected = new Label { Location = new Point(12, 220), Size = new Size(180, 30) };
            btnOk = new Button { Name = "btnOk", Text = "Растянуть", Location = new Point(205, 218), Size = new Size(110, 30) };
            Controls.AddRange(new Control[] { lbl1, cbx3, gb, rbtLevel, cmb1, rbtAllLevels, lbl2, tbxExcept, lblSelected, btnOk });
            ClientSize = new Size(327, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmStretchSpaces";
            StartPosition = FormStartPosition.Manual;
            Text = "Растянуть помещения";
        }
    }
}
