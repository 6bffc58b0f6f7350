using System.Drawing;
using System.Windows.Forms;

namespace BriraRel
{
    partial class AssemblyRoomFinishingFrm
    {
        public TextBox textBox1;
        public ComboBox cbxStadia;
        public CheckBox chbxrbtSection;
        public ComboBox cbxParametersRooms;
        public RadioButton rbt1;
        public RadioButton rbt2;
        public Button btnOk;

        private void InitializeComponent()
        {
            Label lbl1 = new Label { Text = "Разделитель номеров", Location = new Point(12, 15), Size = new Size(150, 20) };
            textBox1 = new TextBox { Location = new Point(165, 12), Size = new Size(60, 20) };
            Label lbl2 = new Label { Text = "Стадия", Location = new Point(12, 43), Size = new Size(150, 20) };
            cbxStadia = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(165, 40), Size = new Size(180, 21) };
            chbxrbtSection = new CheckBox { Text = "По секциям, параметр", Location = new Point(12, 70), Size = new Size(150, 20) };
            cbxParametersRooms = new ComboBox { Location = new Point(165, 68), Size = new Size(180, 21) };
            rbt1 = new RadioButton { Text = "По уровням", Location = new Point(12, 98), Size = new Size(150, 20) };
            rbt2 = new RadioButton { Text = "По всей модели", Location = new Point(165, 98), Size = new Size(180, 20) };
            btnOk = new Button { Name = "btnOk", Text = "Записать", Location = new Point(235, 126), Size = new Size(110, 30) };
            Controls.AddRange(new Control[] { lbl1, textBox1, lbl2, cbxStadia, chbxrbtSection, cbxParametersRooms, rbt1, rbt2, btnOk });
            ClientSize = new Size(357, 168);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AssemblyRoomFinishingFrm";
            StartPosition = FormStartPosition.Manual;
            Text = "Сбор списка помещений";
        }
    }
}
