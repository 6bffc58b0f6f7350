using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

namespace BriraRel
{
    /// <summary>
    /// Manual mode is needed because the command opens and commits its own transactions.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class DisAllowJoinWalls : Autodesk.Revit.UI.IExternalCommand
    {
        private UIDocument uidoc;
        private Document doc;

        PlintusFrm f1;        
        string level;

        public Autodesk.Revit.UI.Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            Autodesk.Revit.UI.UIApplication uiApp = commandData.Application;

            uidoc = uiApp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiApp.Application;
            doc= uidoc.Document;


            string appname = "BriraRel";
            int LicCode = Torrefen.LicWorker.IsLicValid(appname);

            // Only licence codes 1, -1, 2 and 3 let the command run. Any other code shows the
            // activation dialog and ends the command as Failed, before any usage is logged or the
            // model is touched.
            if (Math.Abs(LicCode) == 1 || LicCode == 2 || LicCode == 3)
            {
            }
            else
            {
                Torrefen.FActivateN fan = new Torrefen.FActivateN(appname);
                fan.ShowDialog();
                fan.Dispose();
                return Autodesk.Revit.UI.Result.Failed;
            }

            ElriBex.StatPlugin sp = new ElriBex.StatPlugin();
            // Usage is recorded once per run, keyed by the date with no time part.
            sp.dat = DateTime.Now.Date;
            sp.cnt = 1;
            sp.pluginname = "2.Архитектура: Отменить соединение стен";
            ElriBex.DBStat.SaveStatPlugin(sp);




            List<Element> elements_for_joining = new List<Element>();
            Autodesk.Revit.UI.Selection.Selection sel = uidoc.Selection;
            ICollection<ElementId> id_coll_selected_elements = sel.GetElementIds();


            // Elements already selected are handled first, without asking the user to pick
            // anything.
            if (id_coll_selected_elements.Count > 0)
            {
                foreach (ElementId el_id in id_coll_selected_elements)
                {
                    Element el = doc.GetElement(el_id);

                    Category cat = el.Category;
                    // Only walls and structural framing are kept. Other selected categories are
                    // skipped silently.
                    if (cat.Id.Value == (int)BuiltInCategory.OST_Walls || cat.Id.Value == (int)BuiltInCategory.OST_StructuralFraming)
                        elements_for_joining.Add(el);

                }
            }



            // A transaction is opened only when there is something to change, so no empty undo
            // entry is created.
            if (elements_for_joining.Count > 0)
            {


                using (Transaction trans = new Transaction(doc))
                {
                    trans.Start(appname + TR.GT(" Отмена соединения стен"));

                    foreach (Element el in elements_for_joining)
                    {

                        if (el.Category.Id.Value == (int)BuiltInCategory.OST_Walls && el is Wall)
                        {
                            Wall wall = el as Wall;
                            // End indices 0 and 1 are the two ends of the element, so joins are
                            // blocked at both.
                            WallUtils.DisallowWallJoinAtEnd(wall, 0);
                            WallUtils.DisallowWallJoinAtEnd(wall, 1);
                        }
                        if (el.Category.Id.Value == (int)BuiltInCategory.OST_StructuralFraming)
                        {
                            FamilyInstance beam = el as FamilyInstance;
                            StructuralFramingUtils.DisallowJoinAtEnd(beam, 0);
                            StructuralFramingUtils.DisallowJoinAtEnd(beam, 1);
                        }
                    }


                    trans.Commit();
                }

            }




            // The filter limits picking to the same two categories, so each picked element matches
            // exactly one of the branches below.
            DiaJoinSelectionFilter wallfilt = new DiaJoinSelectionFilter(doc);


            //User can cancel selection by Esc and this results in exception discribe just below
            int nLoop = 0;
            
            // One transaction object is reused: it is started and committed once per picked
            // element, so each pick becomes its own undo step.
            using (Transaction trans = new Transaction(doc))
            {
                // This caps the session at 500 picks. Reaching the cap ends the command as
                // Succeeded.
                while (nLoop < 500)
                {
                    try
                    {
                        trans.Start(appname + TR.GT(" Отмена соединения стен"));
                        // Pressing Esc makes PickObject throw after Start has run. The open
                        // transaction then holds no changes and is rolled back when the using
                        // block disposes it.
                        Reference wallref = uidoc.Selection.PickObject(Autodesk.Revit.UI.Selection.ObjectType.Element, wallfilt, TR.GT("Выберите стену или каркас несущий"));
                        Element wall_ref_element = doc.GetElement(wallref.ElementId);


                        if (wall_ref_element.Category.Id.Value == (int)BuiltInCategory.OST_Walls && wall_ref_element is Wall)
                        {
                            Wall wall = wall_ref_element as Wall;

                            Autodesk.Revit.DB.WallUtils.DisallowWallJoinAtEnd(wall, 0);
                            Autodesk.Revit.DB.WallUtils.DisallowWallJoinAtEnd(wall, 1);

                        }

                        if (wall_ref_element.Category.Id.Value == (int)BuiltInCategory.OST_StructuralFraming)
                        {
                            FamilyInstance beam = wall_ref_element as FamilyInstance;

                            StructuralFramingUtils.DisallowJoinAtEnd(beam, 0);
                            StructuralFramingUtils.DisallowJoinAtEnd(beam, 1);
                        }



                        // Only successful picks count towards the 500 limit.
                        nLoop++;
                        trans.Commit();


                    }
                    catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                    {
                        // Esc is the normal way to finish, so it returns Succeeded. Picks
                        // committed earlier are kept.
                        return Autodesk.Revit.UI.Result.Succeeded;
                    }
                }
            }


            return Autodesk.Revit.UI.Result.Succeeded;
        }

        /// <summary>
        /// This applies the same two-end disallow as the loops above. Like them, it needs an open
        /// transaction.
        /// </summary>
        public void DisJoinMeyhod(Element el)
        {
            if (el.Category.Id.Value == (int)BuiltInCategory.OST_Walls)
            {
                Wall wall = el as Wall;
                WallUtils.DisallowWallJoinAtEnd(wall, 0);
                WallUtils.DisallowWallJoinAtEnd(wall, 1);

            }
            if (el.Category.Id.Value == (int)BuiltInCategory.OST_StructuralFraming)
            {
                FamilyInstance beam = el as FamilyInstance;
                StructuralFramingUtils.DisallowJoinAtEnd(beam, 0);
                StructuralFramingUtils.DisallowJoinAtEnd(beam, 1);

            }
        }

    }

    public class DiaJoinSelectionFilter : Autodesk.Revit.UI.Selection.ISelectionFilter
    {
        Document doc = null;

        public DiaJoinSelectionFilter(Document document)
        {
            doc = document;
        }


        /// <summary>Method to determin if element is valid selection which user can select.</summary>
        /// <param name="element">Reference to the element being considered</param>
        /// <returns>True -> it is valid, False -> Not valid</returns>
        public bool AllowElement(Element element)
        {
            Category cat = element.Category;

            // This lets the user pick only walls and structural framing.
            if (cat.Id.Value == (int)BuiltInCategory.OST_Walls || cat.Id.Value == (int)BuiltInCategory.OST_StructuralFraming)
            {
                return true;
            }
            return false;

        }

        /// <summary>Method to determin if the particular reference on an element is valid selection which user can select.</summary>
        /// <param name="reference">Reference being considered (Allows to check for particular face for eample)</param>
        /// <param name="point">
        /// Point on the element the user clicked to create the reference.
        /// For point based elements such as locations, their reference always contains point coordinate.
        /// For linear elements such as walls, their curve center is always returned as reference point.
        /// For surface elements, point on the element is return and for planar surface such as walls, floors, it is coplanar point on the planar surface.
        /// </param>
        /// <returns>True -> it is valid, False -> Not valid</returns>
        public bool AllowReference(Reference reference, XYZ point)
        {
            // Any reference on an allowed element is accepted. Filtering is done per element only.
            return true;
        }

    }
}
