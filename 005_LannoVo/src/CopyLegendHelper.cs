/*
 * Copies legend views picked in a checked tree from one Revit document into another, and builds a
 * view name that is not yet used. CopyElements keeps only the nodes whose topmost ancestor carries
 * the translated legends label. It reads each node's Tag as the Element to copy. GetNewName is a
 * separate helper.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using View = Autodesk.Revit.DB.View;

namespace LannoVo
{
    public class CopyLegendHelper
    {
        public static void CopyElements(Document newDoc, List<TreeNode> AllCheckedNodes, Document doc)
        {
            //ищем выделенные легенды и получаем ID
            List<ElementId> categids = AllCheckedNodes.Where(x => CopyTemplates.GetTopParent(x).Text == TR.GT("Легенды")).Select(x => ((Element)x.Tag).Id).ToList();
            //если есть выделенные легенды
            if (categids.Count > 0)
            {
                //копируем каждую легенду
                foreach (ElementId id in categids)
                {
                    // By the argument order, newDoc is the source and doc the destination; each
                    // legend is copied in its own call with an identity transform.
                    List<ElementId> elementid = ElementTransformUtils.CopyElements(newDoc, new List<ElementId> { id }, doc, Transform.Identity, new CopyPasteOptions()).Cast<ElementId>().ToList();
                    Element view = elementid.Select(x => doc.GetElement(x)).FirstOrDefault();
                    List<Element> all = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Views)
                        .WhereElementIsNotElementType().ToElements().ToList();
                }
            }
        }
        public static string GetNewName(IList<Element> AllViews, string newName, string pristavka)
        {
            // Only non-template views count, and the suffix piles up on each recursion: with views
            // "Plan" and "Plan.1" and suffix ".1", "Plan" becomes "Plan.1" and then "Plan.1.1".
            int count = AllViews.Where(x => x is View && !((View)x).IsTemplate).Where(x => x.Name == newName).Count();
            if (count > 0)
            {
                newName = newName + pristavka;
                newName = GetNewName(AllViews, newName, pristavka);
            }

            return newName;
        }
    }
}
