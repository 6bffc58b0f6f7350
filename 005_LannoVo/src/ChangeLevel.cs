using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace LannoVo
{
    /// <summary>
    /// Перенос выбранных элементов на другой уровень: смещение от уровня пересчитывается, положение в пространстве не меняется
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class ChangeLevel : IExternalCommand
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
            ElriBex.DBStat.SaveStatPlugin(new ElriBex.StatPlugin { dat = DateTime.Now.Date, cnt = 1, pluginname = "1.Общие: Изменить уровень" });

            List<Element> els = uidoc.Selection.GetElementIds().Select(x => doc.GetElement(x)).ToList();
            if (els.Count == 0)
            {
                MessageBox.Show(TR.GT("Выберите элементы"), TR.GT("Сообщение"));
                return Result.Succeeded;
            }
            List<Level> levels = new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>().OrderBy(x => x.ProjectElevation).ToList();
            FrmChangeLevel f1 = new FrmChangeLevel(levels.Select(x => x.Name).ToList());
            if (f1.ShowDialog() != DialogResult.OK || f1.cbxLevel.SelectedIndex < 0) return Result.Cancelled;
            int count;
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Изменить уровень"));
                count = Change(doc, els, levels[f1.cbxLevel.SelectedIndex]);
                t.Commit();
            }
            if (count != els.Count)
                MessageBox.Show(TR.GT("Перенесено элементов: ") + count + TR.GT(" из ") + els.Count, TR.GT("Сообщение"));
            return Result.Succeeded;
        }

        /// <summary>
        /// Уровень элемента заменяется на level, смещение от уровня увеличивается на разницу отметок; возвращает число перенесённых
        /// </summary>
        public static int Change(Document doc, List<Element> els, Level level)
        {
            int count = 0;
            foreach (Element el in els)
            {
                BuiltInParameter levelParam = LevelStaticClass.GetParameterLevel(el, doc);
                BuiltInParameter offsetParam = LevelStaticClass.SearchParamSmechenie(el, doc);
                if ((long)levelParam == -1 || (long)offsetParam == -1) continue;
                Parameter pLevel = el.get_Parameter(levelParam);
                Parameter pOffset = el.get_Parameter(offsetParam);
                if (!(doc.GetElement(pLevel.AsElementId()) is Level oldLevel) || pLevel.IsReadOnly || pOffset.IsReadOnly) continue;
                double offset = pOffset.AsDouble() + oldLevel.ProjectElevation - level.ProjectElevation;
                pLevel.Set(level.Id);
                pOffset.Set(offset);
                count++;
            }
            return count;
        }
    }
}
