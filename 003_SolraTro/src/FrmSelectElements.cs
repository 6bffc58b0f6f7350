using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace SolraTro
{
    /// <summary>
    /// Найденные элементы деревом категория - семейство - тип - Id; отмеченные листья
    /// выделяются, изолируются или скрываются в модели
    /// </summary>
    public partial class FrmSelectElements : BimForm
    {
        public FrmSelectElements(List<Element> ListElements)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            TR.TranslateForm(this);
            tvw1.AfterCheck += HelpForms.treeView1_AfterCheck;
            chbxAll.CheckedChanged += (sender, e) => HelpForms.checkBoxSelectAll_CheckedChanged(chbxAll, tvw1);
            List<ElementInfoForTree> infos = ListElements.Where(x => x != null && x.Category != null).Select(x => new ElementInfoForTree(x)).ToList();
            foreach (var cat in infos.GroupBy(x => x.categoryName).OrderBy(x => x.Key))
            {
                TreeNode nodeCat = tvw1.Nodes.Add(cat.Key + " (" + cat.Count() + ")");
                foreach (var fam in cat.GroupBy(x => x.familyName).OrderBy(x => x.Key))
                {
                    TreeNode nodeFam = nodeCat.Nodes.Add(fam.Key);
                    foreach (var type in fam.GroupBy(x => x.elTypeName).OrderBy(x => x.Key))
                    {
                        TreeNode nodeType = nodeFam.Nodes.Add(type.Key);
                        foreach (var info in type)
                            nodeType.Nodes.Add(info.id);
                    }
                }
            }
        }
    }
}
