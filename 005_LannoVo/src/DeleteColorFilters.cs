/*
 * Removes the parameter filters whose names carry a fixed marker from the open document. Execute
 * runs the same licence check and usage logging as CopyFilters, then passes the document to
 * HelpColorElements.DeleteOldFilters, which opens, fills and commits its own transaction.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using GARDELIX;
using System;
using System.Collections.Generic;
using System.Linq;
using Torrefen;
using ElriBex;

namespace LannoVo
{
    /// <summary>
    /// Удаление примененных фильтров
    /// </summary>
    /// 

    [Autodesk.Revit.Attributes.Transaction(TransactionMode.Manual)]
    public class DeleteColorFilters : IExternalCommand
    {
        private UIDocument uidoc;
        private Autodesk.Revit.DB.Document doc;
        public Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            #region блок для всех плагинов
            UIApplication uiApp = commandData.Application;
            this.uidoc = uiApp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiApp.Application;
            this.doc = uidoc.Document;
            // Codes 1, -1, 2 and 3 allow the run; any other value shows the activation form and
            // returns Failed before anything is deleted.
            int accesPlugin = LicWorker.IsLicValid("LannoVo");
            //доступ на запуск v2 (входит ключ uif)
            if (!(Math.Abs(accesPlugin) == 1
                || accesPlugin == 2
                || accesPlugin == 3))
            {
                FActivateN f1 = new FActivateN("LannoVo");
                f1.ShowDialog();
                f1.Dispose();
                return Result.Failed;
            }

            var dat = DateTime.Now.Date;
            StatPlugin sPlugin = new StatPlugin();
            sPlugin.dat = dat;
            sPlugin.cnt = 1;
            sPlugin.pluginname = "1.Общие: Удаление цветных фильтров";
            DBStat.SaveStatPlugin(sPlugin);

            #endregion
            // No selection or form is needed, because the whole document is searched.
            HelpColorElements.DeleteOldFilters(doc);
           

            return Result.Succeeded;

        }

    }
    #region Доп методы
    public static class HelpColorElements
    {
        /// <summary>
        /// Deletes, in one transaction, every parameter filter whose name contains
        /// "DorriTia_Filter_" anywhere. A user filter with that text in its name is removed too.
        /// </summary>
        public static void DeleteOldFilters(Autodesk.Revit.DB.Document doc)
        {
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Удаление старых фильров"));
                // Collects every filter element in the document, whether or not any view applies
                // it.
                IList<Element> services = new FilteredElementCollector(doc).OfClass(typeof(ParameterFilterElement)).ToElements();
                var query = services.Where(x => x.Name.Contains("DorriTia_Filter_")).Select(x=>x.Id).ToList();
                // All matching ids are passed to a single Delete call inside the transaction, so
                // they are removed together when it commits.
                doc.Delete(query);
                
                t.Commit();
            }
        }
    }
    #endregion
}
