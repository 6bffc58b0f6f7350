using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace BriraRel
{
    /// <summary>
    /// Расстановка перемычек над проемами: выбранные двери, окна и проемы (обобщенные модели) или указанные
    /// пользователем; вид перемычки (стальная или сборная ж/б) выбирается в FrmSelectTypeLintel
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CmdLintels : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;
            string pluginName = "BriraRel";
            int n = Torrefen.LicWorker.IsLicValid(pluginName);
            if (Math.Abs(n) != 1 && n != 2 && n != 3)
            {
                Torrefen.FActivateN fac = new Torrefen.FActivateN(pluginName);
                fac.ShowDialog();
                fac.Dispose();
                return Result.Failed;
            }
            ElriBex.StatPlugin s = new ElriBex.StatPlugin();
            s.dat = DateTime.Now.Date;
            s.cnt = 1;
            s.pluginname = "2.Архитектура: Перемычки.Расстановка перемычек";
            ElriBex.DBStat.SaveStatPlugin(s);

            OpeningSelectionFilter filter = new OpeningSelectionFilter();
            List<Element> ListFamIns = uidoc.Selection.GetElementIds().Select(x => doc.GetElement(x)).Where(x => x != null && filter.AllowElement(x)).ToList();
            if (ListFamIns.Count == 0)
            {
                try
                {
                    ListFamIns = uidoc.Selection.PickObjects(ObjectType.Element, filter, TR.GT("Выберите проемы и нажмите готово")).Select(x => doc.GetElement(x)).ToList();
                }
                catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                {
                    return Result.Cancelled;
                }
            }
            if (ListFamIns.Count == 0)
            {
                MessageBox.Show(TR.GT("Не выбраны проемы!"));
                return Result.Cancelled;
            }
            FrmSelectTypeLintel f1 = new FrmSelectTypeLintel(uidoc, doc, ListFamIns);
            f1.ShowDialog();
            return Result.Succeeded;
        }

        /// <summary>
        /// Проемы: экземпляры семейств дверей, окон и обобщенных моделей (проемы в стенах)
        /// </summary>
        public class OpeningSelectionFilter : ISelectionFilter
        {
            public bool AllowElement(Element element)
            {
                return element is FamilyInstance && element.Category != null &&
                    (element.Category.Id.Value == (int)BuiltInCategory.OST_Doors ||
                    element.Category.Id.Value == (int)BuiltInCategory.OST_Windows ||
                    element.Category.Id.Value == (int)BuiltInCategory.OST_GenericModel);
            }

            public bool AllowReference(Reference refer, XYZ point)
            {
                return false;
            }
        }
    }
}
