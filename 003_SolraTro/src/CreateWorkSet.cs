/*
 * Revit external command that checks a license, records a usage statistic and then shows a form
 * whose OK button reads names from an .xlsx or .csv file and creates a workset for each new name.
 * Execute stores the document in doc and the form in f1, which Ok_Click and GetWorksetsNames later
 * read, so Execute must run before the button can act. Ok_Click gathers the document's view
 * worksets, GetWorksetsNames reads the file path and sheet name from the form and drops names that
 * match those worksets, and CreateWorkset adds each remaining name in its own transaction.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElriBex;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SolraTro
{
    /// <summary>
    /// Manual mode lets CreateWorkset open and commit a transaction for each workset.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CreateWorkSet : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;
        FrmCreateWorkSet f1;
        List<Element> views;
       
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
         UIApplication _uiapp = commandData.Application;
            UIDocument _uidoc = _uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application _app = _uiapp.Application;
           
            Document _doc = _uidoc.Document;
            this.uidoc = _uidoc;
            this.doc = _doc;

            string appname = "DorriTia_Bim";
            // Only the results 1, -1, 2 and 3 pass; for example -1 passes because Math.Abs gives
            // 1, while 0 opens the activation dialog and the command fails.
            int valid = Torrefen.LicWorker.IsLicValid(appname);

            if (Math.Abs(valid) != 1 && valid != 2 && valid != 3)
            {
                Torrefen.FActivateN fA = new Torrefen.FActivateN(appname);
                fA.ShowDialog();
                fA.Dispose();
                return Result.Failed;
            }
            else
            {
                //Статистика
                StatPlugin sp = new StatPlugin();
                // Each run is recorded with today's date and a count of 1.
                sp.dat = DateTime.Now.Date;
                sp.cnt = 1;
                sp.pluginname = "5.BIM: Создание рабочих наборов";
                DBStat.SaveStatPlugin(sp);
                //Статистика

                f1 = new FrmCreateWorkSet();
                // The handler is attached before the modal ShowDialog call, so clicking OK creates
                // worksets while the dialog is still open.
                f1.btnOk.Click += Ok_Click;

                f1.ShowDialog();
                // Succeeded is returned whether or not OK was clicked.
                return Result.Succeeded;
            }
        }
        void Ok_Click(object sender, EventArgs e)
        {
            using(Transaction tr=new Transaction(doc))
            {
                // Only view worksets are collected, and GetWorksetsNames drops file names that
                // match one of them.
                WorksetKindFilter wk_filter = new WorksetKindFilter(WorksetKind.ViewWorkset);
                FilteredWorksetCollector fw = new FilteredWorksetCollector(doc);
                IList<Workset> worksets = fw.WherePasses(wk_filter).ToWorksets();
                List<string> workstnames = GetWorksetsNames(worksets);
                foreach(string wn in workstnames)
                {

                    // The returned workset is ignored; CreateWorkset gives null when it creates
                    // nothing.
                    CreateWorkset(doc,wn);
                }
            }
        }
        Workset CreateWorkset(Document document, string workset)
        {
            Workset workset1 = null;

            //  Current document must be workshared.
            //
            if (document.IsWorkshared == true)
            {
                //  The new workset name must be unique
                //
                String worksetName = workset;
                // If a name appears twice in the list, the first call creates it and the second is
                // skipped here because the name is no longer unique.
                if (WorksetTable.IsWorksetNameUnique(document, worksetName) == true)
                {
                    //  Creating a workset requires an transaction
                    //
                    using (Transaction t = new Transaction(document, TR.GT("Создание рабочего набора")))
                    {
                        t.Start();
                        //Создание рабочего набора
                        workset1 = Workset.Create(document, worksetName);
                        document.Regenerate();
                        t.Commit();
                    }
                }
            }
            // Null is returned when the document is not workshared or the name already exists.
            return workset1;
        }
        List<string>GetWorksetsNames(IList<Workset> WS)
        {
            List<string> worksets=new List<string>();
            // type stays 0 when the path does not exist or the extension is neither ".xlsx" nor
            // ".csv"; the comparison is case-sensitive, so ".XLSX" yields an empty list.
            int type = 0;// 1 - xlsx, 2 - csv
            if (f1.tbx1.Text!=null)
            {
                if (File.Exists(f1.tbx1.Text))
                {
                    FileInfo fileInfo = new FileInfo(f1.tbx1.Text);
                    if (fileInfo.Extension == ".xlsx") type = 1;//excel
                    if (fileInfo.Extension == ".csv") type = 2;//csv
                }
            }
           if(type==1)
            {

                // The combo box text is matched against sheet names.
                String ColumnName = f1.cbx1.Text;
                dynamic excelApp = null;
                dynamic excelWorkbooks = null;
                
                try
                {
                    // Excel is started through late-bound COM; if it is missing or the file fails
                    // to open, a message is shown and an empty list is returned.
                    Type excelType = Type.GetTypeFromProgID("Excel.Application");
                    if(excelType==null) throw new Exception("Excel не установлен.");
                    excelApp = Activator.CreateInstance(excelType);
                    excelWorkbooks = excelApp.Workbooks.Open(f1.tbx1.Text);
                }
                catch
                {
                    MessageBox.Show(TR.GT("Не удалось открыть документ Excel!"));
                    excelApp?.Quit();
                    return new List<string>();
                }
                if (excelWorkbooks == null)
                {
                    MessageBox.Show(TR.GT("Не удалось открыть документ Excel!"));
                    excelApp?.Quit();
                    return new List<string>();
                }
                
                dynamic SPlists = excelWorkbooks.Sheets;
                int i = 1;    
                
                // COM sheet collections are 1-based, so i runs from 1 to Count.
                while (i < SPlists.Count + 1)
                {
                    if (SPlists[i].Name == ColumnName)// Поиск листа с выбранным именем
                    {
                        string value = "0";
                        int rowId = 1;
                        // Column A is read from row 1 down to the first empty cell; for example A1
                        // "Walls", A2 matching an existing view workset and A3 empty gives
                        // ["Walls"].
                        while (rowId < SPlists[i].Rows.Count)
                        {
                            value = SPlists[i].Cells[rowId, 1].Text;
                            if (string.IsNullOrEmpty(value)) break;
                            int t = 0;
                            foreach (Workset ws in WS)
                            {
                                if (ws.Name == value) t = 1;
                            }
                            if (t == 0 && !string.IsNullOrEmpty(value)) worksets.Add(value);
                          
                            rowId++;
                        }
                    }
                       
                    i++;             
                }
                // Excel is quit once every sheet has been scanned.
                excelApp.Quit();
            }
            if(type==2)
            {
                // The file is decoded as Windows-1251 and split on CRLF or bare LF line endings.
                String[] strs = System.IO.File.ReadAllText(f1.tbx1.Text, Encoding.GetEncoding(1251)).Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                foreach (string str in strs)
                {
                    // Only the first semicolon-separated field is used, so "Level1;note" gives
                    // "Level1", and blank lines give an empty name that is skipped.
                    string[] splitStr = str.Split(';');
                    if (splitStr.Length != 0)
                    {
                       string txt = splitStr[0];
                        int t = 0;
                        foreach (Workset ws in WS)
                        {
                            if (ws.Name == txt) t = 1;
                        }
                        if (t == 0 && !string.IsNullOrEmpty(txt)) worksets.Add(txt);
                    }
                }
            }
            // The list can hold duplicates; CreateWorkset skips repeats through its uniqueness
            // check.
            return worksets;
        }
    }
}
