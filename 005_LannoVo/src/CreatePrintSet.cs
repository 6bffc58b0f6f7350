using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;

namespace LannoVo
{
    /// <summary>
    /// Создание набора печати из листов, выбранных в диспетчере проекта; порядок листов хранится в наборе ("StoryPrintSet")
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CreatePrintSet : IExternalCommand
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
            ElriBex.DBStat.SaveStatPlugin(new ElriBex.StatPlugin { dat = DateTime.Now.Date, cnt = 1, pluginname = "1.Общие: Создать набор" });

            List<ViewSheet> sheets = uidoc.Selection.GetElementIds().Select(x => doc.GetElement(x)).OfType<ViewSheet>().ToList();
            if (sheets.Count == 0)
            {
                MessageBox.Show(TR.GT("Выберите листы в диспетчере проекта"), TR.GT("Сообщение"));
                return Result.Succeeded;
            }
            FrmCreatePrintSet f1 = new FrmCreatePrintSet();
            if (f1.ShowDialog() != DialogResult.OK || f1.tbxName.Text.Trim().Length == 0) return Result.Cancelled;
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Создать набор"));
                Create(doc, f1.tbxName.Text.Trim(), sheets);
                t.Commit();
            }
            MessageBox.Show(TR.GT("Набор ") + f1.tbxName.Text.Trim() + TR.GT(" сохранен в базе проекта"), TR.GT("Сообщение"));
            return Result.Succeeded;
        }

        /// <summary>
        /// Набор печати name из листов sheets (одноимённый набор заменяется); порядок листов записывается в набор
        /// </summary>
        public static ViewSheetSet Create(Document doc, string name, List<ViewSheet> sheets)
        {
            ViewSheetSetting setting = doc.PrintManager.ViewSheetSetting;
            ViewSheetSet old = new FilteredElementCollector(doc).OfClass(typeof(ViewSheetSet)).Cast<ViewSheetSet>().FirstOrDefault(x => x.Name == name);
            if (old != null)
            {
                setting.CurrentViewSheetSet = old;
                setting.Delete();
            }
            ViewSet views = new ViewSet();
            foreach (ViewSheet sheet in sheets) views.Insert(sheet);
            setting.CurrentViewSheetSet.Views = views;
            setting.SaveAs(name);
            ViewSheetSet set = (ViewSheetSet)setting.CurrentViewSheetSet;

            Schema schema = HelpEntity.GetScheme(set, "StoryPrintSet");
            if (schema == null)
            {
                SchemaBuilder schemaBuilder = new SchemaBuilder(Guid.NewGuid());
                schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
                schemaBuilder.AddSimpleField("StoryPrintSet", typeof(string));
                schemaBuilder.SetSchemaName("StoryPrintSet");
                schema = schemaBuilder.Finish();
            }
            Entity entity = new Entity(schema);
            entity.Set<string>(schema.GetField("StoryPrintSet"), string.Join(",", sheets.Select(x => x.Id.Value)));
            set.SetEntity(entity);
            return set;
        }
    }
}
