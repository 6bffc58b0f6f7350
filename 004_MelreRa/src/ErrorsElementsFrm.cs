using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace MelreRa
{
    /// <summary>
    /// Элементы, которые не удалось обработать: Id через запятую, чтобы выбрать их по коду в Revit
    /// </summary>
    public partial class ErrorsElementsFrm : BimForm
    {
        public ErrorsElementsFrm(List<Element> ListElements)
        {
            _designerSize = new System.Drawing.Size(384, 336);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            tbx1.Text = string.Join(",", ListElements.Select(x => x.Id.ToString()));
        }
    }
}
