/*
 * Splits picked walls and columns at picked levels, working in a section, elevation or 3D view.
 * After the user picks walls or columns and then levels, the elements are sorted into a wall list,
 * a column list and a level list by category id. For each wall, copies are made and re-constrained
 * so that one copy spans each band between neighbouring levels. The originals are queued for
 * deletion, and joins are turned off during copying and turned back on afterwards. Columns are cut
 * with Split at every level that falls strictly inside them. One Transaction object is started and
 * committed four times: walls, joins, columns, then deletion.
 */
using System;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Collections.Generic;
using DataTable = System.Data.DataTable;
using System.Linq;
using static System.Formats.Asn1.AsnWriter;
using System.Data;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI.Selection;
using Form = System.Windows.Forms.Form;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.ApplicationServices;
using System.Windows.Forms;

namespace BriraRel
{
    [Transaction(TransactionMode.Manual)]
    public class SectionWalls : IExternalCommand
    {
        /// <summary>
        /// Set at the start of Execute and used only during that call.
        /// </summary>
        UIDocument uidoc;
        Document doc;
        public Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            Autodesk.Revit.UI.UIApplication uiApp = commandData.Application;
            uidoc = uiApp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiApp.Application;
            doc = uidoc.Document;
            
            string PluginName = "BriraRel";
            // Any return value other than 1, -1, 2 or 3 shows the activation form and fails the
            // command before anything is picked.
            int i = Torrefen.LicWorker.IsLicValid(PluginName); if (Math.Abs(i) != 1 && i != 2 && i != 3) { Torrefen.FActivateN FAct = new Torrefen.FActivateN(PluginName); FAct.ShowDialog(); FAct.Dispose(); return Autodesk.Revit.UI.Result.Failed; }
            ElriBex.StatPlugin s = new ElriBex.StatPlugin(); s.dat = DateTime.Now.Date; s.cnt = 1; s.pluginname = "2.Архитектура: Разрезка стен и колонн по уровням"; ElriBex.DBStat.SaveStatPlugin(s);
            var viewtype = doc.ActiveView.ViewType;
            // Bounding boxes below are taken in the active view, so the command refuses to run in
            // other view types.
            if (!(viewtype == ViewType.Section || viewtype == ViewType.Elevation || viewtype == ViewType.ThreeD))
            {
                MessageBox.Show(TR.GT("Перейдите на разрез, фасад или 3D вид"));
                return Result.Cancelled;
            }
            // Both picks happen before the transaction starts, and pressing cancel in either pick
            // ends the command with nothing changed.
            using (Transaction t = new Transaction(doc))
            {
                WallSelectionFilter FilterInstance = new WallSelectionFilter();
                IList<Reference> selectedelelist = null;
                try
                {
                    selectedelelist = uidoc.Selection.PickObjects(ObjectType.Element, FilterInstance, TR.GT("Выберите стены и колонны и нажмите готово"));
                }
                catch
                {
                    return Result.Cancelled;
                }

                // Elements are placed into lists by their category id; an element that matches
                // none of the ids is dropped.
                List<Element> ListSelectElements = new List<Element>();
                foreach (var el in selectedelelist)
                {
                    if (doc.GetElement(el).Category.Id.Value == -2000011)
                        ListSelectElements.Add(doc.GetElement(el));
                }

                List<Element> ListSelectColonElements = new List<Element>();
                foreach (var el in selectedelelist)
                {
                    if (doc.GetElement(el).Category.Id.Value == -2000100 || doc.GetElement(el).Category.Id.Value == -2001330)
                        ListSelectColonElements.Add(doc.GetElement(el));
                }




                LevelSelectionFilter FilterInstance2 = new LevelSelectionFilter();
                IList<Reference> selectedelelist2 = null;

                try
                {
                    selectedelelist2 = uidoc.Selection.PickObjects(ObjectType.Element, FilterInstance2, TR.GT("Выберите уровни и нажмите готово"));
                }
                catch
                {
                    return Result.Cancelled;
                }

                List<Level> ListSelectLevels = new List<Level>();
                foreach (var el in selectedelelist2)
                {
                    if (doc.GetElement(el).Category.Id.Value == -2000240)
                        ListSelectLevels.Add(doc.GetElement(el) as Level);
                }


                // DelList gathers the original walls that got at least one piece, so they can be
                // deleted in the last transaction.
                List<ElementId> DelList = new List<ElementId>();
                List<ElementId> DelList2 = new List<ElementId>();

                List<double> levevlsStenyfirstPoin = new List<double>();
                t.Start("BriraRel" + TR.GT("Разделение стен по уровням"));

                // Each wall whose joins must be turned back on: every copy, plus each wall with no
                // splitting level.
                List<ElementId> WallJoinedTrue = new List<ElementId>();

                foreach (Element WALLEL in ListSelectElements)
                {


                    // Joins are turned off at both ends of the original before any copy is made.
                    if ((WALLEL as Wall) != null)
                    {
                        Wall selwall = (Wall)WALLEL;
                        WallUtils.DisallowWallJoinAtEnd(selwall, 0);
                        WallUtils.DisallowWallJoinAtEnd(selwall, 1);
                        
                    }

                    List<Level> LevelIntersect = new List<Level>();
                    // levevlsStenyfirstPoin holds elevations index-aligned with LevelIntersect and
                    // is cleared for each wall.
                    levevlsStenyfirstPoin.Clear();

                    BoundingBoxXYZ bb = WALLEL.get_BoundingBox(doc.ActiveView);
                    // The box bounds are rounded inward, e.g. Min.Z 0.2 and Max.Z 9.8 give
                    // LevelMinZ 1 and LevelMaxZ 9.
                    var LevelMinZ = Math.Ceiling(bb.Min.Z);
                    var LevelMaxZ = Math.Floor(bb.Max.Z);
                    // Определяем уровни, которые пересекают стену
                    foreach (Level lev in ListSelectLevels)
                    {

                        // A level counts only if it lies below the rounded top and above the
                        // rounded bottom, so levels flush with the wall's own base or top do not
                        // split it.
                        if ((lev.ProjectElevation < LevelMaxZ) && (Math.Ceiling(lev.ProjectElevation) > LevelMinZ))
                        {
                            LevelIntersect.Add(lev);
                            levevlsStenyfirstPoin.Add(lev.ProjectElevation);
                        }
                    }

                    double MinLeveStenyfirstPoin = 0;
                    double MaxLeveStenyfirstPoin = 0;
                    // A wall that no selected level crosses stays as it is and is not deleted.
                    if (LevelIntersect.Count != 0)
                    {
                        MinLeveStenyfirstPoin = levevlsStenyfirstPoin.Min();
                        MaxLeveStenyfirstPoin = levevlsStenyfirstPoin.Max();
                        DelList.Add(WALLEL.Id);
                    }
                    else
                    {
                        WallJoinedTrue.Add(WALLEL.Id);
                    }
                    // With levels at 3 and 6 in a wall spanning 0 to 9, the lowest level yields
                    // pieces 0–3 and 3–6, and the highest yields 6–9.
                    if (LevelIntersect.Count > 1)
                    {
                        foreach (Level lev in LevelIntersect)
                        {
                            // Lowest crossing level: make the piece below it and the piece up to
                            // the next level.
                            if (lev.ProjectElevation == MinLeveStenyfirstPoin)
                            {
                                if (Math.Ceiling(lev.ProjectElevation) != LevelMinZ)
                                {
                                    // The bottom piece keeps the original base and has its top
                                    // constrained to this level with zero offset.
                                    ICollection<ElementId> ids = ElementTransformUtils.CopyElement(doc, WALLEL.Id, new XYZ(0, 0, 0));

                                    foreach (ElementId newelId in ids)
                                    {
                                        doc.GetElement(newelId).get_Parameter(BuiltInParameter.WALL_HEIGHT_TYPE).Set(lev.Id);
                                        doc.GetElement(newelId).get_Parameter(BuiltInParameter.WALL_TOP_OFFSET).Set(0);
                                        WallJoinedTrue.Add(newelId);
                                    }
                                }

                                // The next level up is the smallest elevation above this one; the
                                // list is not empty here because the lowest level is not also the
                                // highest.
                                List<double> splignwallsidintersectionlevels = new List<double>();
                                for (int ii = 0; ii < LevelIntersect.Count; ii++)
                                {
                                    if (LevelIntersect[ii].ProjectElevation > lev.ProjectElevation && LevelIntersect[ii] != lev)
                                    {
                                        splignwallsidintersectionlevels.Add(levevlsStenyfirstPoin[ii]);
                                    }
                                }

                                var mineleveldacop = splignwallsidintersectionlevels.Min();
                                foreach (Level levsplitwall in LevelIntersect)
                                {
                                    if (levsplitwall.ProjectElevation == mineleveldacop)
                                    {
                                        Level levmaxsplitwall = levsplitwall;
                                        // This piece runs from the current level, as base, up to
                                        // the next level, as top, with both offsets set to zero.
                                        ICollection<ElementId> ids = ElementTransformUtils.CopyElement(doc, WALLEL.Id, new XYZ(0, 0, 0));

                                        foreach (ElementId newelId in ids)
                                        {
                                            doc.GetElement(newelId).get_Parameter(BuiltInParameter.WALL_HEIGHT_TYPE).Set(levmaxsplitwall.Id);
                                            doc.GetElement(newelId).get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT).Set(lev.Id);
                                            doc.GetElement(newelId).get_Parameter(BuiltInParameter.WALL_BASE_OFFSET).Set(0);
                                            doc.GetElement(newelId).get_Parameter(BuiltInParameter.WALL_TOP_OFFSET).Set(0);
                                            WallJoinedTrue.Add(newelId);
                                        }

                                    }
                                }

                            }
                            else if (lev.ProjectElevation == MaxLeveStenyfirstPoin)
                            {
                                if (LevelMaxZ != lev.ProjectElevation)
                                {

                                    ICollection<ElementId> ids = ElementTransformUtils.CopyElement(doc, WALLEL.Id, new XYZ(0, 0, 0));


                                    foreach (ElementId newelId in ids)
                                    {
                                        // The copy keeps the original top setting and only its
                                        // base is moved to this level.
                                        doc.GetElement(newelId).get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT).Set(lev.Id);
                                        doc.GetElement(newelId).get_Parameter(BuiltInParameter.WALL_BASE_OFFSET).Set(0);
                                        WallJoinedTrue.Add(newelId);
                                    }

                                    try
                                    {
                                        foreach (ElementId newelId in ids)
                                        {
                                            // Unconnected height is set to the wall's top minus
                                            // the level, e.g. top 9 and level 6 give 3 feet; the
                                            // Set throws when the top is constrained, and that is
                                            // ignored so the constraint keeps the height.
                                            doc.GetElement(newelId).get_Parameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM).Set(bb.Max.Z - lev.ProjectElevation);
                                        }
                                    }
                                    catch
                                    {
                                    }


                                }
                            }
                            else
                            {
                                // Middle levels get exactly one piece, from this level up to the
                                // next level above.
                                List<double> splignwallsidintersectionlevels = new List<double>();
                                for (int ii = 0; ii < LevelIntersect.Count; ii++)
                                {
                                    if (LevelIntersect[ii].ProjectElevation > lev.ProjectElevation && LevelIntersect[ii] != lev)
                                    {
                                        splignwallsidintersectionlevels.Add(levevlsStenyfirstPoin[ii]);
                                    }
                                }

                                var mineleveldacop = splignwallsidintersectionlevels.Min();
                                // If two levels share the next elevation, the last one found
                                // becomes the top constraint.
                                Level levsplitwall = null;
                                foreach (Level lev2 in LevelIntersect)
                                {
                                    if (lev2.ProjectElevation == mineleveldacop)
                                    {
                                        levsplitwall = lev2;
                                    }
                                }

                                ICollection<ElementId> ids = ElementTransformUtils.CopyElement(doc, WALLEL.Id, new XYZ(0, 0, 0));

                                foreach (ElementId newelId in ids)
                                {
                                    doc.GetElement(newelId).get_Parameter(BuiltInParameter.WALL_HEIGHT_TYPE).Set(levsplitwall.Id);
                                    doc.GetElement(newelId).get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT).Set(lev.Id);
                                    doc.GetElement(newelId).get_Parameter(BuiltInParameter.WALL_BASE_OFFSET).Set(0);
                                    doc.GetElement(newelId).get_Parameter(BuiltInParameter.WALL_TOP_OFFSET).Set(0);
                                    WallJoinedTrue.Add(newelId);

                                }

                            }
                        }
                    }
                    else if (LevelIntersect.Count == 1)
                    {
                        ICollection<ElementId> ids = ElementTransformUtils.CopyElement(doc, WALLEL.Id, new XYZ(0, 0, 0));

                        foreach (ElementId newelId in ids)
                        {
                            doc.GetElement(newelId).get_Parameter(BuiltInParameter.WALL_HEIGHT_TYPE).Set(LevelIntersect[0].Id);

                            doc.GetElement(newelId).get_Parameter(BuiltInParameter.WALL_TOP_OFFSET).Set(0);
                            WallJoinedTrue.Add(newelId);
                        }
                        ICollection<ElementId> ids2 = ElementTransformUtils.CopyElement(doc, WALLEL.Id, new XYZ(0, 0, 0));

                        foreach (ElementId newelId2 in ids2)
                        {
                            doc.GetElement(newelId2).get_Parameter(BuiltInParameter.WALL_BASE_CONSTRAINT).Set(LevelIntersect[0].Id);
                            doc.GetElement(newelId2).get_Parameter(BuiltInParameter.WALL_BASE_OFFSET).Set(0);
                            try
                            {
                                doc.GetElement(newelId2).get_Parameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM).Set(bb.Max.Z - LevelIntersect[0].ProjectElevation);
                            }
                            catch
                            {
                            }
                            WallJoinedTrue.Add(newelId2);
                        }
                    }

                }
                
                // Copies are committed before joins are turned back on.
                t.Commit();

                t.Start("BriraRel" + TR.GT("Разделение стен по уровням"));
                foreach (ElementId el in WallJoinedTrue)
                {
                    Element element = doc.GetElement(el);
                    // The null check skips ids that no longer resolve to an element.
                    if (element != null)
                    {
                        if (element is Wall)
                        {
                            Wall wall = (Wall)element;
                            WallUtils.AllowWallJoinAtEnd(wall, 0);
                            WallUtils.AllowWallJoinAtEnd(wall, 1);
                        }
                    }
                }
                t.Commit(); 
                

                // Columns are processed against levels in ascending Elevation order, so each split
                // moves upward.
                List<Level> sortedlevels = ListSelectLevels.OrderBy(x => x.Elevation).ToList();

                t.Start("BriraRel" + TR.GT("Разделение колонн по уровням"));
                foreach (Element el in ListSelectColonElements)
                {
                    FamilyInstance fmInst = el as FamilyInstance;

                    

                    foreach (Level lev in sortedlevels)
                    {
                        // The box is read again for every level, because fmInst may be the newly
                        // split part by now.
                        BoundingBoxXYZ bb = fmInst.get_BoundingBox(doc.ActiveView);
                        double colMinz = bb.Min.Z;
                        double colMaxz = bb.Max.Z;
                        double levz = lev.ProjectElevation;
                        
                        double totalLen = colMaxz - colMinz;

                        double splitelZ = levz - colMinz;

                        // For example, a column spanning 0 to 12 and a level at 4 give relLen 4/12
                        // ≈ 0.33; levels at or outside the ends give 0 or less, or 1 or more, and
                        // are skipped.
                        double relLen = splitelZ / totalLen;

                        if (relLen > 0 && relLen < 1)
                        {
                            // Split returns the id of the new element, and later levels are
                            // measured against that element.
                            ElementId newelId = fmInst.Split(relLen);
                            fmInst = doc.GetElement(newelId) as FamilyInstance;
                        }

                        // Regeneration runs after each level so the next bounding box reflects the
                        // split.
                        doc.Regenerate();
                    }

                }
                t.Commit();

                
                // Only after all pieces exist are the originals deleted, in a separate
                // transaction.
                t.Start("BriraRel" + TR.GT("Удаление старых стен и колонн"));
                doc.Delete(DelList);
                doc.Delete(DelList2);
                t.Commit();
            }
            
            return Result.Succeeded;
        }

        

        /// <summary>
        /// This filter lets picking accept only elements whose category is walls, columns or
        /// structural columns.
        /// </summary>
        public class WallSelectionFilter : ISelectionFilter
        {
            public bool AllowElement(Element element)
            {
                if (element.Category.Id.Value == (int)BuiltInCategory.OST_Walls ||
                element.Category.Id.Value == (int)BuiltInCategory.OST_Columns ||
                element.Category.Id.Value == (int)BuiltInCategory.OST_StructuralColumns)
                {
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Returning false blocks picking of sub-element references, so only whole elements can
            /// be chosen.
            /// </summary>
            public bool AllowReference(Reference refer, XYZ point)
            {
                return false;
            }
        }

        /// <summary>
        /// This filter lets picking accept only level elements.
        /// </summary>
        public class LevelSelectionFilter : ISelectionFilter
        {
            public bool AllowElement(Element element)
            {
                if (element.Category.Id.Value == (int)BuiltInCategory.OST_Levels)
                {
                    return true;
                }
                return false;
            }
            public bool AllowReference(Reference refer, XYZ point)
            {
                return false;
            }
        }
        
    }
}
