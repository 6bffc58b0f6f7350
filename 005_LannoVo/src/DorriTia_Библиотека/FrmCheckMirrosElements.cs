using System.Collections.Generic;
using System.Windows.Forms;

namespace DorriTia_Библиотека
{
    /// <summary>
    /// Поиск отзеркаленных элементов: категории для поиска и область (вся модель или активный вид).
    /// Окно остаётся открытым, каждое нажатие "Найти" - отдельный поиск
    /// </summary>
    public partial class FrmCheckMirrosElements : BimForm
    {
        public FrmCheckMirrosElements(List<string> names)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            cbxl1.Items.AddRange(names.ToArray());
            GARDELIX.Config config = new GARDELIX.Config("");
            if (config.Read("FrmCheckMirrosElementsrbt1", "Да") == "Да") rbt1.Checked = true; else rbt2.Checked = true;
            FormClosed += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("FrmCheckMirrosElementsrbt1", rbt1.Checked ? "Да" : "Нет");
            };
            LannoVo.TR.TranslateForm(this);
        }
    }
}
