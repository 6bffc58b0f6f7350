/*
 * Copies parameter values from one picked Revit element onto other picked elements. Execute checks
 * the license, logs a usage record, asks the user to pick a source and then several targets,
 * gathers the source's parameter names and opens FrmCopyProperties with them. The command stays
 * blocked in ShowDialog, and when the user presses the OK button, Ok_Click reads the checked names
 * and writes the matching values inside a single transaction. Execute stores the document, form,
 * source and target elements in fields so that Ok_Click can read them.
 */
using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using ElriBex;
using Torrefen;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GARDELIX;

namespace LannoVo
{
    [Autodesk.Revit.Attributes.Transaction(TransactionMode.Manual)]
    public class CopyProperties : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            uidoc = uiApp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiApp.Application;

            doc = uidoc.Document;

            string plagname = "LannoVo";

            // Return codes 1, -1, 2 and 3 let the command run; any other value, for example 0,
            // opens the activation dialog and ends the command as Failed.
            int checkLicesion = Torrefen.LicWorker.IsLicValid(plagname);
            if (Math.Abs(checkLicesion) != 1 && checkLicesion != 2 && checkLicesion != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN(plagname);
                f.ShowDialog();
                f.Dispose();
                return Result.Failed;
            }

            // Records one use of this command, dated to today with the time of day dropped.
            StatPlugin sp = new StatPlugin();
            sp.dat = DateTime.Now.Date;
            sp.cnt = 1;
            sp.pluginname = "1.Общие: Копия свойств";
            DBStat.SaveStatPlugin(sp);

            element1 = null;
            IList<Reference> references = new List<Reference>();
            
            try
            {
                // Cancelling the pick with Esc throws, so the catch turns a cancel into a message
                // and a Succeeded result rather than a failed command.
                element1 = doc.GetElement(uidoc.Selection.PickObject(ObjectType.Element, TR.GT("Выберите исходный элемент")));
            }
            catch
            {
                MessageBox.Show(TR.GT("Не выбран исходный элемент"), TR.GT("Сообщение"));
                return Result.Succeeded;
            }
            ElementSelectionFilter selFilter = new ElementSelectionFilter(doc, element1.Category.Name);
            try
            {
            references = uidoc.Selection.PickObjects(ObjectType.Element, selFilter, TR.GT("Выберите элементы для копии свойств"));
            }
            catch
            {
                MessageBox.Show(TR.GT("Не выбраны последующие элементы"), TR.GT("Сообщение"));
                return Result.Succeeded;
            }

            ParametersList = new List<ParameterInfo>();
            ListSecontElems = new List<Element>();
            // Every parameter of the source is listed, read-only or not, as a name plus storage
            // type; the dialog later receives only the names.
            foreach (Autodesk.Revit.DB.Parameter p in element1.Parameters)
            {
                ParametersList.Add(new ParameterInfo(p.Definition.Name, p.StorageType));
            }

            foreach (Reference r in references)
            {
                // Targets are kept in picking order, and Ok_Click walks this list to write the
                // values.
                var secondElem = doc.GetElement(r);
                ListSecontElems.Add(secondElem);
            
                var List1 = new List<ParameterInfo>();
                foreach (Autodesk.Revit.DB.Parameter p in secondElem.Parameters)
                {
                    if (!p.IsReadOnly)
                    {
                        List1.Add(new ParameterInfo(p.Definition.Name, p.StorageType));
                    }
                } 
                 ParametersList = ParametersList.Except(List1).ToList();
            }

            f1 = new FrmCopyProperties(ParametersList.Select(x => x.Name).ToList());
            f1.btnOk.Click += new EventHandler(Ok_Click);
            f1.ShowDialog();

            return Result.Succeeded;
        }

        /// <summary>
        /// Runs while Execute is still blocked in ShowDialog, so the transaction is opened inside
        /// the command's API call. Every selected value is written in one transaction, so the whole
        /// copy is a single undo step.
        /// </summary>
        private void Ok_Click(object sender, System.EventArgs e)
        {
            var ParametersClickList = f1.cbxl1.CheckedItems.Cast<string>().Select(x => x).ToList();

            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Копия свойств"));
                foreach (Element element in ListSecontElems)
                {
                    // Matching is by parameter name only; when several parameters share a name,
                    // GetParameters(...).FirstOrDefault takes the first one on each element.
                    foreach (Autodesk.Revit.DB.Parameter p in element.Parameters)
                    {
                        if (ParametersClickList.Contains(p.Definition.Name))
                        {
                            var paramFirst = element1.GetParameters(p.Definition.Name).FirstOrDefault();
                            var paramSecond = element.GetParameters(p.Definition.Name).FirstOrDefault();
                            // A failed write is swallowed, so one parameter that cannot be set
                            // does not stop the rest or roll back the transaction.
                            try
                            {                                
                                ReWriteParameter.FillParameter(paramFirst, paramSecond, 1);
                            }
                            catch { }
                        }
                    }
                }
                t.Commit();
            }
        }

        /// <summary>
        /// Name and storage type of one parameter, as gathered from the source element.
        /// </summary>
        public class ParameterInfo
        {
            public string Name { get; set; }
            public Autodesk.Revit.DB.StorageType StorageType { get; set; }

            public ParameterInfo(string name, Autodesk.Revit.DB.StorageType storageType)
            {
                Name = name;
                StorageType = storageType;
            }
        }

        public class ElementSelectionFilter : ISelectionFilter
        {
            Autodesk.Revit.DB.Document doc = null;
            string f = "";

            public ElementSelectionFilter(Autodesk.Revit.DB.Document document, string cat)
            {
                doc = document;
                f = cat;
            }

            public bool AllowElement(Element element)
            {
                if (f == element.Category.Name)
                {
                    try
                    {
                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else
                    return true;
            }

            public bool AllowReference(Reference refer, XYZ point)
            {
                return true;
            }
        }

        /// <summary>
        /// The fields below are filled by Execute and read by Ok_Click, so Ok_Click relies on
        /// Execute having run first.
        /// </summary>
        private Autodesk.Revit.UI.UIDocument uidoc;
        private Autodesk.Revit.DB.Document doc;

        private FrmCopyProperties f1;

        private List<ParameterInfo> ParametersList;
        private List<Element> ListSecontElems;
        private Element element1;
    }
}
