/*
 * A Revit external command checks a license, records one use, then shows a dialog for adding the
 * shared parameters selected in it, either to the open family or to checked .rfa files in a
 * folder. The OK button handler picks the target and calls AddParametersToFamily, which adds all
 * parameters in one transaction per family document and closes the files it opened itself. Execute
 * sets doc and f2, which the handler reads later.
 */
using Autodesk.Revit;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;

using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SolraTro
{
    /// <summary>
    /// Manual mode means the command opens its own transactions, one per family document in
    /// AddParametersToFamily.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class AddParameters : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;

        /// <summary>
        /// Created in Execute; the click handler reads its controls and selected rows.
        /// </summary>
        FrmAddSharedParameters f2;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;

            var pluginname = "DorriTia_Bim";
            var licRes = Torrefen.LicWorker.IsLicValid(pluginname);
            // The command proceeds only for license results 1, -1, 2 or 3; any other value shows
            // the activation dialog and fails the command.
            if (Math.Abs(licRes) != 1 && licRes != 2 && licRes != 3)
            {
                Torrefen.FActivateN fActivate = new Torrefen.FActivateN(pluginname);
                fActivate.ShowDialog();
                fActivate.Dispose();
                return Result.Failed;
            }
            var stat = new ElriBex.StatPlugin();
            stat.dat = DateTime.Now.Date;
            stat.cnt = 1;
            stat.pluginname = "5.BIM: Добавить параметры в семейство";
            ElriBex.DBStat.SaveStatPlugin(stat);

            f2 = new FrmAddSharedParameters(doc);
            // The handler is attached before the modal dialog opens, so the click runs while the
            // form and its selections are still alive.
            f2.btnOk.Click += Ok_ClickParametersToFolder;
            f2.ShowDialog();
            return Result.Succeeded;
        }

        private void Ok_ClickParametersToFolder(object sender, EventArgs e)
        {
            // The active family is edited and left open, so closeFamily is false.
            if (f2.rbtOpenFamily.Checked == true)
                AddParametersToFamily(doc, f2.ListInfoSelectedRow, false);

            else
            {
                List<string> listOfCheckFamilies = f2.cbx1.CheckedItems.Cast<string>().ToList();
                // An empty checklist shows a message and stops without touching any file.
                if (listOfCheckFamilies.Count == 0)
                {
                    MessageBox.Show(TR.GT("Не был выбран ни один из файлов семейств"));
                    return;
                }
                List<string> pathFamiles = new List<string>();
                if (f2.checkBox3.Checked)
                    pathFamiles = Directory.GetFiles(f2.tbx1.Text, "*.rfa", SearchOption.AllDirectories).ToList();
                else
                    pathFamiles = Directory.GetFiles(f2.tbx1.Text, "*.rfa", SearchOption.TopDirectoryOnly).ToList();

                foreach (string famname in listOfCheckFamilies)
                {
                    string curfam = famname;
                    // If the active document's title plus .rfa is among the checked names, the
                    // whole run stops at the first pass, before any file is opened.
                    if (listOfCheckFamilies.Contains(doc.Title + ".rfa"))
                    {
                        MessageBox.Show(TR.GT("Семейство для обработки ") + curfam + TR.GT(" на данный момент открыто. Закройте его и запустите плагин заново."));
                        return;
                    }
                        
                    // Matching is by exact file name, so a name found in several subfolders opens
                    // and edits each copy.
                    foreach (var p in pathFamiles)
                    {
                        var pf = Path.GetFileName(p);
                        if (pf == curfam)
                        {
                            Document doc1 = doc.Application.OpenDocumentFile(p);
                            AddParametersToFamily(doc1, f2.ListInfoSelectedRow, true);
                        }
                    }
                }
                //папка резерв
                HelpDeleteRezerveCopies.DeleteRezerveCopies(f2.tbx1.Text, f2.checkBox3.Checked, "*.rfa");
            }
        }

        private void AddParametersToFamily(Document familyDoc, List<InfoParameterAdd>  ListInfoParameterAdd, bool closeFamily)
        {
            // One shared parameter file, taken from the command document's application, serves
            // every family processed.
            DefinitionFile sharedParameterFile = doc.Application.OpenSharedParameterFile();
                

            using (Transaction ta = new Transaction(familyDoc))
            {
                ta.Start("DorriTia_Bim" + TR.GT(" Добавление общих параметров"));
                foreach (var p in ListInfoParameterAdd)
                    HelpAddParameters.AddParamToDocument(familyDoc, p, sharedParameterFile);
                ta.Commit();
                // Close(true) saves the document, and runs after Commit so the added parameters
                // are kept.
                if (closeFamily)
                    familyDoc.Close(true);
            }
            
        }


    }
}
