/*
 * A Revit external command that first checks the plugin code through LicWorker, then saves a usage
 * record, then gathers the titles of loaded linked models that contain rooms. It opens
 * FrmAnalyzeSpace modally with the host document and those titles. Execute fills the UI document
 * and document fields before any other step.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture; //Rooms namespace
using Forms = System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Analysis;
#endregion

namespace MelreRa
{
    [Transaction(TransactionMode.Manual)]
    public class AnalyzeSpaces : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;
        FrmAnalyzeSpace f1;

        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message,
          ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;

            string program_code_giu = "MelreRa";
            int PluginState = Torrefen.LicWorker.IsLicValid(program_code_giu);
            // The values 1, -1, 2 and 3 let the command go on. Any other value, for example 0,
            // shows the activation form and cancels before any statistics are saved.
            if (Math.Abs(PluginState) != 1 && PluginState != 2 && PluginState != 3)
            {
                Torrefen.FActivateN f2 = new Torrefen.FActivateN(program_code_giu);
                f2.ShowDialog();
                f2.Dispose();
                return Autodesk.Revit.UI.Result.Cancelled;
            }
            //************************ СТАТИСТИКА ВЫПОЛНЕНИЯ ПЛАГИНА СОХРАНЕНИЕ В БД ***********start
            ElriBex.StatPlugin p = new ElriBex.StatPlugin();
            // Each run is recorded as a count of one against today's date, with the time of day
            // dropped.
            p.dat = DateTime.Now.Date;
            p.cnt = 1;
            p.pluginname = "4.Инженерка: Пространства.Анализ";
            ElriBex.DBStat.SaveStatPlugin(p);
            //************************ СТАТИСТИКА ВЫПОЛНЕНИЯ ПЛАГИНА СОХРАНЕНИЕ В БД ***********end
            IList<Element> AllLinks = new FilteredElementCollector(doc)
       .OfClass(typeof(RevitLinkInstance)).WhereElementIsNotElementType().ToElements();
            List<string> LinkNames = new List<string>();
            foreach (RevitLinkInstance item in AllLinks)
            {
                // An unloaded link has no document, so it is skipped.
                if (item.GetLinkDocument() != null)
                {
                    List<Element> RoomsLink = new FilteredElementCollector(item.GetLinkDocument())
                  .OfCategory(BuiltInCategory.OST_Rooms).WhereElementIsNotElementType().ToElements().ToList();
                    // Titles are deduplicated, so several instances of one link give a single
                    // entry. Links without rooms are left out.
                    if (RoomsLink.Count != 0 && !LinkNames.Contains(item.GetLinkDocument().Title))
                        LinkNames.Add(item.GetLinkDocument().Title);
                }    
            }
            f1 = new FrmAnalyzeSpace(doc, LinkNames);
            f1.ShowDialog();
            // Succeeded is returned whatever the form's dialog result was.
            return Autodesk.Revit.UI.Result.Succeeded;
        }
    }
}
