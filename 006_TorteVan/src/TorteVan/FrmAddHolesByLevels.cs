using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace TorteVan
{
    /// <summary>
    /// Уровни документа, на которых в шахте ещё нет отверстия, по возрастанию отметки
    /// </summary>
    public partial class FrmAddHolesByLevels : BimForm
    {
        public FrmAddHolesByLevels(List<HoleInfoClass> ListHoles)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            Document doc = ListHoles[0].hole.Document;
            List<ElementId> used = ListHoles.Where(x => x.level != null).Select(x => x.level.Id).ToList();
            chlbxLevels.Items.AddRange(new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>()
                .Where(x => !used.Contains(x.Id)).OrderBy(x => x.ProjectElevation).Select(x => (object)x.Name).ToArray());
        }
    }
}
