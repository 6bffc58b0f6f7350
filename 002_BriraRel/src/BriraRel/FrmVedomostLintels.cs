using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BriraRel
{
    /// <summary>
    /// Ведомость перемычек: уровень, размеры и отметки на изображениях, спецификация, папка изображений, опорные уголки,
    /// курсивный шрифт. Перемычки - выбранные в модели, иначе все. Выбор хранится в GARDELIX.Config
    /// </summary>
    public partial class FrmVedomostLintels : BimForm
    {
        private UIDocument _uidoc;
        private Document _doc;
        private UIApplication _uiapp;

        public FrmVedomostLintels(UIDocument uidoc, Document doc, UIApplication uiapp)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            _uidoc = uidoc;
            _doc = doc;
            _uiapp = uiapp;
            cbxLevels.Items.AddRange(new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Levels).WhereElementIsNotElementType().Select(x => x.Name).OrderBy(x => x).ToArray());

            GARDELIX.Config config = new GARDELIX.Config("");
            string level = config.Read("FrmVedomostLintelscbxLevels", "");
            if (cbxLevels.Items.Contains(level)) cbxLevels.Text = level; else if (cbxLevels.Items.Count != 0) cbxLevels.SelectedIndex = 0;
            CheckBox[] chbxs = { chbxLevel, chbxDimensions, chbxElevations, chbxSchedule, chbxServerPath, chbxSupportAngle, chbxItalic };
            foreach (CheckBox c in chbxs)
                c.Checked = config.Read("FrmVedomostLintels" + c.Name, c == chbxDimensions || c == chbxSchedule ? "Да" : "Нет") == "Да";
            tbxNameSchedule.Text = config.Read("FrmVedomostLintelstbxNameSchedule", TR.GT("Ведомость перемычек"));
            tbxPath.Text = config.Read("FrmVedomostLintelstbxPath", "");
            btnOk.Click += btnOk_Click;
            FormClosing += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("FrmVedomostLintelscbxLevels", cbxLevels.Text);
                foreach (CheckBox c in chbxs)
                    config.Write("FrmVedomostLintels" + c.Name, c.Checked ? "Да" : "Нет");
                config.Write("FrmVedomostLintelstbxNameSchedule", tbxNameSchedule.Text);
                config.Write("FrmVedomostLintelstbxPath", tbxPath.Text);
            };
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // параметр позиции частей перемычки - из настроек перемычек
            string nameParPos = new GARDELIX.Config("").Read("FrmSettingtp5cbx1", "");
            if (nameParPos == "")
            {
                MessageBox.Show(TR.GT("Не выбраны параметры.") + TR.GT(" Выберите параметры в настройках и повторите запуск"));
                FrmArchSetting f = new FrmArchSetting(_doc, "");
                f.tabControl1.SelectTab("tabPage5");
                f.ShowDialog();
                return;
            }
            if (chbxServerPath.Checked && !System.IO.Directory.Exists(tbxPath.Text))
            {
                MessageBox.Show(TR.GT("Не найдена папка ") + tbxPath.Text);
                return;
            }
            List<Element> selected = _uidoc.Selection.GetElementIds().Select(x => _doc.GetElement(x)).Where(x => x is FamilyInstance).ToList();
            string levelName = chbxLevel.Checked ? cbxLevels.Text : "";
            LintelsHelp.FillImagesForLintels(_uiapp, _doc, nameParPos, _uidoc, levelName, selected, chbxDimensions.Checked, chbxElevations.Checked,
                chbxSchedule.Checked, tbxNameSchedule.Text, chbxLevel.Checked, chbxServerPath.Checked, tbxPath.Text, chbxSupportAngle.Checked, chbxItalic.Checked);
            DialogResult = DialogResult.OK;
        }
    }
}
