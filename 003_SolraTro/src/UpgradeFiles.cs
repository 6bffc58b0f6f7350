/*
 * Runs as a Revit command that opens and re-saves chosen model, family and template files from a
 * folder. Execute checks the value returned by Torrefen.LicWorker.IsLicValid, records a usage
 * entry and shows FrmUpgradeFiles, whose OK button is wired to Ok_Click. Ok_Click runs
 * UpdateDocument once per file type, reading the folder, subfolder flags and checked lists from
 * the form kept in the f1 field. When asked, HelpDeleteRezerveCopies then deletes files whose
 * names carry a numbered suffix from .0000 to .0019.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.Attributes;
using System.IO;
using System.Windows.Forms;
using SolraTro;
namespace SolraTro
{
    [Transaction(TransactionMode.Manual)]
    public class UpgradeFiles : IExternalCommand
    {
        /// <summary>
        /// Set at the start of Execute; UpdateDocument uses doc's application to open each target
        /// file.
        /// </summary>
        private UIDocument uidoc;
        private Autodesk.Revit.DB.Document doc;
        private UIApplication uiapp = null;
        private Autodesk.Revit.ApplicationServices.Application app = null;

        /// <summary>
        /// Kept as a field so that Ok_Click, which receives only sender and event args, can read
        /// the form's controls.
        /// </summary>
        private FrmUpgradeFiles f1;

        public Result Execute(ExternalCommandData commandData,ref string message, ElementSet elements)
        {
            uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            app = uiapp.Application;
            doc = uidoc.Document;
            string myname = "DorriTia_Bim" ;
            int lic = Torrefen.LicWorker.IsLicValid(myname);
            // Passes only for values 1, -1, 2 or 3; for example, 0 shows the activation dialog and
            // returns Failed.
            if (Math.Abs(lic) != 1 && lic != 2 && lic != 3) //Абсолютная лицензия|| лицензия уровня 2|| лицензия уровня 3
            {
                //=================нет доступа
                Torrefen.FActivateN f1 = new Torrefen.FActivateN(myname);
                f1.ShowDialog();
                f1.Dispose();
                return Result.Failed;
            }
            else
            {
                //===================ЕСТЬ доступ
                ElriBex.StatPlugin st = new ElriBex.StatPlugin();
                // A usage record for today's date with a count of 1, saved before the form opens.
                st.dat = DateTime.Now.Date;
                st.cnt = 1;
                st.pluginname = "5.BIM: Обновить файлы";
                ElriBex.DBStat.SaveStatPlugin(st);

                f1 = new FrmUpgradeFiles(doc, uidoc);
                // The work happens in Ok_Click, while the modal dialog below is still open.
                f1.btnOk.Click += new EventHandler(Ok_Click);



                f1.ShowDialog();


                // Returned whether or not the user pressed OK.
                return Result.Succeeded;
            }
           
        }


       


        private void Ok_Click(object sender, EventArgs e)
        {
            // Each pass uses the same folder text, with its own subfolder checkbox and checked
            // list.
            UpdateDocument(f1.tbx1.Text, f1.chbxModelsInFolder.Checked, "*.rvt", f1.cbxModels);
            UpdateDocument(f1.tbx1.Text, f1.chbxFamiliesInFolder.Checked, "*.rfa", f1.cbxFamilies);
            UpdateDocument(f1.tbx1.Text, f1.chbxTempatesInFolder.Checked, "*.rte", f1.cbxTempates);
            // Deletion runs only after all three update passes have finished.
            if (f1.chbxDeleteCopy.Checked)
            {
               HelpDeleteRezerveCopies.DeleteRezerveCopies(f1.tbx1.Text, f1.chbxModelsInFolder.Checked, "*.rvt");
               HelpDeleteRezerveCopies.DeleteRezerveCopies(f1.tbx1.Text, f1.chbxFamiliesInFolder.Checked, "*.rfa");
               HelpDeleteRezerveCopies.DeleteRezerveCopies(f1.tbx1.Text, f1.chbxTempatesInFolder.Checked, "*.rte");
            }
          


            // Shown without any count of opened or failed files.
            System.Windows.Forms.MessageBox.Show(TR.GT("Все обновлено!"));
        }


        public void UpdateDocument(string folder, bool includeFolders, string formatFile, CheckedListBox chlbx)
        {
            List<string> fileList_0 = new List<string>();
            List<string> fileList_1 = new List<string>();
          
            if (Directory.Exists(folder))
            {
                if (includeFolders)
                    fileList_0 = Directory.GetFiles(folder, formatFile, SearchOption.AllDirectories).ToList();
                else
                    fileList_0 = Directory.GetFiles(folder, formatFile, SearchOption.TopDirectoryOnly).ToList();

                // Bare names sit at the same indexes as the full paths in fileList_0, so index i
                // pairs them; if the folder is missing, both lists stay empty and nothing is
                // opened.
                fileList_1 = fileList_0.Select(x => Path.GetFileName(x)).ToList();
             
            }
        

            CheckedListBox.CheckedItemCollection myCbxItems = chlbx.CheckedItems;
            foreach (var item in myCbxItems)
            {
                string cbxFileName = item as string;
                // Every file whose name matches is processed, so the same name in two subfolders
                // opens both.
                for (int i = 0; i < fileList_1.Count; i++)
                {
                    string fileName_1 = fileList_1[i];
                    string fileName_0 = fileList_0[i];
                    if (fileName_1 == cbxFileName)
                    {
                        // Any error for one file is swallowed, so the remaining files are still
                        // processed.
                        try
                        {
                            Document doct = doc.Application.OpenDocumentFile(fileName_0);
                            doct.Save();
                            doct.Close();
                        }
                        catch
                        {
                        }

                    }
                }
            }
          
        }
    }


    public static class HelpDeleteRezerveCopies
    {
        public static void DeleteRezerveCopies(string folder, bool includeFolders, string formatFile)
        {
            // A missing folder deletes nothing.
            if (!Directory.Exists(folder))
                return;

            FileInfo[] myArray;
            if (includeFolders)
            myArray = new DirectoryInfo(folder).GetFiles(formatFile, SearchOption.AllDirectories);
            else
                myArray = new DirectoryInfo(folder).GetFiles(formatFile, SearchOption.TopDirectoryOnly);

            foreach (var item in myArray)
            {
                // Only the file name is tested, so directory names never cause a match.
                string fName = item.Name;
                int i = 0;
                while (i<20)
                {

                    string k = "0";
                    // From 10 upward the number already has two digits, so no extra zero is added.
                    if (i>9)
                        k = "";
                  
                        // Builds the numbered-copy suffix from the mask's extension: i=3 with
                        // "*.rvt" gives ".0003.rvt", i=12 gives ".0012.rvt", so names holding .0000
                        // to .0019 before the extension are deleted.
                        if (fName.Contains("." + "00" + k + Convert.ToString(i) + formatFile.Replace("*", "")))
                    {
                        //-------------------удаляем--------
                        File.Delete(item.FullName);

                    }
                    i++;
                }
            }
         
            
        }
    }
}
