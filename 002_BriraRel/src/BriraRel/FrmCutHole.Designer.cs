using System.Drawing;
using System.Windows.Forms;

namespace BriraRel
{
    partial class FrmCutHole
    {
        public TreeView tvw1;
        public CheckedListBox clbx1;
        public Button btnOk;

        private void InitializeComponent()
        {
            Label lbl1 = new Label { Text = "Вырезающие семейства", Location = new Point(12, 9), Size = new Size(300, 18) };
            tvw1 = new TreeView { CheckBoxes = true, Location = new Point(12, 28), Size = new Size(330, 300) };
            Label lbl2 = new Label { Text = "Вырезать из", Location = new Point(12, 334), Size = new Size(300, 18) };
            clbx1 = new CheckedListBox { CheckOnClick = true, Location = new Point(12, 352), Size = new Size(200, 70) };
            btnOk = new Button { Name = "btnOk", Text = "Вырезать", Location = new Point(232, 392), Size = new Size(110, 30) };
            Controls.AddRange(new Control[] { lbl1, tvw1, lbl2, clbx1, btnOk });
            ClientSize = new Size(354, 434);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmCutHole";
            StartPosition = FormStartPosition.Manual;
            Text = "Вырезание отверстий";
        }
    }
}
