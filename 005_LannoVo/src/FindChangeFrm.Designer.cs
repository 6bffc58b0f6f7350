using System.Drawing;
using System.Windows.Forms;

namespace LannoVo
{
    /// <summary>
    /// Найти и заменить: искомый текст и замена
    /// </summary>
    public partial class FindChangeFrm : BimForm
    {
        public TextBox tbx1;
        public TextBox tbx2;
        public Button btnOk;

        public FindChangeFrm()
        {
            _designerSize = new Size(300, 110);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            GARDELIX.Config config = new GARDELIX.Config("");
            tbx1.Text = config.Read("FindChangeFrmtbx1", "");
            tbx2.Text = config.Read("FindChangeFrmtbx2", "");
            FormClosing += FindChangeFrm_FormClosing;
        }

        private void FindChangeFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            config.Write("FindChangeFrmtbx1", tbx1.Text);
            config.Write("FindChangeFrmtbx2", tbx2.Text);
        }

        private void InitializeComponent()
        {
            Label l1 = new Label { Text = "Найти", Location = new Point(10, 14), AutoSize = true };
            Label l2 = new Label { Text = "Заменить", Location = new Point(10, 44), AutoSize = true };
            tbx1 = new TextBox { Location = new Point(90, 10), Width = 200 };
            tbx2 = new TextBox { Location = new Point(90, 40), Width = 200 };
            btnOk = new Button { Text = "Ok", Location = new Point(215, 72), Size = new Size(75, 28), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { l1, l2, tbx1, tbx2, btnOk });
            AcceptButton = btnOk;
            ClientSize = new Size(300, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            Name = "FindChangeFrm";
            Text = "Найти и заменить";
        }
    }
}
