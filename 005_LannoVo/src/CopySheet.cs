/*
 * Copies one or more selected sheets. Execute keeps only the selected elements that are ViewSheets
 * and shows a modal CopySheetFrm, and the form's OK click does the work. A single sheet takes the
 * typed name and number, while several are sorted, renamed by search-and-replace and numbered from
 * a start value. HelperCopySheet.CopySheetMain builds each copy in one transaction. It creates a
 * new sheet, copies parameters through HelpViews.SetParams, assigns a unique number, and can
 * duplicate views and copy schedules, text notes and dimensions at the source positions.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using ElriBex;
using Torrefen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LannoVo
{
    [Transaction(TransactionMode.Manual)]
    public class CopySheet : IExternalCommand
    {
        Document doc;
        UIDocument uidoc;
        CopySheetFrm f1;

        /// <summary>
        /// Filled by Execute and read by Ok_Click, which runs while the dialog is still open.
        /// </summary>
        List<ViewSheet> ListSheetsWork;

        public Autodesk.Revit.UI.Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            UIApplication UIapp = commandData.Application;
            uidoc = UIapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = UIapp.Application;
            doc = uidoc.Document;


            string FuncName = "LannoVo";
            int res = LicWorker.IsLicValid(FuncName);
            if (Math.Abs(res) != 1 && res != 2 && res != 3)
            {
                FActivateN f1 = new FActivateN(FuncName);
                f1.ShowDialog();
                f1.Dispose();
                return Autodesk.Revit.UI.Result.Failed;
            }


            StatPlugin sp = new StatPlugin();
            sp.dat = DateTime.Now.Date;
            sp.cnt = 1;
            sp.pluginname = "1.Общие: Копия листа";
            DBStat.SaveStatPlugin(sp);



            Selection choice = uidoc.Selection;
            var coll = choice.GetElementIds();

            ListSheetsWork = new List<ViewSheet>();
            foreach (var item in coll)
            {
                // Selected elements that are not sheets, such as views or model elements, are
                // dropped without notice.
                if (doc.GetElement(item) != null && doc.GetElement(item) is ViewSheet)
                    ListSheetsWork.Add(doc.GetElement(item) as ViewSheet);
            }
            if (ListSheetsWork.Count == 0)
            {
                MessageBox.Show(TR.GT("Выберите листы"), TR.GT("Сообщение"));
                // An empty sheet selection still returns Succeeded after the message.
                return Result.Succeeded;
            }


            f1 = new CopySheetFrm(ListSheetsWork);

            // The copies are made in this click handler, not after ShowDialog returns, so the form
            // fields are read while the form is open.
            f1.btnOk.Click += new EventHandler(Ok_Click);

            f1.ShowDialog();

            return Result.Succeeded;
        }

        void Ok_Click(object sender, EventArgs e)
        {
            if (ListSheetsWork.Count == 1)
            {
                // A single sheet uses the typed name and number as given. An empty name keeps the
                // copied source name, and GetNewNameSheet still makes the number unique.
                HelperCopySheet.CopySheetMain(ListSheetsWork[0],
                    f1.tbxName.Text, f1.tbxNumber.Text, f1.cbxCopyViews.Checked, f1.cbxDependeentViews.Checked, f1.cbxCopySchedules.Checked, f1.cbxCopyText.Checked,f1.cbxcopyDimens.Checked);
            }
            else
            {
                // Sorting fixes the order in which consecutive numbers are handed out.
                ListSheetsWork.Sort(new ViewSheetComparer());


                string search1 = f1.tbxSearch.Text;
                string replace = f1.tbxReplace.Text;
                string pref = f1.tbxFirstNumber.Text;

                int numStart = 0;
                bool istext = false;
                // Any non-empty start value switches to numbering, even one that doesn't parse.
                // For example, '5' over three sheets gives 5, 6 and 7, while 'A1' leaves numStart
                // at 0 and gives 0, 1 and 2.
                if (!string.IsNullOrEmpty(pref))
                {

                    int.TryParse(pref, out numStart);
                    istext = true;
                }

                foreach (var item in ListSheetsWork)
                {
                    string newName = item.get_Parameter(BuiltInParameter.SHEET_NAME).AsString();
                    // Replacement runs on the source sheet's name, and with an empty search text
                    // the name is copied unchanged.
                    if (!string.IsNullOrEmpty(search1))
                        newName = newName.Replace(search1, replace);

                    string newNumber = numStart.ToString();
                    // Without a start value, each copy asks for its source sheet's number, which
                    // GetNewNameSheet then extends with '.1' for as long as it clashes.
                    if (!istext)
                        newNumber = item.SheetNumber;

                    HelperCopySheet.CopySheetMain(item,
                           newName, newNumber, f1.cbxCopyViews.Checked, f1.cbxDependeentViews.Checked,f1.cbxCopySchedules.Checked,f1.cbxCopyText.Checked, f1.cbxcopyDimens.Checked);

                    numStart++;
                }
            }
        }



    }

    public class HelperCopySheet
    {
        public static void CopySheetMain(ViewSheet elem, string newNameSheet, string newNumber,
            bool copyView, bool dependentView,bool copySchedule, bool copyText, bool copyDim)
        {
            // All views are collected once, before any duplicate exists, and are used only to pick
            // unique names for the duplicated views.
            Document doc = elem.Document;

            List<Element> AllViews = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Views).
            WhereElementIsNotElementType().ToElements().ToList();



            FilteredElementCollector collector = new FilteredElementCollector(doc);
            List<Element> allViewPorts = collector.OfCategory(BuiltInCategory.OST_Viewports).ToElements().ToList();




            // The type of the first viewport found on the source sheet is noted; if the sheet
            // has none, First throws, TypeViewPort stays null and an invalid id is passed instead.
            ElementId TypeViewPort = null;
            try
            {
                TypeViewPort = doc.GetElement(allViewPorts.Where(i => i.OwnerViewId == elem.Id).Select(i => i.Id).ToList().First()).GetTypeId();
            }
            catch (Exception)
            {

            }

            // Every change below runs in this one transaction. If an exception escapes, the using
            // block disposes the transaction uncommitted and the whole copy is rolled back.
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Создание нового листа"));



                ViewSheet NewSheet = null;

                // The title block is looked up only when the source has a viewport. Otherwise, or
                // when the source has no title block, the sheet is created with an invalid type id
                // and so gets no title block.
                if (TypeViewPort != null)
                {
                    Element titleBlock = new FilteredElementCollector(doc, elem.Id).OfCategory(BuiltInCategory.OST_TitleBlocks).WhereElementIsNotElementType().FirstElement();
                    NewSheet = ViewSheet.Create(doc, titleBlock != null ? titleBlock.GetTypeId() : new ElementId(-1));
                }
                else
                    NewSheet = ViewSheet.Create(doc, new ElementId(-1));


                IList<Element> AllViewsForName = new FilteredElementCollector(doc)
                    .OfCategory(BuiltInCategory.OST_Sheets)
                    .WhereElementIsNotElementType().ToElements();

                // A temporary number, extended with '.1' until it is free, is set before SetParams
                // copies the source's parameters. SetParams never writes the sheet number, and the
                // requested number replaces the temporary one after regeneration.
                NewSheet.SheetNumber = HelpViews.GetNewNameSheet(AllViewsForName, "100000000000000", ".1", NewSheet);

                HelpViews.SetParams(elem, NewSheet);
                doc.Regenerate();

                // The list includes the new sheet itself, which still carries the temporary number
                // at this point, so it can't clash with the requested one. Only sheets whose
                // collection id equals the new sheet's current one are counted.
                NewSheet.SheetNumber = HelpViews.GetNewNameSheet(AllViewsForName, newNumber, ".1", NewSheet);
                try
                {
                    // Assigning the source's sheet collection may throw, and the exception is
                    // ignored so the copy continues.
                    NewSheet.SheetCollectionId = elem.SheetCollectionId;
                }
                catch
                {

                }

                doc.Regenerate();




                if (TypeViewPort != null)
                {
                    allViewPorts = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Viewports).ToElements().ToList();
                    var typeOldView = allViewPorts.Where(i => i.OwnerViewId == elem.Id).Select(i => i.Id).ToList().FirstOrDefault();
                    var typeNewView = allViewPorts.Where(i => i.OwnerViewId == NewSheet.Id).Select(i => i.Id).ToList().FirstOrDefault();
                    if (typeOldView != null && typeNewView != null)
                    {
                        HelpViews.SetParams(doc.GetElement(typeOldView), doc.GetElement(typeNewView));
                    }
                }


                if (copyView)
                {
                    ICollection<ElementId> viewPorts = elem.GetAllViewports();

                    foreach (var item in viewPorts)
                    {
                        try
                        {
                            Viewport viewport = doc.GetElement(item) as Viewport;
                            if (viewport == null)
                            {
                                continue;
                            }

                            Autodesk.Revit.DB.View view = doc.GetElement(viewport.ViewId) as Autodesk.Revit.DB.View;

                            // Views of these types are duplicated, since a view of these kinds can
                            // be on only one sheet. A view of any other type, such as a legend, is
                            // placed again as the same view.
                            if (view.ViewType == Autodesk.Revit.DB.ViewType.FloorPlan
                            || view.ViewType == Autodesk.Revit.DB.ViewType.Elevation
                                || view.ViewType == Autodesk.Revit.DB.ViewType.Section
                                 || view.ViewType == Autodesk.Revit.DB.ViewType.EngineeringPlan
                                || view.ViewType == Autodesk.Revit.DB.ViewType.ThreeD
                                 || view.ViewType == ViewType.DraftingView
                                )
                            {
                                ElementId idnew = null;
                                // Drafting views are always duplicated with detailing, even when
                                // dependent copies are asked for.
                                if (dependentView
                                  && !(view.ViewType == ViewType.DraftingView)
                                    )
                                    idnew = view.Duplicate(ViewDuplicateOption.AsDependent);
                                else
                                    idnew = view.Duplicate(ViewDuplicateOption.WithDetailing);

                                // The suffix is appended until no non-template view in AllViews
                                // has the name.
                                string newnameNew = HelpViews.GetNewName(AllViews, view.Name, TR.GT("_Дубляж"));

                                doc.GetElement(idnew).Name = newnameNew;

                                Autodesk.Revit.DB.View newView = doc.GetElement(idnew) as Autodesk.Revit.DB.View;
               
                                if (newView.ViewTemplateId != null)
                                    doc.GetElement(idnew).get_Parameter(BuiltInParameter.VIEW_TEMPLATE).Set(new ElementId(-1));


                                // The new viewport is centred where the source viewport was, so
                                // the layout matches.
                                XYZ point = viewport.GetBoxCenter();
                                Viewport.Create(doc, NewSheet.Id, idnew, point);
                            }
                            else
                            {
                                try
                                {
                                    XYZ point = viewport.GetBoxCenter();
                                    // If Revit refuses to place this view on the new sheet, the
                                    // empty catch skips it. The outer catch skips any viewport
                                    // whose copy fails.
                                    Viewport.Create(doc, NewSheet.Id, viewport.ViewId, point);
                                }
                                catch
                                {

                                }
                            }
                        }
                        catch
                        {

                        }
                    }
                }






                if (copySchedule)
                {
                    FilteredElementCollector currentSectionCollector = new FilteredElementCollector(doc);
                    IList<Element> allViewSchedules = currentSectionCollector.OfCategory(BuiltInCategory.OST_ScheduleGraphics)
                    .WhereElementIsNotElementType()
                    .ToElements();

                    foreach (var item in allViewSchedules)
                    {

                        // Only schedule instances owned by the source sheet are copied, each
                        // placed at the same point. Any that can't be created are skipped.
                        if (item.OwnerViewId == elem.Id)
                        {
                            ScheduleSheetInstance sh = item as ScheduleSheetInstance;
                            if (sh != null)
                            {
                                XYZ point = sh.Point;

                                try
                                {
                                    ScheduleSheetInstance.Create(doc, NewSheet.Id, sh.ScheduleId, point);
                                }
                                catch
                                {

                                }
                            }
                        }
                    }
                }


                if (copyText)
                {
                    FilteredElementCollector addin = new FilteredElementCollector(doc);
                    IList<Element> allText = addin.OfCategory(BuiltInCategory.OST_TextNotes)
                    .WhereElementIsNotElementType()
                    .ToElements();

                    List<ElementId> allIDText = new List<ElementId>();

                    foreach (var item in allText)
                    {
                        if (item.OwnerViewId == elem.Id)
                        {
                            allIDText.Add(item.Id);
                        }
                    }
                    if (allIDText.Count != 0)
                        ElementTransformUtils.CopyElements(elem, allIDText, NewSheet, null, null);
                }






                if (copyDim)
                {
                    FilteredElementCollector addin = new FilteredElementCollector(doc);
                    IList<Element> allText = addin.OfCategory(BuiltInCategory.OST_Dimensions)
                    .WhereElementIsNotElementType()
                    .ToElements();

                    List<ElementId> allIDText = new List<ElementId>();

                    foreach (var item in allText)
                    {
                        if (item.OwnerViewId == elem.Id)
                        {
                            allIDText.Add(item.Id);
                        }
                    }
                    if (allIDText.Count != 0)
                        ElementTransformUtils.CopyElements(elem, allIDText, NewSheet, null, null);
                }



                // An empty name keeps whatever sheet name SetParams copied from the source.
                if (!string.IsNullOrEmpty(newNameSheet))
                    NewSheet.get_Parameter(BuiltInParameter.SHEET_NAME).Set(newNameSheet);


               

                t.Commit();
            }
        }

       
    }
}
