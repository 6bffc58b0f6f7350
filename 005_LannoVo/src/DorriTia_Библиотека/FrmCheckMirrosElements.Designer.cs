using System.Drawing;
using System.Windows.Forms;

namespace DorriTia_Библиотека
{
    partial class FrmCheckMirrosElements
    {
        public CheckedListBox cbxl1;
        public RadioButton rbt1;
        public RadioButton rbt2;
        public Button btnOk;

        private void InitializeComponent()
        {
            cbxl1 = new CheckedListBox { Location = new Point(12, 12), Size = new Size(300, 260), CheckOnClick = true, Name = "cbxl1" };
            rbt1 = new RadioButton { Location = new Point(12, 280), Size = new Size(300, 20), Text = "Во всей модели", Name = "rbt1" };
            rbt2 = new RadioButton { Location = new Point(12, 302), Size = new Size(300, 20), Text = "На активном виде", Name = "rbt2" };
            btnOk = new Button { Location = new Point(212, 330), Size = new Size(100, 30), Text = "Найти", Name = "btnOk" };
            Controls.AddRange(new Control[] { cbxl1, rbt1, rbt2, btnOk });
            ClientSize = new Size(324, 372);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmCheckMirrosElements";
            StartPosition = FormStartPosition.Manual;
            Text = "Зеркало";
        }
    }
}
