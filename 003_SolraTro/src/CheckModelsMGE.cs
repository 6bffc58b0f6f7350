/*
 * Revit external command that checks, element by element, how many IFC-mapped parameters are
 * filled and writes the result to an Excel sheet or a TXT report. Execute checks the licence,
 * records a usage statistic, then opens one of two modal forms. With no active document, the list
 * form's OK handler opens each ticked model, checks it and closes it. With an open document, the
 * second form's OK handler checks that document in its active view. Both handlers call CheckModel,
 * which finds the view, builds one CheckResultIfc per element through GetAllInfoAboutElements and
 * GetCheckResultIfc, and passes the list to a writer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using View = Autodesk.Revit.DB.View;

namespace SolraTro
{
    [TransactionAttribute(TransactionMode.ReadOnly)]
    public class CheckModelsMGE : IExternalCommand
    {
        private UIDocument uidoc = null;
        /// <summary>
        /// Stays null when no document is active, and that null is what sends Execute to the batch
        /// form.
        /// </summary>
        private Document doc = null;
        /// <summary>
        /// Read later by GetAllInfoAboutElements to load the class-to-category mapping table.
        /// </summary>
        public UIApplication uiapp = null;
        private Autodesk.Revit.ApplicationServices.Application app = null;

        /// <summary>
        /// Kept as fields because the click handlers read these forms' controls while ShowDialog is
        /// still running.
        /// </summary>
        private FrmCheckModelsMGE f1;
        private FrmCheckOpenModelIFC f2;

        /// <summary>
        /// GetAllInfoAboutElements assigns this for every model it checks, and CheckModel reads it
        /// straight afterwards, so it always holds the mapping of the model just checked.
        /// </summary>
        private List<SetIFCParameters> ListSetIFCParameters; //список parameterMapping

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            app = uiapp.Application;
            // With no open project, uidoc or its Document is unavailable; the exception is
            // swallowed so doc stays null.
            try
            {
                doc = uidoc.Document;
            }
            catch { }
            // Attached before any model is opened and detached on both return paths, so it only
            // answers dialogs raised during this command.
            uiapp.DialogBoxShowing += MyDialogBoxShowingEventHandler;

            string plName = "DorriTia_Bim";
            int res = Torrefen.LicWorker.IsLicValid(plName);
            // Only the codes 1, -1, 2 and 3 are accepted; any other code shows the activation form
            // and ends the command with Failed.
            if (Math.Abs(res) != 1 && res != 2 && res != 3) // не валидна
            {
                Torrefen.FActivateN fa = new Torrefen.FActivateN(plName);
                fa.ShowDialog();
                fa.Dispose();
                uiapp.DialogBoxShowing -= MyDialogBoxShowingEventHandler;
                return Result.Failed;
            }
            // Records one run of the command under today's date.
            ElriBex.StatPlugin sp = new ElriBex.StatPlugin();
                sp.dat = DateTime.Now.Date;
                sp.cnt = 1;
                sp.pluginname = "5.BIM: Выгрузка в Navisworks";
                ElriBex.DBStat.SaveStatPlugin(sp);

            if (doc == null)
            {
                f1 = new FrmCheckModelsMGE();
                // The whole check runs inside this handler while the modal form is still open.
                f1.btnOk.Click += Ok_Click;

                f1.ShowDialog();
            }
            else
            {
                f2 = new FrmCheckOpenModelIFC();
                f2.btnOk.Click += CheckOpenModel;
                f2.ShowDialog();
            }

            uiapp.DialogBoxShowing -= MyDialogBoxShowingEventHandler;

            return Result.Succeeded;
        }

        /// <summary>
        /// проверка моделей из списка
        /// </summary>
        private void Ok_Click(object sender, EventArgs e)
        {
            // Names of the ticked entries in the model list.
            List<string> ListSelectedModels =
                            f1.chlbxModels.CheckedItems.Cast<string>().ToList();

            // Keeps only ticked models whose existModel flag is set, so a ticked but missing model
            // is skipped silently.
            List<InfoAboutModelsForCheck> ListModels = f1.ListInfoModels
                                               .Where(x => x.existModel && ListSelectedModels.Contains(x.nameModel))
                                               .Select(x => x).ToList();

            // Returns before any model is opened or any report is started.
            if (ListSelectedModels.Count == 0)
            {
                MessageBox.Show(TR.GT("Не было выбрано ни одной модели из списка!"));
                return;
            }

            // One workbook is shared by the whole loop: CheckModel creates it for the first model
            // and adds one sheet per model after that.
            object workbook = null;
            // Only the TXT report needs an existing folder; the Excel report does not use the
            // path.
            if (!f1.rbtExcel.Checked)
            {
                if (string.IsNullOrEmpty(f1.tbxPathForTxt.Text) || !System.IO.Directory.Exists(f1.tbxPathForTxt.Text))
                {
                    MessageBox.Show(TR.GT("Не была выбрана папка для выгрузки TXT!"));
                    return;
                }
            }

            // Comma-separated names with empty entries dropped; "A,,B" gives A and B, but spaces
            // are not trimmed, so "A, B" gives "A" and " B".
            List<string> ListNameElementsImportIfcForSync = f1.tbx3.Text.Split(',')
                                                    .ToList()
                                                    .Where(x => !string.IsNullOrEmpty(x))
                                                    .ToList();

            foreach (var model in ListModels)
            {
                OpenOptions option = new OpenOptions();
                ModelPath modelPath = model.modelPath;
                string centralPath = modelPath.CentralServerPath;
                bool synced = false;
                // Fills option and synced by reference before the model is opened, using the name
                // list and the checkbox state.
                HelpWorkWithModels.CloseWorksets(model.modelPathText, model.nameModel, modelPath, ref synced, ListNameElementsImportIfcForSync, ref option, f1.cbx1.Checked);

                Document newDoc = app.OpenDocumentFile(modelPath, option);

                CheckModel(ref workbook, newDoc, model, f1.rbtExcel.Checked, f1.tbxPathForTxt.Text);

                // Closed without saving, so nothing changed while opening or checking the model is
                // written back.
                newDoc.Close(false);
            }
        }

        /// <summary>
        /// Проверка открытой модели
        /// </summary>
        private void CheckOpenModel(object sender, EventArgs e)
        {
            // A new workbook on every click, so each Excel check of the open model starts a new
            // Excel document.
            object workbook = null;

            string nameView = doc.ActiveView.Name;

            // The view name is the active view's name, so CheckModel looks up the active view by
            // name; the mapping file path comes from the form.
            InfoAboutModelsForCheck model = new InfoAboutModelsForCheck(doc.Title + ".rvt", "", null, nameView, f2.tbxPathFileMapping.Text, true);

            // TXT reports for the open model go to the user's Documents folder, and openNotePad is
            // passed as true.
            string mydocpath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            CheckModel(ref workbook, doc, model, f2.rbtExcel.Checked, mydocpath, true);
        }

        /// <summary>
        /// workbook is passed by ref so a workbook created here goes back to the caller's loop and
        /// is reused for the next model.
        /// </summary>
        private void CheckModel(ref dynamic workbook, Document newDoc, InfoAboutModelsForCheck model, bool reportToExcel, string pathTxtReport, bool openNotePad = false)
        {
            // Takes the first non-type view whose name matches; if several views share the name,
            // the collector's first one is used.
            View viewModel =
                new FilteredElementCollector(newDoc)
                    .OfClass(typeof(View))
                    .WhereElementIsNotElementType()
                    .ToElements()
                    .Where(x => x.Name == model.nameView)
                    .Select(x => (View)x)
                    .FirstOrDefault();
            // No report is written for this model; in the batch loop the next model is still
            // processed.
            if (viewModel == null)
            {
                MessageBox.Show("В модели " + newDoc.Title + " не был найден вид " + model.nameView + "!");
                return;
            }

            int error = 0;

            var listCheck = GetAllInfoAboutElements(newDoc, viewModel, ref error, model);
            // error is set to 1 when loading the mapping table or the parameter mapping fails, and
            // nothing is written.
            if (error == 1) return;
            if (reportToExcel)
            {
                //если excel файл не был создан, то создать
                if (workbook == null)
                {
                    workbook = HelpWorkWxcel.createDoc();
                    if (workbook == null)
                    {
                        MessageBox.Show(TR.GT("Не удалось создать документ Excel!"));
                        return;
                    }
                }

                //в Excel создать лист с именем
                workbook.Sheets.Add();
                // Sheets.Add makes the new sheet active, so ActiveSheet is the sheet just added.
                dynamic worksheet = workbook.ActiveSheet;

                // Excel rejects duplicate names, names over 31 characters and certain characters;
                // the sheet then keeps its default name.
                try
                {
                    worksheet.Name = TR.GT(model.nameModel);
                }
                catch
                {
                }

                if (workbook != null)
                    ExcelHelpIfc.WriteInfoAboutCheck(listCheck, worksheet, model, ListSetIFCParameters);
            }
            else
            {
                // Writes to the folder given by the caller: the chosen folder in batch mode,
                // Documents for the open model.
                TxtHelpIfc.WriteInfoAboutCheck(listCheck, pathTxtReport, model, openNotePad);
            }
        }

        /// <summary>
        /// Answers any task dialog that has a non-empty message by trying several result codes in
        /// turn until one is accepted.
        /// </summary>
        public void MyDialogBoxShowingEventHandler(object sender, DialogBoxShowingEventArgs args)
        {
            //Reloading some linked revit models due to some missing schema error is encountered page with choices 
            if (args is TaskDialogShowingEventArgs t && !string.IsNullOrEmpty(t.Message))
            {
                try
                {
                    args.OverrideResult(1); //Reload Latest
                }
                catch
                {
                    try
                    {
                        args.OverrideResult(2); //Detach
                    }
                    catch
                    {
                        try
                        {
                            // Further codes are tried only if the earlier ones throw; if every one
                            // throws, the dialog is shown to the user as usual.
                            args.OverrideResult(0);
                        }
                        catch
                        {
                            try
                            {
                                args.OverrideResult(32);
                            }
                            catch
                            {
                                try
                                {
                                    args.OverrideResult(8);
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }

            }
        }

        private async void UiAppOnDialogBoxShowing(object sender, DialogBoxShowingEventArgs args)
        {
            // The TaskDialogShowingEventArgs case has to come first because it derives from
            // DialogBoxShowingEventArgs, which would otherwise match every dialog.
            switch (args)
            {
                //when file has element that has missing schema, it will ask for reload latest or Detach. this event will automatically consider it reload latest
                case TaskDialogShowingEventArgs taskArgs:
                    if (taskArgs.DialogId == "TaskDialog_Unresolved_References")
                    {
                        taskArgs.OverrideResult(1002); // 1002 - reload , 1001 - detach
                    }

                    break;
                case DialogBoxShowingEventArgs boxArgs:
                    // For this dialog id, ClickOk is awaited with the Revit version number instead
                    // of overriding the result.
                    if (args.DialogId == "Dialog_Revit_DocWarnDialog")
                    {
                        //document has been modified , do you want to save the changes ?----- this events automatically saves the document without showing the dialog box " do you want to save the changes ?"
                        await Win32Api.ClickOk(app.VersionNumber);
                    }

                    break;


            }
        }
        /// <summary>
        /// Returns null when either mapping fails to load (error set to 1); otherwise returns model
        /// elements visible in the view plus levels, project information and spaces when the
        /// mapping names those IFC classes.
        /// </summary>
        private List<CheckResultIfc> GetAllInfoAboutElements(Document newDoc, View viewModel, ref int error, InfoAboutModelsForCheck infoAboutModelsForCheck)
        {
            // Category ids are compared as strings with Category.Id.ToString(), so the entries
            // must match that text exactly.
            List<string> ListNotWorkCat = new List<string>();
            ListNotWorkCat.Add("-2000946");
            ListNotWorkCat.Add("-2000947");
            ListNotWorkCat.Add("-2000948");
            ListNotWorkCat.Add("-2000123");

            // A collector given a view id returns only elements visible in that view.
            var listElements = new FilteredElementCollector(newDoc, viewModel.Id)
                .WhereElementIsNotElementType()
                .ToElements()
                .ToList();

            // Keeps elements of model categories that have a type element, allow bound parameters
            // and are not MEP systems.
            var listFilterElements =
                    listElements.Where(x => x.Category != null
                                         && x.Category.CategoryType == CategoryType.Model
                                         && x.Category != null && x.Category.Name != null
                                         && x.GetTypeId() != null
                                         && !ListNotWorkCat.Contains(x.Category.Id.ToString())
                                         && x.Document.GetElement(x.GetTypeId()) != null
                                         && x.Category.AllowsBoundParameters
                                         && !(x is MEPSystem)
                        )
                        .Select(x => x)
                        .ToList();


            // Both mappings load before the progress form is shown, so an early return leaves no
            // window open.
            List<MappingIfcClassesAndCat> ListMappingIfcClassesAndCat = HelpMappingTable.GetMappingIfcClassesAndCat(uiapp, ref error);
            if (error == 1) return null;

            // Stored in the field so CheckModel can pass it to the Excel writer after this method
            // returns.
            ListSetIFCParameters = HelpIFCMapping.GetListSetIFCParameters(infoAboutModelsForCheck.nameFileMapping, ref error);
            if (error == 1) return null;

            //Проверка заполнения параметров
            List<CheckResultIfc> ListCheck = new List<CheckResultIfc>();
           

            int countRow = 0;
            // The bar's maximum is the count of filtered elements; only this first loop moves it,
            // not the level, project or space sections.
            ProgressBarForm formpr = new ProgressBarForm(0, listFilterElements.Count, "");
            formpr.Show();
            List<Parameter> ListParam = new List<Parameter>();

            int countF = 0;
            foreach (var element in listFilterElements)
            {
                // Instance parameters first, then type parameters; the list is later cut down to
                // names listed in AllParam.
                ListParam = element.Parameters.Cast<Parameter>().ToList();

                Element elType = element.Document.GetElement(element.GetTypeId());
                if (elType != null)
                    ListParam.AddRange(elType.Parameters.Cast<Parameter>().ToList().ToArray());

                string ifcClassName = HelpMappingTable.GetIfcClass(element, ListMappingIfcClassesAndCat, newDoc, ListParam);
                string ifcType = HelpMappingTable.GetIfcType(element, doc, ListParam);

                // Upper-cased so the "IFCDUCTSEGMENT" comparison in GetCheckResultIfc matches
                // whatever case the mapping table uses.
                ifcClassName = ifcClassName.ToUpper();

                List<string> AllParam = HelpIFCMapping.ListParameters(ListSetIFCParameters, ifcClassName, ifcType);

                ListParam = ListParam.Where(x => AllParam.Contains(x.Definition.Name)).Select(x=>x).ToList();

                var newCheck = GetCheckResultIfc(element, ifcClassName, AllParam, elType, ListParam);
                ListCheck.Add(newCheck);

                countRow++;
                formpr.progressBar1.Value = countRow;

                //GC
                if (countF > 1000)
                {
                    GC.Collect();
                    countF = 0;
                }
                countF++;
            }


            //SpatialElement
            if (ListSetIFCParameters.Where(x => x.nameClassIfc == "IfcBuildingStorey").Count() != 0)
            {
                // Only levels whose building-story parameter exists and equals 1.
                var Levels = new FilteredElementCollector(newDoc)
                        .OfCategory(BuiltInCategory.OST_Levels)
                        .WhereElementIsNotElementType()
                        .ToElements()
                        .ToList()
                        .Where(x => x is Level && x.get_Parameter(BuiltInParameter.LEVEL_IS_BUILDING_STORY) != null
                               && x.get_Parameter(BuiltInParameter.LEVEL_IS_BUILDING_STORY).AsInteger() == 1)
                        .Select(x => x)
                        .ToList();

                foreach (var element in Levels)
                {
                    ListParam = element.Parameters.Cast<Parameter>().ToList();

                    Element elType = element.Document.GetElement(element.GetTypeId());
                    if (elType != null)
                        ListParam.AddRange(elType.Parameters.Cast<Parameter>().ToList().ToArray());

                    string ifcClassName = "IfcBuildingStorey";

                    ifcClassName = ifcClassName.ToUpper();

                    // Levels are looked up with an empty IFC type.
                    List<string> AllParam = HelpIFCMapping.ListParameters(ListSetIFCParameters, ifcClassName, "");

                    ListParam = ListParam.Where(x => AllParam.Contains(x.Definition.Name)).Select(x=>x).ToList();

                    var newCheck = GetCheckResultIfc(element, ifcClassName, AllParam, elType, ListParam);
                    ListCheck.Add(newCheck);
                }
            }

            if (ListSetIFCParameters.Where(x => x.nameClassIfc == "IfcBuilding").Count() != 0)
            {
                string ifcClassName = "IfcBuilding";
                ifcClassName = ifcClassName.ToUpper();

                // Project information is a single element, so it gives exactly one result row.
                Element element = newDoc.ProjectInformation;
                ListParam = element.Parameters.Cast<Parameter>().ToList();

                Element elType = element.Document.GetElement(element.GetTypeId());
                if (elType != null)
                    ListParam.AddRange(elType.Parameters.Cast<Parameter>().ToList().ToArray());


                List<string> AllParam = HelpIFCMapping.ListParameters(ListSetIFCParameters, ifcClassName, "");

                ListParam = ListParam.Where(x => AllParam.Contains(x.Definition.Name)).Select(x=>x).ToList();

                var newCheck = GetCheckResultIfc(element, ifcClassName, AllParam, elType, ListParam);
                ListCheck.Add(newCheck);
            }

            if (ListSetIFCParameters.Where(x => x.nameClassIfc == "IfcSpace").Count() != 0)
            {
                var spaces = new FilteredElementCollector(newDoc)
                        .OfCategory(BuiltInCategory.OST_MEPSpaces)
                        .WhereElementIsNotElementType()
                        .ToElements()
                        .ToList();

                foreach (var element in spaces)
                {
                    ListParam = element.Parameters.Cast<Parameter>().ToList();

                    Element elType = element.Document.GetElement(element.GetTypeId());
                    if (elType != null)
                        ListParam.AddRange(elType.Parameters.Cast<Parameter>().ToList().ToArray());

                    string ifcClassName = "IfcSpace";
                    string ifcType = HelpMappingTable.GetIfcType(element, doc, ListParam);

                    ifcClassName = ifcClassName.ToUpper();

                    List<string> AllParam = HelpIFCMapping.ListParameters(ListSetIFCParameters, ifcClassName, ifcType);

                    ListParam = ListParam.Where(x => AllParam.Contains(x.Definition.Name)).Select(x => x).ToList();

                    var newCheck = GetCheckResultIfc(element, ifcClassName, AllParam, elType, ListParam);
                    ListCheck.Add(newCheck);
                }
            }


            // Closed only after every section has been processed.
            formpr.Close();

            return ListCheck;
        }

        /// <summary>
        /// Инфо об элементе модели
        /// </summary>
        public CheckResultIfc GetCheckResultIfc(Element el,
                                           string ifcClassName,
                                           List<string> AllParam,
                                           Element elType,
                                           List<Parameter> ListParIns)
        {
            CheckResultIfc check = new CheckResultIfc();

            check.id = el.Id.ToString();
            check.ifcClassName = ifcClassName;
            check.AllParam = AllParam;
            check.NotFilledParameters = new List<string>();
            // Starts at 100 and is lowered only when some parameter is unfilled or the class or
            // parameter list is empty.
            check.percentFooled = 100;

            foreach (string nameParameter in AllParam)
            {
                // For duct segments, parameters with these names are never tested but still count
                // in AllParam, so they raise the percentage as if they were filled.
                if (ifcClassName.ToUpper() == "IFCDUCTSEGMENT")
                {
                    List<string> notCheckParams = new List<string>() { TR.GT("Высота"),
                        TR.GT("Диаметр"), TR.GT("Ширина")
                    };

                    if (notCheckParams.Contains(nameParameter))
                        continue;
                }

                if (!HelpCheck.CheckFillParameter(el, elType, nameParameter, ListParIns))
                    check.NotFilledParameters.Add(nameParameter);

            }

            if (check.NotFilledParameters.Count != 0 && check.AllParam.Count !=0)
            {
                // With 8 parameters and 3 unfilled: 1 - 3/8 = 0.625, times 100 is 62.5, and
                // Math.Round's default round-half-to-even gives 62.
                double percentF = 1.0 - (double)check.NotFilledParameters.Count / (double)check.AllParam.Count;

                double roundValue = Math.Round(percentF * 100);

                check.percentFooled = roundValue;
            }

            // An empty class name forces 0 whatever the parameters show.
            if (string.IsNullOrEmpty(ifcClassName))
                check.percentFooled = 0;

            // With no mapped parameters the result is 0, not 100, because the loop above found
            // nothing unfilled.
            if (AllParam.Count == 0)
                check.percentFooled = 0;

            return check;
        }
    }
}
