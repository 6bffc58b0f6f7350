using System.Drawing;
using System.Windows.Forms;

namespace LannoVo
{
    /// <summary>
    /// Имя нового набора печати
    /// </summary>
    public partial class FrmCreatePrintSet : BimForm
    {
        public TextBox tbxName;
        public Button btnOk;

        public FrmCreatePrintSet()
        {
            _designerSize = new Size(260, 80);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
        }

        private void InitializeComponent()
        {
            tbxName = new TextBox { Location = new Point(10, 10), Width = 240 };
            btnOk = new Button { Text = "Ok", Location = new Point(175, 42), Size = new Size(75, 28), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { tbxName, btnOk });
            AcceptButton = btnOk;
            ClientSize = new Size(260, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            Name = "FrmCreatePrintSet";
            Text = "Имя набора";
        }
    }
}
