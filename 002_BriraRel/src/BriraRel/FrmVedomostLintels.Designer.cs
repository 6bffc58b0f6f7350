using System.Drawing;
using System.Windows.Forms;

namespace BriraRel
{
    partial class FrmVedomostLintels
    {
        private CheckBox chbxLevel;
        private ComboBox cbxLevels;
        private CheckBox chbxDimensions;
        private CheckBox chbxElevations;
        private CheckBox chbxSchedule;
        private TextBox tbxNameSchedule;
        private CheckBox chbxServerPath;
        private TextBox tbxPath;
        private CheckBox chbxSupportAngle;
        private CheckBox chbxItalic;
        private Button btnOk;

        private void InitializeComponent()
        {
            chbxLevel = new CheckBox { Name = "chbxLevel", Text = "Только уровень", Location = new Point(12, 14), Size = new Size(130, 20) };
            cbxLevels = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(145, 12), Size = new Size(200, 21) };
            chbxDimensions = new CheckBox { Name = "chbxDimensions", Text = "Размеры на изображениях", Location = new Point(12, 42), Size = new Size(330, 20) };
            chbxElevations = new CheckBox { Name = "chbxElevations", Text = "Отметки на изображениях", Location = new Point(12, 66), Size = new Size(330, 20) };
            chbxSupportAngle = new CheckBox { Name = "chbxSupportAngle", Text = "Опорные уголки на изображениях", Location = new Point(12, 90), Size = new Size(330, 20) };
            chbxItalic = new CheckBox { Name = "chbxItalic", Text = "Курсивный шрифт", Location = new Point(12, 114), Size = new Size(330, 20) };
            chbxSchedule = new CheckBox { Name = "chbxSchedule", Text = "Создать спецификацию", Location = new Point(12, 142), Size = new Size(160, 20) };
            tbxNameSchedule = new TextBox { Location = new Point(175, 141), Size = new Size(170, 20) };
            chbxServerPath = new CheckBox { Name = "chbxServerPath", Text = "Папка изображений", Location = new Point(12, 168), Size = new Size(160, 20) };
            tbxPath = new TextBox { Location = new Point(175, 167), Size = new Size(170, 20) };
            btnOk = new Button { Name = "btnOk", Text = "Создать", Location = new Point(235, 198), Size = new Size(110, 30) };
            Controls.AddRange(new Control[] { chbxLevel, cbxLevels, chbxDimensions, chbxElevations, chbxSupportAngle, chbxItalic, chbxSchedule, tbxNameSchedule, chbxServerPath, tbxPath, btnOk });
            ClientSize = new Size(357, 240);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmVedomostLintels";
            StartPosition = FormStartPosition.Manual;
            Text = "Ведомость перемычек";
        }
    }
}
