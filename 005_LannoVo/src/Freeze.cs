/*
 * Turns the active plan, section, elevation, ceiling or detail view into a static drafting view by
 * exporting it to DWG and importing the file back. Execute checks the licence, records a usage
 * statistic, collects the project's DWG export setups and shows their names in FrmFreezer, wiring
 * Ok_Click to its OK button. Ok_Click uses the doc, uidoc, f1 and settings fields that Execute
 * fills, so it only works after Execute has run. It finds the chosen setup by name, exports the
 * view to a timestamped temp file, then creates a drafting view and imports the file into it in
 * one transaction, opens that view and deletes the temp files.
 */
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElriBex;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace LannoVo
{
    /// <summary>
    /// Manual mode means Revit opens no transaction for the command, so Ok_Click starts its own
    /// before creating the view and importing.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    public class Freeze : IExternalCommand
    {
        /// <summary>
        /// Filled in Execute and enumerated again in Ok_Click to map the selected name back to its
        /// ExportDWGSettings.
        /// </summary>
        private Autodesk.Revit.DB.FilteredElementCollector settings = null;


        private UIDocument uidoc;
        private Autodesk.Revit.DB.Document doc;
        private FrmFreezer f1;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;
            string sPlaginName = "LannoVo";
            int iLic = Torrefen.LicWorker.IsLicValid(sPlaginName);
            // Only results 1, -1, 2 and 3 let the command continue; any other value shows the
            // activation form and ends with Failed.
            if ((Math.Abs(iLic) != 1) && (iLic != 2) && (iLic != 3))
            {
                  // если не валидна то выход
                  Torrefen.FActivateN fmF = new Torrefen.FActivateN(sPlaginName);
                  fmF.ShowDialog();
                  fmF.Dispose();
                  return Result.Failed;
            }

            // статистика
            var pi = new ElriBex.StatPlugin();
            pi.dat = System.DateTime.Now.Date;
            pi.cnt = 1;
            pi.pluginname = "1.Общие: Заморозка";
            ElriBex.DBStat.SaveStatPlugin(pi);

            List<string> nms = new List<string>();

            ElementClassFilter filter = new ElementClassFilter(typeof(ExportDWGSettings));

         

            settings = new FilteredElementCollector(doc).WherePasses(filter);

            foreach (ExportDWGSettings setting in settings)
            {
                DWGExportOptions options = setting.GetDWGExportOptions();
                nms.Add(setting.Name);
            }
            f1 = new FrmFreezer(nms);
            // The handler is attached before ShowDialog because the dialog is modal and Ok_Click
            // runs while it is open.
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();

            return Result.Succeeded;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            string? s1 = f1.cbx2.SelectedItem as string;
            if(string.IsNullOrEmpty(s1))
            {
                MessageBox.Show(TR.GT( "Не был выбран тип экспорта!"));
                return;
            }
            DWGExportOptions expOpts = null;
            // Names are matched exactly; if two setups share a name, the first one found wins.
            foreach (ExportDWGSettings setting in settings)
            {
                if(setting.Name == s1)
                {
                    expOpts = setting.GetDWGExportOptions();
                    break;
                }
            }
            if(null == expOpts)
            {
                MessageBox.Show(TR.GT("Не найден тип выгрузки!"));
                return;
            }
            

            Autodesk.Revit.DB.View view = doc.ActiveView;
            List<ViewType> allowedViews = new List<ViewType>()
            {
                ViewType.FloorPlan, ViewType.Section, ViewType.Elevation, ViewType.EngineeringPlan, ViewType.Detail, ViewType.CeilingPlan
            };
            
            if (allowedViews.Contains(view.ViewType))
            {
               


                string baseName = view.Name;
                string viewName = baseName + TR.GT("_Заморозка");

                string tmpFileDwgName = GetTempFileName(baseName, "dwg");
                // The .pcp name is built only so a file of that name can be deleted after the
                // import.
                string tmpFilePcpName = GetTempFileName(baseName, "pcp");
                
                
                // Export takes the folder and the file name separately, so the temp path is split
                // here; only the active view's id is exported.
                doc.Export(Path.GetTempPath(), Path.GetFileName(tmpFileDwgName), new List<ElementId>() { view.Id }, expOpts);


                IList<Element> allowedViewFamilyTypeElements = new FilteredElementCollector(doc).OfClass(typeof(ViewFamilyType)).ToElements();
                ViewFamilyType viewFamilyType = null;
                foreach (ViewFamilyType vft in allowedViewFamilyTypeElements)
                {
                    // The first drafting view family type in collector order is used; without one
                    // no drafting view can be created.
                    if (vft.ViewFamily != ViewFamily.Drafting) continue;
                    viewFamilyType = vft;
                    break;
                }
                if (null == viewFamilyType)
                {
                    MessageBox.Show(TR.GT("Не было найдено ни одного типа чертежного вида в проекте"));
                    return;
                }


                using (Transaction tx = new Transaction(doc))
                {
                    tx.Start("LannoVo" + TR.GT(" Создание чертежного вида"));
                    ViewDrafting vc = ViewDrafting.Create(doc, viewFamilyType.Id);
                    // Setting a name already in use throws; returning from inside the using block
                    // disposes the uncommitted transaction, which rolls back the new drafting
                    // view.
                    try
                    {
                        vc.Name = viewName;
                    }
                    catch (Exception)

                    {
                        MessageBox.Show(TR.GT("Имя вида ") + viewName + TR.GT(" уже существует в проекте!"));
                        return;
                    }
                    int scale = 1;

                   
                    ImportColorMode colorMode = ImportColorMode.Inverted;
                    ImportPlacement placement = ImportPlacement.Origin;
                    ImportUnit units = ImportUnit.Default;

                    // The file is imported at 1:1 at the origin, oriented to the new view and
                    // shown only there, with visible layers only and inverted colours.
                    DWGImportOptions? dwgOpts = new DWGImportOptions();
                    dwgOpts.AutoCorrectAlmostVHLines = true;
                    dwgOpts.OrientToView = true;
                    dwgOpts.ThisViewOnly = true;
                    dwgOpts.VisibleLayersOnly = true;
                    dwgOpts.CustomScale = scale;
                    dwgOpts.ColorMode = colorMode;
                    dwgOpts.Placement = placement;
                    dwgOpts.Unit = units;
                    

                    ElementId newIds;
                    doc.Import(tmpFileDwgName, dwgOpts, vc, out newIds);
                    tx.Commit();

                   // Requested after Commit so the view being opened already exists in the
                   // document.
                   uidoc.RequestViewChange(vc);
                    
                }
                File.Delete(tmpFileDwgName);
                File.Delete(tmpFilePcpName);
            }
            else
            {
                MessageBox.Show(TR.GT("Этот вид не может быть заморожен"), TR.GT("Сообщение"));
            }
        }

        public string GetTempFileName(string BaseFileName, string Ext)
        {

            string temp;
            
            temp = Path.GetTempPath();
            // The $ string fills in BaseFileName and Ext and turns {{0:...}} into a literal
            // {0:...} placeholder that string.Format then fills with DateTime.Now; view "Level 1"
            // with Ext "dwg" at 14:05:09 gives "Level 1_<dd.MM.yyy>_14-05-09.dwg" in the temp
            // folder.
            string fullPath = Path.Combine(temp, string.Format($"{BaseFileName}_{{0:dd.MM.yyy_H-mm-ss}}.{Ext}", DateTime.Now));
            return fullPath;
        }
    }
}
