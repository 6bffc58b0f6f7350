using System.Drawing;
using System.Windows.Forms;

namespace BriraRel
{
    partial class FrmWriteToProem
    {
        public ComboBox cbxWallParameter;
        public ComboBox cbxProemParameters;
        public CheckBox chbxDoor;
        public CheckBox chbxWindow;
        public Button btnOk;

        private void InitializeComponent()
        {
            Label lbl1 = new Label { Text = "Параметр стены", Location = new Point(12, 15), Size = new Size(130, 20) };
            cbxWallParameter = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(145, 12), Size = new Size(200, 21) };
            Label lbl2 = new Label { Text = "Параметр проема", Location = new Point(12, 43), Size = new Size(130, 20) };
            cbxProemParameters = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(145, 40), Size = new Size(200, 21) };
            chbxDoor = new CheckBox { Text = "Двери", Location = new Point(12, 72), Size = new Size(120, 20) };
            chbxWindow = new CheckBox { Text = "Окна", Location = new Point(145, 72), Size = new Size(120, 20) };
            btnOk = new Button { Name = "btnOk", Text = "Записать", Location = new Point(235, 100), Size = new Size(110, 30) };
            Controls.AddRange(new Control[] { lbl1, cbxWallParameter, lbl2, cbxProemParameters, chbxDoor, chbxWindow, btnOk });
            ClientSize = new Size(357, 142);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmWriteToProem";
            StartPosition = FormStartPosition.Manual;
            Text = "Параметр стены в проем";
        }
    }
}
