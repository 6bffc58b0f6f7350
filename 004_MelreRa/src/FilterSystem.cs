using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace MelreRa
{
    /// <summary>
    /// Заполнение параметра «Фильтр по системе» (параметр из настроек, вкладка «Системы») значением «Имя системы»,
    /// в том числе у вложенных семейств
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class FilterSystem : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Document doc = commandData.Application.ActiveUIDocument.Document;

            string progname = "MelreRa";
            int rr = Torrefen.LicWorker.IsLicValid(progname);
            if (Math.Abs(rr) != 1 && rr != 2 && rr != 3)
            {
                Torrefen.FActivateN newForm = new Torrefen.FActivateN(progname);
                newForm.ShowDialog();
                newForm.Dispose();
                return Result.Failed;
            }

            var stat = new ElriBex.StatPlugin()
            {
                dat = DateTime.Now.Date,
                cnt = 1,
                pluginname = "4.Инженерка: Фильтр по системе"
            };
            ElriBex.DBStat.SaveStatPlugin(stat);

            string parName = new GARDELIX.Config("").Read("FrmSettingIOStp1cbx1Text", "");
            if (parName == "")
            {
                MessageBox.Show(TR.GT("Выберите пожалуйста тектовый параметр для фильтрации систем по имени системы, затем запустите плагин заново"));
                FrmIOSSetting f2 = new FrmIOSSetting(doc);
                f2.tabControl1.SelectTab("tabPage1");
                f2.ShowDialog();
                return Result.Succeeded;
            }

            int count;
            using (Transaction t = new Transaction(doc, "MelreRa" + TR.GT(" Фильтр по системе")))
            {
                t.Start();
                //параметр из ФОП добавляется всем категориям модели, если ФОП подключен
                if (doc.Application.OpenSharedParameterFile() != null)
                {
                    ParameterElement par = null;
                    HelpParFilterSystem.GetParameter(parName, ref par, doc);
                }
                count = Fill(doc, parName);
                t.Commit();
            }
            MessageBox.Show(TR.GT("Параметр ") + parName + TR.GT(" заполнен у элементов: ") + count);
            return Result.Succeeded;
        }

        /// <summary>
        /// Имя системы элемента - в параметр parName его и вложенных семейств; возвращает число заполненных элементов
        /// </summary>
        public static int Fill(Document doc, string parName)
        {
            HashSet<ElementId> done = new HashSet<ElementId>();
            foreach (Element e in new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements())
            {
                string nameSystem = e.get_Parameter(BuiltInParameter.RBS_SYSTEM_NAME_PARAM)?.AsString();
                if (nameSystem == null) continue;
                Set(e, parName, nameSystem, done);
                if (e is FamilyInstance fi && fi.SuperComponent == null)
                    SetNested(doc, fi, parName, nameSystem, done);
            }
            return done.Count;
        }

        static void Set(Element e, string parName, string value, HashSet<ElementId> done)
        {
            Parameter p = e.LookupParameter(parName);
            if (p == null || p.IsReadOnly) return;
            p.Set(value);
            done.Add(e.Id);
        }

        static void SetNested(Document doc, FamilyInstance fi, string parName, string nameSystem, HashSet<ElementId> done)
        {
            foreach (FamilyInstance sub in fi.GetSubComponentIds().Select(x => doc.GetElement(x)).OfType<FamilyInstance>())
            {
                Set(sub, parName, nameSystem, done);
                SetNested(doc, sub, parName, nameSystem, done);
            }
        }
    }
}
