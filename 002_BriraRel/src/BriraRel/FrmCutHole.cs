using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BriraRel
{
    /// <summary>
    /// Вырезание отверстий: дерево семейств модели с типами ("Семейство;Тип") и категории, из которых вырезать.
    /// Отметки хранятся в GARDELIX.Config
    /// </summary>
    public partial class FrmCutHole : BimForm
    {
        public FrmCutHole(UIApplication uiapp)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            Document doc = uiapp.ActiveUIDocument.Document;
            // семейства, экземпляры которых размещены в модели
            var symbols = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
                .Select(x => x.Symbol).GroupBy(x => x.Id.Value).Select(x => x.First()).OrderBy(x => x.Name);
            foreach (var fam in symbols.GroupBy(x => x.Family.Name).OrderBy(x => x.Key))
            {
                TreeNode node = tvw1.Nodes.Add(fam.Key);
                foreach (FamilySymbol fs in fam)
                    node.Nodes.Add(fam.Key + ";" + fs.Name);
            }
            tvw1.AfterCheck += HelpForms.treeView1_AfterCheck;
            clbx1.Items.AddRange(new object[] { TR.GT("Стены"), TR.GT("Перекрытия"), TR.GT("Потолки"), TR.GT("Крыши") });

            GARDELIX.Config config = new GARDELIX.Config("");
            HelpForms.LoadTreeViewState(tvw1, config.Read("FrmCutHoletvw1", ""));
            string cats = config.Read("FrmCutHoleclbx1", TR.GT("Стены"));
            for (int i = 0; i < clbx1.Items.Count; i++)
                clbx1.SetItemChecked(i, cats.Split(';').Contains(clbx1.Items[i].ToString()));

            FormClosing += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("FrmCutHoletvw1", HelpForms.SaveTreeViewState(tvw1));
                config.Write("FrmCutHoleclbx1", string.Join(";", clbx1.CheckedItems.Cast<object>()));
            };
        }
    }
}
