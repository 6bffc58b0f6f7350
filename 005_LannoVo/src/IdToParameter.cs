using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace LannoVo
{
    /// <summary>
    /// Запись Id элементов выбранных категорий в текстовый параметр (форма - как у записи рабочего набора)
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class IdToParameter : IExternalCommand
    {
        private Document doc;
        private FrmWorksetToParameter f1;
        private Dictionary<BuiltInCategory, string> dict = new Dictionary<BuiltInCategory, string>();

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            doc = commandData.Application.ActiveUIDocument.Document;
            // Проверка активации
            int lic = Torrefen.LicWorker.IsLicValid("LannoVo");
            if (Math.Abs(lic) != 1 && lic != 2 && lic != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN("LannoVo");
                f.ShowDialog();
                f.Dispose();
                return Result.Failed;
            }
            ElriBex.DBStat.SaveStatPlugin(new ElriBex.StatPlugin { dat = DateTime.Now.Date, cnt = 1, pluginname = "1.Общие: Запись Id в параметр" });

            // категории элементов документа, к которым можно привязать параметры
            foreach (Category ca in new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements()
                .Where(x => x.Category != null && x.Category.AllowsBoundParameters).Select(x => x.Category.Id).Distinct().Select(x => Category.GetCategory(doc, x)).Where(x => x != null))
                dict[(BuiltInCategory)ca.Id.Value] = ca.Name;
            List<string> allCatDoc = dict.Values.ToList();
            allCatDoc.Sort(new NameComparer());

            f1 = new FrmWorksetToParameter(allCatDoc, doc);
            f1.Text = TR.GT("Запись Id в параметр");
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();
            return Result.Succeeded;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            List<BuiltInCategory> bics = dict.Where(x => f1.cbxl1.CheckedItems.Contains(x.Value)).Select(x => x.Key).ToList();
            if (bics.Count == 0 || string.IsNullOrEmpty(f1.cmb1.Text))
            {
                MessageBox.Show(TR.GT("Не выбраны категории"));
                return;
            }
            IList<Element> allElems = new FilteredElementCollector(doc).WherePasses(new LogicalOrFilter(bics.Select(x => (ElementFilter)new ElementCategoryFilter(x)).ToList()))
                .WhereElementIsNotElementType().ToElements();
            using (Transaction tr = new Transaction(doc))
            {
                tr.Start("LannoVo" + TR.GT(" Запись Id в параметр"));
                string error = Write(allElems, f1.cmb1.Text);
                if (error != null)
                {
                    MessageBox.Show(error);
                    return;
                }
                tr.Commit();
            }
            MessageBox.Show(TR.GT("Работа завершена."), TR.GT("Сообщение"));
        }

        /// <summary>
        /// Id каждого элемента - в его параметр nameParameter; первый элемент без параметра останавливает запись (возвращается текст ошибки)
        /// </summary>
        public static string Write(IList<Element> elems, string nameParameter)
        {
            foreach (Element elem in elems)
            {
                Parameter p = elem.LookupParameter(nameParameter);
                if (p == null)
                    return TR.GT("Отсутствует параметр ") + nameParameter + TR.GT(" у элемента") + Convert.ToString(elem.Id);
                p.Set(elem.Id.ToString());
            }
            return null;
        }
    }
}
