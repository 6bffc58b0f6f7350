using System.Drawing;
using System.Windows.Forms;

namespace LannoVo
{
    /// <summary>
    /// Перенумерация листов и видов: начальный номер, префикс и суффикс
    /// </summary>
    public partial class RenumberSheetFrm : BimForm
    {
        public Button btnOk;
        public TextBox txt1;
        public TextBox txt2;
        public TextBox txt3;

        public RenumberSheetFrm()
        {
            _designerSize = new Size(260, 140);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            FormClosing += RenumberSheetFrm_FormClosing;
        }

        private void RenumberSheetFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Сохранение последнего положения формы
            GARDELIX.Config cfg = new GARDELIX.Config("");
            cfg.Write("X", Location.X.ToString());
            cfg.Write("Y", Location.Y.ToString());
        }

        private void InitializeComponent()
        {
            Label l1 = new Label { Text = "Начальный номер", Location = new Point(10, 14), AutoSize = true };
            Label l2 = new Label { Text = "Префикс", Location = new Point(10, 44), AutoSize = true };
            Label l3 = new Label { Text = "Суффикс", Location = new Point(10, 74), AutoSize = true };
            txt1 = new TextBox { Location = new Point(130, 10), Width = 120, Text = "1" };
            txt2 = new TextBox { Location = new Point(130, 40), Width = 120 };
            txt3 = new TextBox { Location = new Point(130, 70), Width = 120 };
            btnOk = new Button { Text = "Ok", Location = new Point(175, 102), Size = new Size(75, 28), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { l1, l2, l3, txt1, txt2, txt3, btnOk });
            AcceptButton = btnOk;
            ClientSize = new Size(260, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            Name = "RenumberSheetFrm";
            Text = "Перенумератор";
        }
    }
}
