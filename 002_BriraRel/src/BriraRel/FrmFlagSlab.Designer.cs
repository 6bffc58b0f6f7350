using System.Drawing;
using System.Windows.Forms;

namespace BriraRel
{
    partial class FrmFlagSlab
    {
        public TextBox tbxNewNameType;
        public DataGridView dgv1;
        public TextBox tbx1;
        public TextBox tbx2;
        public RadioButton rbt1;
        public RadioButton rbt2;
        public RadioButton rbt3;
        public RadioButton rbt4;
        public RadioButton rbt5;
        public RadioButton rbt6;
        public RadioButton rbt7;
        public RadioButton rbt8;
        public Button btnOk;

        private void InitializeComponent()
        {
            Label lbl1 = new Label { Text = "Имя типа", Location = new Point(12, 15), Size = new Size(120, 20) };
            tbxNewNameType = new TextBox { Location = new Point(135, 12), Size = new Size(265, 20) };
            dgv1 = new DataGridView { Location = new Point(12, 40), Size = new Size(388, 200), RowHeadersVisible = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            dgv1.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Текст слоя", FillWeight = 75 });
            dgv1.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Размер", FillWeight = 25 });
            Label lbl2 = new Label { Text = "Длина до стрелки, мм", Location = new Point(12, 251), Size = new Size(150, 20) };
            tbx1 = new TextBox { Location = new Point(165, 248), Size = new Size(60, 20) };
            Label lbl3 = new Label { Text = "Длина флажка, мм", Location = new Point(12, 277), Size = new Size(150, 20) };
            tbx2 = new TextBox { Location = new Point(165, 274), Size = new Size(60, 20) };
            GroupBox gb = new GroupBox { Text = "Стрелка", Location = new Point(12, 302), Size = new Size(388, 80) };
            string[] texts = { "Снизу влево", "Слева", "Слева вверху", "Справа вверху", "Справа", "Снизу вправо", "Справа внизу", "Слева внизу" };
            RadioButton[] rbts = { rbt1 = new RadioButton(), rbt2 = new RadioButton(), rbt3 = new RadioButton(), rbt4 = new RadioButton(), rbt5 = new RadioButton(), rbt6 = new RadioButton(), rbt7 = new RadioButton(), rbt8 = new RadioButton() };
            for (int i = 0; i < rbts.Length; i++)
            {
                rbts[i].Text = texts[i];
                rbts[i].Location = new Point(10 + i % 4 * 94, 20 + i / 4 * 26);
                rbts[i].Size = new Size(92, 20);
                gb.Controls.Add(rbts[i]);
            }
            btnOk = new Button { Name = "btnOk", Text = "Разместить", Location = new Point(290, 390), Size = new Size(110, 30) };
            Controls.AddRange(new Control[] { lbl1, tbxNewNameType, dgv1, lbl2, tbx1, lbl3, tbx2, gb, btnOk });
            ClientSize = new Size(412, 432);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmFlagSlab";
            StartPosition = FormStartPosition.Manual;
            Text = "Флажок конструкции";
        }
    }
}
