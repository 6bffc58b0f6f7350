using System.Drawing;
using System.Windows.Forms;

namespace BriraRel
{
    partial class FrmSbLintels
    {
        private ComboBox cbx1;
        private ComboBox cbx2;
        private ComboBox cbx3;
        private ComboBox cbx4;
        private ComboBox cbx5;
        private CheckBox chbxCheckMovings;
        private Button btnOk;

        private void InitializeComponent()
        {
            Label lbl = new Label { Text = "Перемычки набора (по сечению стены)", Location = new Point(12, 9), Size = new Size(300, 18) };
            ComboBox[] cbxs = { cbx1 = new ComboBox(), cbx2 = new ComboBox(), cbx3 = new ComboBox(), cbx4 = new ComboBox(), cbx5 = new ComboBox() };
            for (int i = 0; i < cbxs.Length; i++)
            {
                Controls.Add(new Label { Text = (i + 1).ToString(), Location = new Point(12, 33 + i * 27), Size = new Size(20, 20) });
                cbxs[i].DropDownStyle = ComboBoxStyle.DropDownList;
                cbxs[i].Location = new Point(35, 30 + i * 27);
                cbxs[i].Size = new Size(200, 21);
                Controls.Add(cbxs[i]);
            }
            chbxCheckMovings = new CheckBox { Text = "Следить за перемещением проема", Location = new Point(12, 168), Size = new Size(300, 20), Checked = true };
            btnOk = new Button { Name = "btnOk", Text = "Разместить", Location = new Point(202, 196), Size = new Size(110, 30) };
            Controls.AddRange(new Control[] { lbl, chbxCheckMovings, btnOk });
            ClientSize = new Size(324, 238);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmSbLintels";
            StartPosition = FormStartPosition.Manual;
            Text = "Сборные перемычки";
        }
    }
}
