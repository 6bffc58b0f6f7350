/*
 * Copies a title block value onto its sheet: for each placed title block, the string from a chosen
 * parameter is written into a chosen parameter of the sheet that owns it. Execute checks the
 * license, saves a usage record, lists the writable string parameters of the first sheet and
 * passes them to ShtampSizeFrm. The OK button is wired to Ok_Click, which does all the writing in
 * one transaction while the modal form is still open, reading the user's choices from f1.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LannoVo
{
    [TransactionAttribute(TransactionMode.Manual)]
    public class StampSize : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;
        /// <summary>
        /// The form is kept as a field so Ok_Click, wired to its OK button, can read the user's
        /// choices.
        /// </summary>
        ShtampSizeFrm f1;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            #region Проверка лицензии и сбор ста
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;
            string path = "LannoVo";
            // The command continues only when the returned code is 1, -1, 2 or 3; otherwise the
            // activation dialog is shown and the command is cancelled.
            int isLicOk = Torrefen.LicWorker.IsLicValid(path);
            if (Math.Abs(isLicOk) != 1 && isLicOk != 2 && isLicOk != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN(path);
                f.ShowDialog(); f.Dispose();
                return Result.Cancelled;
            }
            ElriBex.StatPlugin sp = new ElriBex.StatPlugin();
            sp.dat = DateTime.Now.Date; sp.cnt = 1; sp.pluginname = "1.Общие: Формат листа";

            ElriBex.DBStat.SaveStatPlugin(sp); //Сбор статистики
            #endregion
            #region Основная программа
            // Only sheet instances are collected; if there are none, the command reports this and
            // ends before the form opens.
            List<Element> listAllSheets = new FilteredElementCollector(doc).OfClass(typeof(ViewSheet)).WhereElementIsNotElementType().ToElements().ToList();
            if (listAllSheets.Count == 0) { MessageBox.Show(TR.GT("В проекте нет ни одного листа!")); return Result.Succeeded; }
            Element firstElem = listAllSheets.FirstOrDefault();
            ParameterSet ps = firstElem.Parameters;
            // The target parameters offered come from the first sheet only, and only string-typed,
            // writable ones are kept, so setting a string value on them is allowed.
            var paramNamesFirstReadWrite = firstElem.Parameters.Cast<Parameter>().Where(x => x.StorageType == StorageType.String && !x.IsReadOnly).Select(x => x.Definition.Name).ToList();
            f1 = new ShtampSizeFrm(paramNamesFirstReadWrite, doc);
            f1.btnOk.Click += new System.EventHandler(Ok_Click);
            f1.ShowDialog();
            #endregion
            return Result.Succeeded;
        }

        private void Ok_Click(object sender, System.EventArgs e)
        {
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("LannoVo" + TR.GT(" Заполнение формата листа"));
                // The sheet parameter must be picked from the list, while the source name in cmb2
                // is taken as typed.
                string ParamName = f1.cmb1.SelectedItem as string;
                AllChecks.CheckEmptyStringWithMessage(ParamName, TR.GT("Не задан параметр типа основной надписи"));
                string ValueText = f1.cmb2.Text;
                AllChecks.CheckEmptyStringWithMessage(ValueText, TR.GT("Не задан параметр заполнения листа"));
                // Every title block instance in the document is processed, across all sheets.
                IList<Element> elements1 = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_TitleBlocks).WhereElementIsNotElementType().ToElements();
                foreach (Element titleBlockInstance in elements1)
                {
                    #region заполнение формата листа

                    // OwnerViewId of a placed title block gives the sheet it sits on, which is
                    // where the value is written.
                    Element view = doc.GetElement(titleBlockInstance.OwnerViewId); //получаем лист
                    Element type = doc.GetElement(titleBlockInstance.GetTypeId());
                    // The source name is looked up on both the instance and its type.
                    bool instance = AllChecks.CheckExistsParameterElement(titleBlockInstance, ValueText);
                    bool typeValue = AllChecks.CheckExistsParameterElement(type, ValueText);
                    if (instance)
                    {
                        view.LookupParameter(ParamName).Set(titleBlockInstance.GetParameters(ValueText).FirstOrDefault().AsString());
                    }
                    // The type check runs after the instance check, so when both carry the
                    // parameter, the type's value is the one left on the sheet.
                    if (typeValue)
                    {
                        view.LookupParameter(ParamName).Set(type.GetParameters(ValueText).FirstOrDefault().AsString());
                    }
                    #endregion
                }
                // All sheets are updated in a single commit, which forms one undo step.
                trans.Commit();
            }
        }
    }
}
