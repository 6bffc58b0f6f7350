/*
 * Revit external command that, in a family document, lets the user pick one of the family's lookup
 * size tables and writes it into an existing Excel workbook. Execute checks the license result and
 * logs the call, then fills the form with the table names and wires its OK button to Ok_Click,
 * which reads the form's file path and selected table. The fields doc and f1 are set in Execute
 * and read by Ok_Click, so the handler works only after Execute has run. Header text comes from a
 * temporary CSV export, and cell values come from FamilySizeTable.AsValueString.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Linq;
using TaskDialog = Autodesk.Revit.UI.TaskDialog;
using System.Windows.Forms;
using Torrefen;
using RA = Autodesk.Revit;
using CurveLoop = Autodesk.Revit.DB.CurveLoop;
using ElriBex;

namespace SolraTro
{
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class ExportLookup : Autodesk.Revit.UI.IExternalCommand
    {
        private UIDocument uidoc;
        private Document doc;
        private FrmExportLookup f1;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication app = commandData.Application;
            uidoc = app.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application rvtApp = app.Application;
            doc = uidoc.Document;
            string appname = "DorriTia_Bim";
            int isLicValid = Torrefen.LicWorker.IsLicValid(appname);
            // Results -1, 1, 2 and 3 let the command run; any other value opens the activation
            // form and ends the command with Failed.
            if (Math.Abs(isLicValid) != 1 && isLicValid != 2 && isLicValid != 3)
            {
                FActivateN f1 = new FActivateN(appname); f1.ShowDialog(); f1.Dispose(); return Result.Failed;
            }
            //регистрация вызова приложения
            ElriBex.StatPlugin stplugin = new StatPlugin();
            // The usage record is stamped with today's date without a time of day and a count of
            // 1.
            stplugin.dat = DateTime.Now.Date; stplugin.cnt = 1;
            stplugin.pluginname = "5.BIM: Выгрузка Lookup";
            ElriBex.DBStat.SaveStatPlugin(stplugin);
            if (!doc.IsFamilyDocument)
            {
                MessageBox.Show(TR.GT("Плагин не работает в документе проекта, перейдите в документ семейства"), TR.GT("Сообщение")); return Result.Succeeded;
            }
            FamilySizeTableManager ft = FamilySizeTableManager.GetFamilySizeTableManager(doc, doc.OwnerFamily.Id);
            // A null manager is treated as the family having no lookup tables loaded.
            if (ft == null) { MessageBox.Show(TR.GT("В текущем семействе не были найдены загруженные таблички lookup!")); return Result.Succeeded; }
            List<string> ot = ft.GetAllSizeTableNames().ToList();
            // Names are sorted before they reach the form's list.
            ot.Sort();
            f1 = new FrmExportLookup(ot);
            // The handler is attached before ShowDialog, so it runs while the modal form is still
            // open.
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();
            return Result.Succeeded;
        }
        private void Ok_Click(object sender, EventArgs e)
        {
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("DorriTia_Bim" + TR.GT(" Экспорт таблицы Lookup эксель"));
                string path = f1.textBox1.Text;
                // An empty path leaves before Excel is started, and the transaction is disposed
                // without Commit.
                if (path == null || path == "") { MessageBox.Show(TR.GT("Не выбран файл эксель")); return; }
                Microsoft.Office.Interop.Excel.Application app = null;
                Microsoft.Office.Interop.Excel.Workbook wb = null;
                Microsoft.Office.Interop.Excel.Worksheet wsh = null;
                try
                {
                    app = new Microsoft.Office.Interop.Excel.Application();
                    // Every optional argument is passed as Missing so Excel's defaults apply, and
                    // the file at path must already exist.
                    wb = app.Workbooks.Open(path, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                    System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    // All writes go to whichever sheet is active when the workbook opens.
                    wsh = wb.ActiveSheet;
                }
                catch { MessageBox.Show(TR.GT("Не удалось открыть документ Excel!")); return; }
                FamilySizeTableManager ft = FamilySizeTableManager.GetFamilySizeTableManager(doc, doc.OwnerFamily.Id);
                FamilySizeTable fst = ft.GetSizeTable(f1.cbx1.Text);
                // nrows holds the column count and ncolls the row count: below, j walks columns
                // and i walks rows.
                int nrows = fst.NumberOfColumns;
                int ncolls = fst.NumberOfRows;
                string onav = path;
                // The table is first exported as CSV to a temporary file to get header text,
                // since only values are read from FamilySizeTable.
                string nav = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
                ft.ExportSizeTable(f1.cbx1.Text, nav);

                // Only the first CSV line is used, split on commas, and headers[j] is read for
                // every column index j.
                string[] headers = System.IO.File.ReadAllLines(nav)[0].Split(',');
                onav = System.IO.Path.ChangeExtension(path, "xlsx");

                // Excel cells are 1-based and row 1 holds the headers, so value (i, j) lands at
                // row i+2, column j+1; a table with 3 columns and 2 rows fills A1:C1 with headers
                // and A2:C3 with values.
                for (int j = 0; j < nrows; j++)
                {
                    wsh.Cells[1, j + 1] = headers[j];
                    for (int i = 0; i < ncolls; i++)
                        wsh.Cells[i + 2, j + 1] = fst.AsValueString(i, j);
                }

                // The workbook is saved in place at the path it was opened from.
                wb.Save();
                app.Quit();

                // The temporary CSV is removed only after the save and the Excel quit.
                System.IO.File.Delete(nav);
                trans.Commit();
            }
        }
    }
}
