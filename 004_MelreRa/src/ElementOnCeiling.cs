/*
 * Moves the selected elements vertically so that their bottom or top meets the nearest floor,
 * ceiling or roof, leaving a gap the user enters. Execute checks the licence, logs one use,
 * gathers the elements from the current selection or from a rectangle pick, stores them and the
 * document in fields, and then opens a dialog modally. Ok_Click is attached to that dialog's OK
 * button. It reads the gap, the 3D view, the categories and the direction from the dialog. It then
 * casts a vertical ray from each element's bounding box and shifts the element's host offset
 * parameter by the distance to the hit, all inside one transaction.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MelreRa
{
    /// <summary>
    /// Manual mode means Revit opens no transaction for the command, so Ok_Click starts and commits
    /// its own.
    /// </summary>
    [Transaction(TransactionMode.Manual)]

    public class ElementOnCeiling : IExternalCommand
    {
        /// <summary>
        /// These fields carry state from Execute to Ok_Click, which runs later from the dialog.
        /// Execute must fill them before the dialog is shown.
        /// </summary>
        UIDocument uidoc;
        Autodesk.Revit.DB.Document doc;
        FrmElementOnCeiling f1;
        System.Collections.Generic.IList <Element> ElementsSelection;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;

            //лицензирование на имя плагина
            string pluginName = "MelreRa";
            int licenseStatus = Torrefen.LicWorker.IsLicValid(pluginName);
            // The check passes only for statuses 1, -1, 2 and 3. Any other value shows the
            // activation form and returns Failed before statistics are written or anything is
            // selected.
            if (Math.Abs(licenseStatus) != 1 && licenseStatus != 2 && licenseStatus != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN(pluginName);
                f.ShowDialog();
                f.Dispose();
                return Autodesk.Revit.UI.Result.Failed;
            }

            //запись статистики
            ElriBex.StatPlugin dat = new ElriBex.StatPlugin();
            // Each run records one use, dated with today's date and no time part.
            dat.dat = DateTime.Now.Date;
            dat.cnt = 1;
            dat.pluginname = @"4.Инженерка: Элемент на потолок";
            ElriBex.DBStat.SaveStatPlugin(dat);

            Autodesk.Revit.UI.Selection.Selection selection = uidoc.Selection;
            ICollection<ElementId> selectedIds = selection.GetElementIds();
            // An existing selection takes priority, and the user is asked to drag a rectangle only
            // when nothing is preselected.
            if (selectedIds.Count == 0)
            {
                // Cancelling the pick raises an exception. It is caught, reported, and the command
                // still returns Succeeded.
                try
                {
                    ElementsSelection = uidoc.Selection.PickElementsByRectangle(TR.GT("Выберите элементы"));
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show(TR.GT("Элементы не выбраны"));
                    return Result.Succeeded;
                }
            }
            else
            {
                List<Element> ListSelectedElements = new List<Element>();
                // Ids are resolved to elements in the order the selection returns them.
                foreach (ElementId id in selectedIds)
                {
                    Element e = doc.GetElement(id);
                    ListSelectedElements.Add(e);
                }
                ElementsSelection = ListSelectedElements;
            }
            // The rectangle pick can return an empty list, so this second check is still needed
            // after picking.
            if (ElementsSelection.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Элементы не выбраны"));
                return Result.Succeeded;
            }

            f1 = new FrmElementOnCeiling(doc);
            // The handler is attached before ShowDialog so that clicks made while the modal dialog
            // is open reach Ok_Click, which reads doc, f1 and ElementsSelection.
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();

            // Succeeded is returned once the dialog closes, whether or not any element was moved.
            return Result.Succeeded;
        }

        void Ok_Click(object sender, EventArgs e)
        {
            // An empty gap field stops the handler before any model work is done.
            if (string.IsNullOrEmpty(f1.tbxSmeschenie.Text))
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Не задано смещение!"));
                return;
            }
            double delta = 0;
            try
            {
                // Dividing by 304.8, the number of millimetres in a foot (Revit's internal length
                // unit), turns the entry into feet. For example, 100 becomes about 0.328. Text
                // that does not parse is caught and reported.
                delta = Convert.ToDouble(f1.tbxSmeschenie.Text)/304.8;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Установите корректное смещение!"));
                return;
            }
            string nameView = f1.cbx3.Text;

            // The view is matched by its exact name from the dialog, and the first non-template 3D
            // view with that name wins. Both the bounding boxes and the ray intersector use this
            // view.
            View3D activeView3D = new FilteredElementCollector(doc)
                .OfClass(typeof(View3D))
                .WhereElementIsNotElementType()
                .ToElements()
                .Where(x => x is View3D && !((View3D)x).IsTemplate && x.Name == nameView)
                .Select(x => (View3D)x)
                .FirstOrDefault();
            if (activeView3D == null)
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Выбранный 3D вид не найден в модели!"));
                return;
            }

            // Define categories to intersect with (Floors, Ceilings, Roofs)
            List<BuiltInCategory> lstCat = new List<BuiltInCategory>();
            // Each checked box adds one category to search: floors, ceilings and roofs in that
            // order.
            if (f1.chbx1.Checked)
            {
                lstCat.Add(BuiltInCategory.OST_Floors);
            }
            if (f1.chbx2.Checked)
            {
                lstCat.Add(BuiltInCategory.OST_Ceilings);
            }
            if (f1.chbx3.Checked)
            {
                lstCat.Add(BuiltInCategory.OST_Roofs);
            }
            if (lstCat.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Не выбраны категории для поиска пересечений!"));
                return;
            }
            // Create a multi-category filter
            ElementMulticategoryFilter filter = new ElementMulticategoryFilter(lstCat);
            // The intersector accepts any reference kind on elements of the chosen categories,
            // looking through the chosen 3D view.
            ReferenceIntersector intersector = new ReferenceIntersector(filter, FindReferenceTarget.All, activeView3D);
            // Floors, ceilings or roofs in linked models also count as hits.
            intersector.FindReferencesInRevitLinks = true;

               using (Transaction transaction = new Transaction(doc))
            {
                // rbtCeiling moves elements up to the surface above. rbtFloor, handled below,
                // moves them down to the surface beneath.
                if (f1.rbtCeiling.Checked)
                {
                    transaction.Start("MelreRa"+TR.GT(" Установка элементов на потолок"));
                    // rbt1 makes the bottom of the bounding box the ray origin. Otherwise the top
                    // is used.
                    if (f1.rbt1.Checked)
                    {
                        foreach (Element el in ElementsSelection)
                        {
                            // Get the bounding box
                            BoundingBoxXYZ bb = el.get_BoundingBox(activeView3D);

                            // Calculate the center point of the bounding box
                            if (bb == null) continue;
                            XYZ min = bb.Min;
                            XYZ max = bb.Max;

                            // The origin is the plan centre of the box at its lowest Z.
                            XYZ midPoint = new XYZ((min.X + max.X) / 2, (min.Y + max.Y) / 2, min.Z);

                            // Set up an upward ray from the midpoint
                            ReferenceWithContext reffeceCont = intersector.FindNearest(midPoint, XYZ.BasisZ);
                            if (reffeceCont != null)
                            {
                                if (reffeceCont.GetReference() != null)
                                {
                                    // Proximity is the distance along the ray from the origin to
                                    // the nearest hit.
                                    double dist = reffeceCont.Proximity;

                                    Parameter p = el.get_Parameter(BuiltInParameter.INSTANCE_FREE_HOST_OFFSET_PARAM);
                                    // Elements that lack the host offset parameter, or whose
                                    // parameter is read-only, are left unchanged without a
                                    // message.
                                    if (p != null)
                                    {
                                        if (!p.IsReadOnly)
                                        {
                                            double doubleE = p.AsDouble();
                                            // The element rises by the hit distance minus the gap.
                                            // For example, with an offset of 1.0 ft, a ceiling 2.5
                                            // ft above the bottom and a gap of 0.1 ft, the offset
                                            // becomes 3.4 and the bottom ends 0.1 ft below the
                                            // ceiling.
                                            p.Set(doubleE + dist - delta);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (Element el in ElementsSelection)
                        {
                            // Get the bounding box
                            BoundingBoxXYZ bb = el.get_BoundingBox(activeView3D);

                            // Calculate the center point of the bounding box
                            if (bb == null) continue;
                            XYZ min = bb.Min;
                            XYZ max = bb.Max;

                            // The origin is the plan centre of the box at its highest Z, so the
                            // top of the element is what meets the surface.
                            XYZ midPoint = new XYZ((min.X + max.X) / 2, (min.Y + max.Y) / 2, max.Z);

                            // Set up an upward ray from the midpoint
                            ReferenceWithContext reffeceCont = intersector.FindNearest(midPoint, XYZ.BasisZ);
                            if (reffeceCont != null)
                            {
                                if (reffeceCont.GetReference() != null)
                                {
                                    double dist = reffeceCont.Proximity;
                                    Parameter p = el.get_Parameter(BuiltInParameter.INSTANCE_FREE_HOST_OFFSET_PARAM);
                                    if (p != null)
                                    {
                                        if (!p.IsReadOnly)
                                        {
                                            double doubleE = p.AsDouble();
                                            // Same arithmetic as the bottom case, measured from
                                            // the top, so the top ends the gap below the surface
                                            // hit above.
                                            p.Set(doubleE + dist - delta);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A single commit applies the changes to all elements together.
                    transaction.Commit();
                }
                if (f1.rbtFloor.Checked)
                {
                    // This branch mirrors the ceiling branch with the ray pointing down and the
                    // signs reversed.
                    transaction.Start("MelreRa" + TR.GT(" Установка элементов на пол"));
                    if (f1.rbt1.Checked)
                    {
                        foreach (Element el in ElementsSelection)
                        {
                            // Get the bounding box
                            BoundingBoxXYZ bb = el.get_BoundingBox(activeView3D);

                            // Calculate the center point of the bounding box
                            if (bb == null) continue;
                            XYZ min = bb.Min;
                            XYZ max = bb.Max;

                            // The origin is the plan centre of the box at its lowest Z.
                            XYZ midPoint = new XYZ((min.X + max.X) / 2, (min.Y + max.Y) / 2, min.Z);

                            // Set up a downward ray from the midpoint
                            ReferenceWithContext reffeceCont = intersector.FindNearest(midPoint, -XYZ.BasisZ);
                            if (reffeceCont != null)
                            {
                                if (reffeceCont.GetReference() != null)
                                {
                                    double dist = reffeceCont.Proximity;
                                    Parameter p = el.get_Parameter(BuiltInParameter.INSTANCE_FREE_HOST_OFFSET_PARAM);
                                    if (p != null)
                                    {
                                        if (!p.IsReadOnly)
                                        {
                                            double doubleE = p.AsDouble();
                                            // The element drops by the hit distance and is then
                                            // lifted by the gap. For example, with an offset of
                                            // 1.0 ft, a floor 0.8 ft below and a gap of 0.05 ft,
                                            // the offset becomes 0.25 and the bottom ends 0.05 ft
                                            // above the floor.
                                            p.Set(doubleE - dist + delta);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        foreach (Element el in ElementsSelection)
                        {
                            // Get the bounding box
                            BoundingBoxXYZ bb = el.get_BoundingBox(activeView3D);

                            // Calculate the center point of the bounding box
                            if (bb == null) continue;
                            XYZ min = bb.Min;
                            XYZ max = bb.Max;

                            // The origin is the plan centre of the box at its highest Z, so the
                            // ray starts from the element's top.
                            XYZ midPoint = new XYZ((min.X + max.X) / 2, (min.Y + max.Y) / 2, max.Z);

                            // Set up a downward ray from the midpoint
                            ReferenceWithContext reffeceCont = intersector.FindNearest(midPoint, -XYZ.BasisZ);
                            if (reffeceCont != null)
                            {
                                if (reffeceCont.GetReference() != null)
                                {
                                    double dist = reffeceCont.Proximity;
                                    Parameter p = el.get_Parameter(BuiltInParameter.INSTANCE_FREE_HOST_OFFSET_PARAM);
                                    if (p != null)
                                    {
                                        if (!p.IsReadOnly)
                                        {
                                            double doubleE = p.AsDouble();
                                            // The top is lowered by the distance to the surface
                                            // found below it and then lifted by the gap.
                                            p.Set(doubleE - dist + delta);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // A single commit applies the downward moves for all elements together.
                    transaction.Commit();
                }
            }
        }
    }
}
