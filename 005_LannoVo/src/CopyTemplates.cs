using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using View = Autodesk.Revit.DB.View;

namespace LannoVo
{
    /// <summary>
    /// Копия из файла: легенды, типы видов, виды, листы и семейства из другого открытого документа
    /// (настройки копирования - FrmSettingsCopyFromFile)
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CopyTemplates : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            Document doc = uiapp.ActiveUIDocument.Document;
            // Проверка активации
            int lic = Torrefen.LicWorker.IsLicValid("LannoVo");
            if (Math.Abs(lic) != 1 && lic != 2 && lic != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN("LannoVo");
                f.ShowDialog();
                f.Dispose();
                return Result.Failed;
            }
            ElriBex.DBStat.SaveStatPlugin(new ElriBex.StatPlugin { dat = DateTime.Now.Date, cnt = 1, pluginname = "1.Общие: Копия из файла" });

            List<Document> docs = uiapp.Application.Documents.Cast<Document>().Where(x => !x.IsLinked && !x.IsFamilyDocument && x.Title != doc.Title).ToList();
            if (docs.Count == 0)
            {
                MessageBox.Show(TR.GT("Откройте документ, из которого нужно копировать"), TR.GT("Сообщение"));
                return Result.Succeeded;
            }
            FrmCopyTemplates f1 = new FrmCopyTemplates(docs);
            if (f1.ShowDialog() != DialogResult.OK) return Result.Cancelled;
            Document selectDoc = docs[f1.cbxDocs.SelectedIndex];
            List<TreeNode> nodes = HelpForms.GetAllNodes(f1.tvw1).Where(x => x.Checked && x.Tag is Element).ToList();
            CopyNodes(nodes, doc, selectDoc);
            return Result.Succeeded;
        }

        /// <summary>
        /// Корневой узел дерева: по нему узнаётся, что за элемент в узле
        /// </summary>
        public static TreeNode GetTopParent(TreeNode node)
        {
            while (node.Parent != null) node = node.Parent;
            return node;
        }

        /// <summary>
        /// Узлы дерева документа: корневые узлы по видам элементов, в них элементы (Tag)
        /// </summary>
        public static List<TreeNode> GetTree(Document selectDoc)
        {
            List<View> views = new FilteredElementCollector(selectDoc).OfClass(typeof(View)).Cast<View>().Where(x => !x.IsTemplate).ToList();
            List<TreeNode> tree = new List<TreeNode>
            {
                Node("Легенды", views.Where(x => x.ViewType == ViewType.Legend)),
                Node("Типы видов", new FilteredElementCollector(selectDoc).OfClass(typeof(ViewFamilyType)).ToElements()),
                Node("Виды", views.Where(x => x.ViewType == ViewType.DraftingView)),
                Node("Листы", views.OfType<ViewSheet>()),
                Node("Семейства", new FilteredElementCollector(selectDoc).OfClass(typeof(Family)).Cast<Family>().Where(x => !x.IsInPlace))
            };
            return tree;
        }

        static TreeNode Node(string name, IEnumerable<Element> elements)
        {
            TreeNode top = new TreeNode(TR.GT(name));
            List<Element> list = elements.ToList();
            list.Sort((a, b) => new NameComparer().Compare(a.Name, b.Name));
            foreach (Element e in list)
                top.Nodes.Add(new TreeNode(e is ViewSheet s ? s.SheetNumber + " - " + s.Name : e.Name) { Tag = e });
            return top;
        }

        /// <summary>
        /// Копирование отмеченных элементов документа selectDoc в doc
        /// </summary>
        public static void CopyNodes(List<TreeNode> nodes, Document doc, Document selectDoc)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            string formatFamilies = config.Read("FrmSettingsCopyFromFileFormatCopyFamilies", "1");
            List<Family> families = nodes.Where(x => GetTopParent(x).Text == TR.GT("Семейства")).Select(x => (Family)x.Tag).ToList();
            List<ViewSheet> sheets = nodes.Where(x => GetTopParent(x).Text == TR.GT("Листы")).Select(x => (ViewSheet)x.Tag).ToList();
            DualProgressWindow wnd = new DualProgressWindow(5, 1, TR.GT("Копия из файла"), "");
            wnd.Show();
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Копия из файла"));
                CopyLegendHelper.CopyElements(selectDoc, nodes, doc);
                wnd.Update1(1);
                CopyTypeViewHelper.CopyTypeViewMain(nodes, doc, selectDoc, "Типы видов", ref wnd);
                wnd.Update1(2);
                CopyTypeViewHelper.CopyViewsMain(nodes, doc, selectDoc, "Виды", ref wnd);
                wnd.Update1(3);
                // 1 - копия семейства (одноимённое получает новое имя)
                if (formatFamilies == "1" && families.Count > 0)
                    ElementTransformUtils.CopyElements(selectDoc, families.Select(x => x.Id).ToList(), doc, Transform.Identity, new CopyPasteOptions());
                t.Commit();
            }
            // 2, 3 - загрузка с заменой семейства документа, с заменой значений параметров или без
            if (formatFamilies != "1")
                foreach (Family family in families)
                {
                    Document familyDoc = selectDoc.EditFamily(family);
                    familyDoc.LoadFamily(doc, new CopyFamilyLoadOptions { overwrite = formatFamilies == "2" });
                    familyDoc.Close(false);
                }
            wnd.Update1(4);
            foreach (ViewSheet sheet in sheets)
                RevitSheetDuplicator.DuplicateSheetWithTransactions(selectDoc, doc, sheet);
            wnd.Update1(5);
            wnd.Close();
        }

        class CopyFamilyLoadOptions : IFamilyLoadOptions
        {
            public bool overwrite;
            public bool OnFamilyFound(bool familyInUse, out bool overwriteParameterValues)
            {
                overwriteParameterValues = overwrite;
                return true;
            }
            public bool OnSharedFamilyFound(Family sharedFamily, bool familyInUse, out FamilySource source, out bool overwriteParameterValues)
            {
                source = FamilySource.Family;
                overwriteParameterValues = overwrite;
                return true;
            }
        }
    }
}
