using System.Drawing;
using System.Windows.Forms;

namespace BriraRel
{
    partial class ManagerFinishingFrm
    {
        public DataGridView dgvFinishingTypes;
        public Button btnSelect;
        public Button btnDelete;

        private void InitializeComponent()
        {
            dgvFinishingTypes = new DataGridView { Location = new Point(12, 12), Size = new Size(560, 330), AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            dgvFinishingTypes.Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = "Показать", FillWeight = 12 });
            dgvFinishingTypes.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Вид отделки", ReadOnly = true, FillWeight = 18 });
            dgvFinishingTypes.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Тип", ReadOnly = true, FillWeight = 44 });
            dgvFinishingTypes.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Количество", ReadOnly = true, FillWeight = 12 });
            dgvFinishingTypes.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Площадь, м²", ReadOnly = true, FillWeight = 14 });
            btnSelect = new Button { Name = "btnSelect", Text = "Выделить", Location = new Point(346, 350), Size = new Size(110, 30), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            btnDelete = new Button { Name = "btnDelete", Text = "Удалить", Location = new Point(462, 350), Size = new Size(110, 30), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Controls.AddRange(new Control[] { dgvFinishingTypes, btnSelect, btnDelete });
            ClientSize = new Size(584, 392);
            KeyPreview = true;
            Name = "ManagerFinishingFrm";
            StartPosition = FormStartPosition.Manual;
            Text = "Менеджер отделки";
        }
    }
}
