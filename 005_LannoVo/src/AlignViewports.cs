/*
 * Aligns items on a sheet to a reference item the user picks. The user first picks one viewport or
 * one schedule instance, then keeps picking others of the same kind, and each is moved to match
 * the reference. Execute checks the license, saves a usage record, runs the first pick through
 * SelectionFilterByCategoryId and then branches on the picked element's type. Viewports are
 * matched by box center using a move, and schedule instances are matched by setting their
 * placement point. Each aligned element is committed in its own transaction, and pressing Escape
 * during a later pick ends the command.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LannoVo
{
    /// <summary>
    /// Manual transaction mode lets Execute open and commit its own transactions, one for each
    /// aligned element.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    public class AlignViewports : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            #region Проверка лицензии и сбор ста
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;
            string path = "LannoVo";
            // The command continues only when the returned code is 1, -1, 2 or 3; any other code
            // shows the activation dialog and cancels before anything is picked.
            int isLicOk = Torrefen.LicWorker.IsLicValid(path);
            if (Math.Abs(isLicOk) != 1 && isLicOk != 2 && isLicOk != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN(path);
                f.ShowDialog(); f.Dispose();
                return Result.Cancelled;
            }
            // One usage record, dated today with a count of 1, is saved on every run that passes
            // the license check.
            ElriBex.StatPlugin sp = new ElriBex.StatPlugin();
            sp.dat = DateTime.Now.Date; sp.cnt = 1; sp.pluginname = "1.Общие: Выравнивание видовых экранов";

            ElriBex.DBStat.SaveStatPlugin(sp); //Сбор статистики
            #endregion
            #region Основная программа
            Element el = null;
            //Выбираем, куда будет установлен видовой экран
            SelectionFilterByCategoryId selOne = new SelectionFilterByCategoryId(doc, new List<int> { (int)BuiltInCategory.OST_Viewports, (int)BuiltInCategory.OST_ScheduleGraphics });
            // Any exception from this first pick, Escape included, is caught here, reported as no
            // viewport selected, and ends the command with Succeeded.
            try
            {
                el = doc.GetElement(uidoc.Selection.PickObject(ObjectType.Element, selOne, TR.GT("Выберите вид по которому нужно выровнять")));
            }
            catch
            {
                MessageBox.Show(TR.GT("Не выбран видовой экран"), TR.GT("Сообщение"));
                return Result.Succeeded;
            }
            // An element can match only one of the two type tests, so at most one branch runs.
            if (el is Viewport)
            {
                Viewport bigViewport = el as Viewport;
                // The reference center is read once before the loop, so moves made later do not
                // change the target.
                XYZ BigpointVPort = bigViewport.GetBoxCenter();
                double BigXVPort = BigpointVPort.X;//Координаты видового экрана на виде
                double BigYVPort = BigpointVPort.Y;//
                int cnt = 0;
                using (Transaction trans = new Transaction(doc))
                {
                    // cnt grows only after a successful move, so the loop allows at most 500
                    // alignments before the command ends by itself.
                    while (cnt < 500)
                    {
                        try
                        {
                            Viewport viewport = null;
                            // The same Transaction object can be started again on each pass
                            // because the previous pass committed it, so each aligned viewport
                            // becomes its own undo step.
                            trans.Start("LannoVo" + TR.GT(" Выравнивание видовых экранов"));
                            //Выбираем видовой экран
                            SelectionFilterByCategoryId selOne2 = new SelectionFilterByCategoryId(doc, new List<int> { (int)BuiltInCategory.OST_Viewports });
                            // This filter admits only viewports, so a schedule cannot be picked in
                            // this branch.
                            viewport = doc.GetElement(uidoc.Selection.PickObject(ObjectType.Element, selOne2, TR.GT("Выберите вид, который нужно выровнять"))) as Viewport;
                            if (bigViewport == null || viewport == null)
                            {
                                MessageBox.Show(TR.GT("Не выбран видовой экран"), TR.GT("Сообщение"));
                                return Result.Succeeded;
                            }
                            #region Выравнивание
                            XYZ pointVPort = viewport.GetBoxCenter();
                            double XVPort = pointVPort.X;//Координаты видового экрана на виде
                            double YVPort = pointVPort.Y;//
                            // The offset carries the picked center onto the reference center: a
                            // reference at (1.0, 0.5) and a picked viewport at (0.6, 0.8) give a
                            // move of (0.4, -0.3, 0). Z is left at 0.
                            double MoveX = BigXVPort - XVPort;
                            double MoveY = BigYVPort - YVPort;
                            XYZ MovePoint = new XYZ(MoveX, MoveY, 0);
                            ElementTransformUtils.MoveElement(doc, viewport.Id, MovePoint);
                            cnt++;
                            #endregion
                            trans.Commit();
                        }
                        catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                        {
                            // Escape during a pick lands here with the transaction started but not
                            // committed, so that pass changes nothing; the using block disposes it
                            // and the command returns Succeeded.
                            return Result.Succeeded;
                        }
                    }
                }
            }
            if (el is ScheduleSheetInstance)
            {
                ScheduleSheetInstance bigViewport = el as ScheduleSheetInstance;
                // Schedules are aligned by placement point rather than by center, so each picked
                // schedule takes exactly the reference's Point.
                XYZ BigpointVPort = bigViewport.Point;// координаты спецификации относительно листа
                int cnt = 0;
                using (Transaction trans = new Transaction(doc))
                {
                    while (cnt < 500)
                    {
                        try
                        {
                            ScheduleSheetInstance viewport = null;
                            trans.Start("LannoVo" + TR.GT(" Выравнивание видовых экранов"));
                            //Выбираем видовой экран
                            SelectionFilterByCategoryId selOne2 = new SelectionFilterByCategoryId(doc, new List<int> { (int)BuiltInCategory.OST_ScheduleGraphics });
                            viewport = doc.GetElement(uidoc.Selection.PickObject(ObjectType.Element, selOne2, TR.GT("Выберите вид, который нужно выровнять"))) as ScheduleSheetInstance;
                            if (bigViewport == null || viewport == null)
                            {
                                MessageBox.Show(TR.GT("Не выбран видовой экран"), TR.GT("Сообщение"));
                                return Result.Succeeded;
                            }
                            #region Выравнивание
                            viewport.Point = BigpointVPort;
                            cnt++;
                            #endregion
                            trans.Commit();
                        }
                        catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                        {
                            return Result.Succeeded;
                        }
                    }
                }
            }
            #endregion
            return Result.Succeeded;
        }
    }

    /// <summary>
    /// Selection filter that accepts whole elements whose category id is in the given list; the
    /// stored document is not read by either filter method.
    /// </summary>
    public class SelectionFilterByCategoryId : ISelectionFilter
    {
        Document doc = null;//Текущий файл
        List<int> ListElemIds = null;//Список Id категорий

        public SelectionFilterByCategoryId(Document document, List<int> _ListElemIds)
        {
            doc = document;
            ListElemIds = _ListElemIds;
        }

        public bool AllowElement(Element element)
        {
            // The category id value is cast to int so it compares against the list, which is built
            // from BuiltInCategory values cast the same way.
            if (ListElemIds.Contains((int)element.Category.Id.Value)) return true;
            else return false;
        }

        public bool AllowReference(Reference reference, XYZ point)
        {
            // Returning false rejects every sub-element reference, so only whole elements can be
            // picked.
            return false;
        }
    }
}
