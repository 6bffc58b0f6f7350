using System.Drawing;
using System.Windows.Forms;

namespace MelreRa
{
    partial class FrmAddIsolate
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

        //таблица группы: система, тип, размер, тип и толщина изоляции
        DataGridView NewGrid(string size)
        {
            DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            foreach (string h in new[] { "Тип системы", "Типоразмер", size, "Тип изоляции", "Толщина изоляции" })
                dgv.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = h });
            return dgv;
        }

        private void InitializeComponent()
        {
            tabControl1 = new TabControl { Dock = DockStyle.Fill };
            tabPipes = new TabPage { Text = "Трубы" };
            tabDucts = new TabPage { Text = "Воздуховоды" };
            dgvPipes = NewGrid("Диаметр");
            dgvDucts = NewGrid("Размер");
            btnSelectPipe = new Button { Text = "Выбрать" };
            btnDeleteInsPipe = new Button { Text = "Удалить изоляцию" };
            btnAddInsPipe = new Button { Text = "Добавить изоляцию" };
            btnSelectDuct = new Button { Text = "Выбрать" };
            btnDeleteInsDuct = new Button { Text = "Удалить изоляцию" };
            btnAddInsDuct = new Button { Text = "Добавить изоляцию" };
            FlowLayoutPanel pipeButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40 };
            foreach (Button b in new[] { btnSelectPipe, btnDeleteInsPipe, btnAddInsPipe }) { b.AutoSize = true; pipeButtons.Controls.Add(b); }
            FlowLayoutPanel ductButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40 };
            foreach (Button b in new[] { btnSelectDuct, btnDeleteInsDuct, btnAddInsDuct }) { b.AutoSize = true; ductButtons.Controls.Add(b); }
            tabPipes.Controls.Add(dgvPipes);
            tabPipes.Controls.Add(pipeButtons);
            tabDucts.Controls.Add(dgvDucts);
            tabDucts.Controls.Add(ductButtons);
            tabControl1.Controls.AddRange(new Control[] { tabPipes, tabDucts });
            ClientSize = new Size(760, 520);
            Controls.Add(tabControl1);
            Name = "FrmAddIsolate";
            StartPosition = FormStartPosition.Manual;
            Text = "Менеджер изоляции";
        }

        private TabControl tabControl1;
        private TabPage tabPipes;
        private TabPage tabDucts;
        public DataGridView dgvPipes;
        public DataGridView dgvDucts;
        public Button btnSelectPipe;
        public Button btnDeleteInsPipe;
        public Button btnAddInsPipe;
        public Button btnSelectDuct;
        public Button btnDeleteInsDuct;
        public Button btnAddInsDuct;
    }
}
