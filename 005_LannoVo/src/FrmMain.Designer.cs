using System.Drawing;
using System.Windows.Forms;

namespace LannoVo
{
    /// <summary>
    /// Префикс и суффикс имён видов: числа слева и справа от текста растут на 1 с каждым видом
    /// </summary>
    public partial class FrmMain : BimForm
    {
        public Button btnOk;
        public TextBox tbxNumber1;
        public TextBox txtPrefix;
        public TextBox tbxNumber2;
        public TextBox tbxNumber3;
        public TextBox txtSuffix;
        public TextBox tbxNumber4;
        public CheckBox chbxAddElevForFloor;

        public FrmMain()
        {
            _designerSize = new Size(330, 150);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            FormClosing += (sender, e) =>
            {
                GARDELIX.Config config = new GARDELIX.Config("");
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
            };
        }

        private void InitializeComponent()
        {
            Label l1 = new Label { Text = "Префикс", Location = new Point(10, 14), AutoSize = true };
            Label l2 = new Label { Text = "Суффикс", Location = new Point(10, 44), AutoSize = true };
            tbxNumber1 = new TextBox { Location = new Point(90, 10), Width = 50 };
            txtPrefix = new TextBox { Location = new Point(145, 10), Width = 120 };
            tbxNumber2 = new TextBox { Location = new Point(270, 10), Width = 50 };
            tbxNumber3 = new TextBox { Location = new Point(90, 40), Width = 50 };
            txtSuffix = new TextBox { Location = new Point(145, 40), Width = 120 };
            tbxNumber4 = new TextBox { Location = new Point(270, 40), Width = 50 };
            chbxAddElevForFloor = new CheckBox { Text = "Добавить отметку уровня для планов", Location = new Point(10, 75), AutoSize = true };
            btnOk = new Button { Text = "Ok", Location = new Point(245, 110), Size = new Size(75, 28), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { l1, l2, tbxNumber1, txtPrefix, tbxNumber2, tbxNumber3, txtSuffix, tbxNumber4, chbxAddElevForFloor, btnOk });
            AcceptButton = btnOk;
            ClientSize = new Size(330, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            Name = "FrmMain";
            Text = "Префикс/Суффикс";
        }
    }
}
