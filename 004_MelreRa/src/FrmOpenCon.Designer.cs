using System.Drawing;
using System.Windows.Forms;

namespace MelreRa
{
    partial class FrmOpenCon
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            dgv2 = new DataGridView { Location = new Point(10, 10), Size = new Size(880, 450), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, AllowUserToAddRows = false, ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            foreach (string h in new[] { "№", "Id элемента", "Категория", "Система", "Уровень", "Точка", "Допустимый", "Id коннектора" })
                dgv2.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = h });
            label1 = new Label { Text = "Размер области показа, м", Location = new Point(10, 478), AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            tbx1 = new TextBox { Location = new Point(180, 475), Size = new Size(60, 23), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            lblCount = new Label { Location = new Point(260, 478), AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            BtnTrueClash = new Button { Text = "Допустимый", Location = new Point(765, 470), Size = new Size(125, 35), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            ClientSize = new Size(900, 520);
            Controls.AddRange(new Control[] { dgv2, label1, tbx1, lblCount, BtnTrueClash });
            Name = "FrmOpenCon";
            StartPosition = FormStartPosition.Manual;
            Text = "Открытые концы";
        }

        private Label label1;
        private Label lblCount;
        public DataGridView dgv2;
        public TextBox tbx1;
        public Button BtnTrueClash;
    }
}
