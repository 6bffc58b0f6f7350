using System.Drawing;
using System.Windows.Forms;

namespace BriraRel
{
    partial class FlatsFrm
    {
        public ComboBox cmb1;
        public RadioButton rbtAllLevels;
        private RadioButton rbtLevel;
        public RadioButton rbtDesyat;
        private RadioButton rbtSto;
        public CheckBox chbxTwoLevelFlats;
        public CheckBox chbxrbtSection;
        public ComboBox cbxParametersRooms;
        public TextBox tbxCoeffLife;
        public TextBox tbxCoeffNotLife;
        public TextBox tbxBalkon;
        public TextBox tbxLodgiya;
        public TextBox tbxTerrasa;
        public Button btnOk;

        private void InitializeComponent()
        {
            GroupBox gbLevels = new GroupBox { Text = "Уровни", Location = new Point(12, 12), Size = new Size(330, 100) };
            rbtLevel = new RadioButton { Text = "На уровне", Location = new Point(10, 20), Size = new Size(100, 20) };
            cmb1 = new ComboBox { Name = "cmb1", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(115, 19), Size = new Size(205, 21) };
            rbtAllLevels = new RadioButton { Text = "Все уровни", Location = new Point(10, 45), Size = new Size(300, 20) };
            chbxTwoLevelFlats = new CheckBox { Text = "Двухуровневые квартиры", Location = new Point(10, 70), Size = new Size(300, 20) };
            gbLevels.Controls.AddRange(new Control[] { rbtLevel, cmb1, rbtAllLevels, chbxTwoLevelFlats });

            GroupBox gbRound = new GroupBox { Text = "Округление площади", Location = new Point(12, 118), Size = new Size(330, 50) };
            rbtSto = new RadioButton { Text = "0,01", Location = new Point(10, 20), Size = new Size(100, 20) };
            rbtDesyat = new RadioButton { Text = "0,1", Location = new Point(120, 20), Size = new Size(100, 20) };
            gbRound.Controls.AddRange(new Control[] { rbtSto, rbtDesyat });

            chbxrbtSection = new CheckBox { Text = "Учитывать секцию, параметр:", Location = new Point(12, 176), Size = new Size(200, 20) };
            cbxParametersRooms = new ComboBox { Location = new Point(215, 175), Size = new Size(127, 21) };

            GroupBox gbCoeff = new GroupBox { Text = "Коэффициенты площади", Location = new Point(12, 204), Size = new Size(330, 150) };
            string[] names = { "Жилые", "Нежилые", "Балкон", "Лоджия", "Терраса" };
            TextBox[] boxes = { tbxCoeffLife = new TextBox(), tbxCoeffNotLife = new TextBox(), tbxBalkon = new TextBox(), tbxLodgiya = new TextBox(), tbxTerrasa = new TextBox() };
            for (int i = 0; i < boxes.Length; i++)
            {
                gbCoeff.Controls.Add(new Label { Text = names[i], Location = new Point(10, 22 + i * 24), Size = new Size(150, 20) });
                boxes[i].Location = new Point(170, 20 + i * 24);
                boxes[i].Size = new Size(80, 20);
                gbCoeff.Controls.Add(boxes[i]);
            }

            btnOk = new Button { Name = "btnOk", Text = "Рассчитать", Location = new Point(232, 362), Size = new Size(110, 30) };
            Controls.AddRange(new Control[] { gbLevels, gbRound, chbxrbtSection, cbxParametersRooms, gbCoeff, btnOk });
            ClientSize = new Size(354, 404);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FlatsFrm";
            StartPosition = FormStartPosition.Manual;
            Text = "Квартирография";
        }
    }
}
