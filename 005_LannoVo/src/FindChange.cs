using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using View = Autodesk.Revit.DB.View;

namespace LannoVo
{
    /// <summary>
    /// Найти и заменить текст в именах видов и листов, выбранных в диспетчере проекта
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class FindChange : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uidoc = commandData.Application.ActiveUIDocument;
            Document doc = uidoc.Document;
            // Проверка активации
            int lic = Torrefen.LicWorker.IsLicValid("LannoVo");
            if (Math.Abs(lic) != 1 && lic != 2 && lic != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN("LannoVo");
                f.ShowDialog();
                f.Dispose();
                return Result.Failed;
            }
            ElriBex.DBStat.SaveStatPlugin(new ElriBex.StatPlugin { dat = DateTime.Now.Date, cnt = 1, pluginname = "1.Общие: Найти заменить" });

            List<View> views = uidoc.Selection.GetElementIds().Select(x => doc.GetElement(x)).OfType<View>().ToList();
            if (views.Count == 0)
            {
                MessageBox.Show(TR.GT("Выберите виды"), TR.GT("Сообщение"));
                return Result.Succeeded;
            }
            FindChangeFrm f1 = new FindChangeFrm();
            if (f1.ShowDialog() != DialogResult.OK || f1.tbx1.Text.Length == 0) return Result.Cancelled;
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Найти заменить"));
                Replace(doc, views, f1.tbx1.Text, f1.tbx2.Text);
                t.Commit();
            }
            return Result.Succeeded;
        }

        /// <summary>
        /// Замена текста в именах; занятое имя вида получает приставку "_копия"; возвращает число переименованных
        /// </summary>
        public static int Replace(Document doc, List<View> views, string find, string replace)
        {
            int count = 0;
            IList<Element> all = new FilteredElementCollector(doc).OfClass(typeof(View)).WhereElementIsNotElementType().ToElements();
            foreach (View view in views.Where(x => x.Name.Contains(find)))
            {
                string name = view.Name.Replace(find, replace);
                view.Name = view is ViewSheet ? name : HelpViews.GetNewName(all.Where(x => x.Id != view.Id).ToList(), name, TR.GT("_копия"));
                count++;
            }
            return count;
        }
    }
}
