using System.Drawing;
using System.Windows.Forms;
using Point = System.Drawing.Point;

namespace LannoVo
{
    public partial class FrmClash
    {
        public ComboBox cbxFormatWork;
        private GroupBox gbFolder;
        public TextBox pathSimplePath;
        public Button btnSelectSimpleFolder;
        private GroupBox gbSQL;
        public TextBox tbxNameServer;
        public TextBox tbxPort;
        public TextBox tbxUserName;
        public TextBox tbxPassword;
        public CheckBox chbxAuthWindows;
        public Button btnConnect;
        public ComboBox cbxObjects;
        public CheckedListBox chlbxSetsClash;
        public CheckBox cbx1;
        public Button btnLoad;
        public DataGridView dgvTableClash;
        public Button btnShow;
        public Button btnDone;
        public Button btnNotDone;
        public Button btnAcceptable;
        public Button btnNotAcceptable;
        public Button btnResponsible;
        public Button btnComment;
        public Button btnStory;
        public Button btnExcel;
        public Button btnStat;
        public Button btnSettings;

        private void InitializeComponent()
        {
            cbxFormatWork = new ComboBox { Location = new Point(10, 10), Width = 230, DropDownStyle = ComboBoxStyle.DropDownList };
            gbFolder = new GroupBox { Text = "Папка с отчетами", Location = new Point(10, 40), Size = new Size(230, 55) };
            pathSimplePath = new TextBox { Location = new Point(8, 22), Width = 180 };
            btnSelectSimpleFolder = new Button { Text = "...", Location = new Point(192, 20), Size = new Size(30, 24) };
            gbFolder.Controls.AddRange(new Control[] { pathSimplePath, btnSelectSimpleFolder });
            gbSQL = new GroupBox { Text = "SQL Server", Location = new Point(10, 100), Size = new Size(230, 200) };
            tbxNameServer = new TextBox { Location = new Point(8, 20), Width = 150 };
            tbxPort = new TextBox { Location = new Point(164, 20), Width = 58 };
            tbxUserName = new TextBox { Location = new Point(8, 48), Width = 214 };
            tbxPassword = new TextBox { Location = new Point(8, 76), Width = 214, UseSystemPasswordChar = true };
            chbxAuthWindows = new CheckBox { Text = "Проверка подлинности Windows", Location = new Point(8, 104), AutoSize = true };
            btnConnect = new Button { Text = "Подключиться", Location = new Point(8, 130), Size = new Size(214, 26) };
            cbxObjects = new ComboBox { Location = new Point(8, 164), Width = 214, DropDownStyle = ComboBoxStyle.DropDownList };
            gbSQL.Controls.AddRange(new Control[] { tbxNameServer, tbxPort, tbxUserName, tbxPassword, chbxAuthWindows, btnConnect, cbxObjects });
            cbx1 = new CheckBox { Text = "Выбрать все", Location = new Point(10, 306), AutoSize = true };
            chlbxSetsClash = new CheckedListBox { Location = new Point(10, 328), Size = new Size(230, 260), CheckOnClick = true, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left };
            btnLoad = new Button { Text = "Загрузить", Location = new Point(10, 600), Size = new Size(230, 30), Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            dgvTableClash = new DataGridView { Location = new Point(250, 10), Size = new Size(840, 580), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right,
                AllowUserToAddRows = false, ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false, RowTemplate = { Height = 60 } };
            dgvTableClash.Columns.Add("number", "Номер");
            dgvTableClash.Columns.Add(new DataGridViewImageColumn { Name = "image", HeaderText = "Изображение", ImageLayout = DataGridViewImageCellLayout.Zoom });
            foreach (var c in new[] { ("nameFile", "Имя проверки"), ("numberNavis", "Номер Navisworks"), ("id1", "ID1"), ("name1", "Имя1"), ("model1", "Модель1"),
                ("id2", "ID2"), ("name2", "Имя2"), ("model2", "Модель2"), ("status", "Статус"), ("level", "Уровень"), ("distance", "Размер коллизии"),
                ("tolerance", "Допуск"), ("responsible", "Ответственный"), ("done", "Обработано"), ("acceptable", "Допустимая"), ("point", "Точка") })
                dgvTableClash.Columns.Add(c.Item1, c.Item2);
            dgvTableClash.Columns["point"].Visible = false;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Location = new Point(250, 596), Size = new Size(840, 36), Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            btnShow = new Button { Text = "Показать", AutoSize = true };
            btnDone = new Button { Text = "Обработано", AutoSize = true };
            btnNotDone = new Button { Text = "Не обработано", AutoSize = true };
            btnAcceptable = new Button { Text = "Допустимая", AutoSize = true };
            btnNotAcceptable = new Button { Text = "Недопустимая", AutoSize = true };
            btnResponsible = new Button { Text = "Ответственный", AutoSize = true };
            btnComment = new Button { Text = "Комментарий", AutoSize = true };
            btnStory = new Button { Text = "История", AutoSize = true };
            btnExcel = new Button { Text = "Excel", AutoSize = true };
            btnStat = new Button { Text = "Статистика", AutoSize = true };
            btnSettings = new Button { Text = "Настройки", AutoSize = true };
            buttons.Controls.AddRange(new Control[] { btnShow, btnDone, btnNotDone, btnAcceptable, btnNotAcceptable, btnResponsible, btnComment, btnStory, btnExcel, btnStat, btnSettings });
            Controls.AddRange(new Control[] { cbxFormatWork, gbFolder, gbSQL, cbx1, chlbxSetsClash, btnLoad, dgvTableClash, buttons });
            ClientSize = new Size(1100, 640);
            StartPosition = FormStartPosition.Manual;
            Name = "FrmClash";
            Text = "Коллизии";
        }
    }
}
