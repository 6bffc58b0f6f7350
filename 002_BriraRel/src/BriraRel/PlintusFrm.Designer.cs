using System.Drawing;
using System.Windows.Forms;

namespace BriraRel
{
    partial class PlintusFrm
    {
        public ComboBox cmb1;
        private RadioButton rbtLevel;
        public RadioButton rbtAllLevels;
        public CheckBox chbxSborByLevel;
        public CheckBox chbxShirinaDoors;
        public CheckBox chbxZeroForRoomsWithoutPlintus;
        public Button btnOk;

        private void InitializeComponent()
        {
            rbtLevel = new RadioButton { Text = "На уровне", Location = new Point(12, 14), Size = new Size(100, 20) };
            cmb1 = new ComboBox { Name = "cmb1", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(115, 13), Size = new Size(200, 21) };
            rbtAllLevels = new RadioButton { Text = "Все уровни", Location = new Point(12, 40), Size = new Size(300, 20) };
            chbxSborByLevel = new CheckBox { Text = "Раздельно по этажам", Location = new Point(30, 64), Size = new Size(285, 20) };
            chbxShirinaDoors = new CheckBox { Text = "Вычитать ширину дверей", Location = new Point(12, 92), Size = new Size(300, 20) };
            chbxZeroForRoomsWithoutPlintus = new CheckBox { Text = "Ноль для помещений без плинтуса", Location = new Point(12, 116), Size = new Size(300, 20) };
            btnOk = new Button { Name = "btnOk", Text = "Рассчитать", Location = new Point(205, 146), Size = new Size(110, 30) };
            Controls.AddRange(new Control[] { rbtLevel, cmb1, rbtAllLevels, chbxSborByLevel, chbxShirinaDoors, chbxZeroForRoomsWithoutPlintus, btnOk });
            ClientSize = new Size(327, 188);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PlintusFrm";
            StartPosition = FormStartPosition.Manual;
            Text = "Плинтус";
        }
    }
}
