using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Point = System.Drawing.Point;

namespace LannoVo
{
    /// <summary>
    /// Обновление спецификаций по ГОСТ: на активном листе или во всём проекте
    /// </summary>
    public partial class FrmUpgrateScheduleGOST : BimForm
    {
        public RadioButton radioButton1;
        public RadioButton radioButton2;
        public Button btnOk;

        public FrmUpgrateScheduleGOST(Document doc)
        {
            _designerSize = new Size(260, 110);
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
            radioButton1 = new RadioButton { Text = "На активном листе", Location = new Point(10, 10), AutoSize = true, Checked = true };
            radioButton2 = new RadioButton { Text = "Во всём проекте", Location = new Point(10, 35), AutoSize = true };
            btnOk = new Button { Text = "Готово", Location = new Point(160, 70), Size = new Size(90, 30), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { radioButton1, radioButton2, btnOk });
            AcceptButton = btnOk;
            ClientSize = new Size(260, 110);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            StartPosition = FormStartPosition.Manual;
            Name = "FrmUpgrateScheduleGOST";
            Text = "Обновить спецификации по ГОСТ";
        }
    }
}
