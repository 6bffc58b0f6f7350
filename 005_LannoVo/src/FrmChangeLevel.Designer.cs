using System.Drawing;
using System.Windows.Forms;

namespace LannoVo
{
    /// <summary>
    /// Выбор уровня, на который переносятся элементы
    /// </summary>
    public partial class FrmChangeLevel : BimForm
    {
        public ComboBox cbxLevel;
        public Button btnOk;

        public FrmChangeLevel(List<string> levels)
        {
            _designerSize = new Size(260, 80);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            cbxLevel.Items.AddRange(levels.ToArray());
            HelpForms.AutoSizeCombobox(cbxLevel);
            FormClosing += (sender, e) =>
            {
                GARDELIX.Config config = new GARDELIX.Config("");
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
            };
        }

        private void InitializeComponent()
        {
            cbxLevel = new ComboBox { Location = new Point(10, 10), Width = 240, DropDownStyle = ComboBoxStyle.DropDownList };
            btnOk = new Button { Text = "Ok", Location = new Point(175, 42), Size = new Size(75, 28), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { cbxLevel, btnOk });
            AcceptButton = btnOk;
            ClientSize = new Size(260, 80);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            Name = "FrmChangeLevel";
            Text = "Изменить уровень";
        }
    }
}
