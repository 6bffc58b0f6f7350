using System.Drawing;
using System.Windows.Forms;

namespace BriraRel
{
    partial class FrmChangeColumnWall
    {
        public DataGridView dgv1;
        public Button btnOk;

        private void InitializeComponent()
        {
            dgv1 = new DataGridView { Location = new Point(12, 12), Size = new Size(560, 300), AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            dgv1.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Выбранный тип", ReadOnly = true, FillWeight = 45 });
            dgv1.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Количество", ReadOnly = true, FillWeight = 15 });
            dgv1.Columns.Add(new DataGridViewComboBoxColumn { HeaderText = "Заменить на", FillWeight = 40 });
            btnOk = new Button { Name = "btnOk", Text = "Заменить", Location = new Point(462, 320), Size = new Size(110, 30) };
            Controls.AddRange(new Control[] { dgv1, btnOk });
            ClientSize = new Size(584, 362);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmChangeColumnWall";
            StartPosition = FormStartPosition.Manual;
            Text = "Замена стены-колонны";
        }
    }
}
