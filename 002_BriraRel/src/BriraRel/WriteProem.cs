/*
 * Copies a parameter value from each door's or window's host element into a named parameter of
 * that door or window, as a manual-transaction Revit command. Execute checks a licence result and
 * records a usage entry. It then stores the document and form in fields and shows the form
 * modally. Pressing OK runs Ok_Click, which checks both parameter names, opens one transaction and
 * passes the doors and/or windows to SetParameterToElement. Execute must run first, because the
 * handler and the copy loop read the fields it sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BriraRel
{
    [Transaction(TransactionMode.Manual)]
    public class WriteProem : IExternalCommand
    {
        /// <summary>
        /// Set in Execute and later read by Ok_Click and SetParameterToElement, which have no other
        /// access to the document or form.
        /// </summary>
        UIDocument uidoc;
        Document doc;
        FrmWriteToProem f1;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            //Получим текущие документ и приложение
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;

            //Здесь начинается код плагина

            {
                //Плагин запущен
                var pluginName = "BriraRel";
                // Results of 1, -1, 2 and 3 let the command continue; any other value, such as 0
                // or -2, shows the activation dialog and returns Failed before the form opens.
                var licResult = Torrefen.LicWorker.IsLicValid(pluginName);
                if (Math.Abs(licResult) != 1 && licResult != 2 &&
                    licResult != 3)
                {
                    var f = new Torrefen.FActivateN(pluginName);
                    f.ShowDialog();
                    f.Dispose();
                    return Result.Failed;
                }
                // Records one use per run, using today's date with the time part dropped.
                var stat = new ElriBex.StatPlugin();
                stat.dat = DateTime.Now.Date;
                stat.cnt = 1;
                stat.pluginname = "2.Архитектура: Запись в проемы параметр из стены";
                ElriBex.DBStat.SaveStatPlugin(stat);
            }


            f1 = new FrmWriteToProem(doc);
            // The handler is attached before ShowDialog so it runs while the modal form is open;
            // once the form closes, Execute returns Succeeded whether or not OK was pressed.
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();

            return Result.Succeeded;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            string paramWall = "";
            // The combo box text is used as the parameter name, and an empty choice stops here
            // before any transaction starts.
            if (string.IsNullOrEmpty(f1.cbxWallParameter.Text))
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Не был выбран параметр стены с которого необходимо считать значение!"));
                return;
            }
            else
            {
                paramWall = f1.cbxWallParameter.Text;

            }

             string paramProem = "";
            if (string.IsNullOrEmpty(f1.cbxProemParameters.Text))
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Не был выбран параметр проема в который необходимо записать значение!"));
                return;
            }
            else
            {
                paramProem = f1.cbxProemParameters.Text;

            }
            // One transaction covers both categories, so all written values are committed
            // together.
            using (Transaction t = new Transaction(doc))
            {
                t.Start("BriraRel"+TR.GT(" Запись параметра в проемы"));
                if (f1.chbxDoor.Checked)
                {
                    List<Element> doors = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Doors)
                        .WhereElementIsNotElementType()
                        .ToElements().ToList();
                    SetParameterToElement(doors, paramWall, paramProem);
                }
                if(f1.chbxWindow.Checked)
                {
                    List<Element> winds = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Windows)
                        .WhereElementIsNotElementType()
                        .ToElements().ToList();
                    SetParameterToElement(winds, paramWall, paramProem);

                }
                // The commit also happens when neither box is checked, and then it changes
                // nothing. Values written before SetParameterToElement stopped early are kept too.
                System.Windows.Forms.MessageBox.Show(TR.GT("Параметры проемов были заполнены!"));
                t.Commit();
            }
        }
        private void SetParameterToElement(IList<Element> ListProem,string paramWall,string paramProem)
        {
            foreach (var inst in ListProem)
            {
                // Elements that are not family instances, or that have no host, are passed over
                // silently.
                if (inst is FamilyInstance)
                {
                    FamilyInstance fi = inst as FamilyInstance;
                    var host = fi.Host;
                    if (host != null)
                    {
                        // The error appears only when neither the host instance nor its type has
                        // the wall parameter.
                        if (host.GetParameters(paramWall).Count == 0&& doc.GetElement(host.GetTypeId()).GetParameters(paramWall).Count == 0)
                        {
                            System.Windows.Forms.MessageBox.Show(TR.GT("У элемента ") + fi.Id + TR.GT(" не был найден параметр ") + paramWall + "!");
                            // This return ends the whole loop for the category, so later elements
                            // keep their old values.
                            return;
                        }
                        if(inst.GetParameters(paramProem).Count==0)
                        {
                            System.Windows.Forms.MessageBox.Show(TR.GT("У элемента ") + inst.Id + TR.GT(" не был найден параметр ") + paramProem + "!");
                            return;
                        }
                        Parameter parWall = null;
                        // The host's instance parameter is preferred over its type parameter. When
                        // several parameters share the name, the first one is used.
                        if (host.GetParameters(paramWall).Count != 0)
                            parWall = host.GetParameters(paramWall).First();
                        else
                            parWall = doc.GetElement(host.GetTypeId()).GetParameters(paramWall).First();
                        Parameter parProem = inst.GetParameters(paramProem).First();

                        // Storage types must match. For example, a Double wall value with a String
                        // opening parameter stops the loop.
                        if(parWall.StorageType!=parProem.StorageType)
                        {
                            System.Windows.Forms.MessageBox.Show(TR.GT("У параметра ") + paramWall + TR.GT(" и параметра ") + paramProem + TR.GT(" разные типы данных!"));
                            return;
                        }
                        // Only String, Double and Integer values are copied; a matching ElementId
                        // pair is passed over without change.
                        if (parWall.StorageType == StorageType.String)
                            parProem.Set(parWall.AsString());
                        if (parWall.StorageType == StorageType.Double)
                            parProem.Set(parWall.AsDouble());
                        if (parWall.StorageType == StorageType.Integer)
                            parProem.Set(parWall.AsInteger());
                    }
                }
            }
        }
    }
}
