/*
 * Runs configurable position checks on sleeves and openings in a Revit document and finds
 * communication points that still need a sleeve. GetSleevesBadPosition reads the enabled checks
 * through GetChecksTypes and collects constructions, communications and sleeves through
 * HelperStandSleeves. It then passes each sleeve to MainMethodCheck, which appends one
 * BadSleeveInfo for every check that sleeve fails. GetPotentialPoints collects the intersections
 * of communications with constructions and keeps only the points that lie outside every existing
 * sleeve.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace MelreRa
{
    /// <summary>
    /// Pairs a display name with an arbitrary payload; ToString returns Name, so list controls show
    /// the name while the Tag carries the object.
    /// </summary>
    public class ComboItem
    {
        public string Name { get; set; }
        public object Tag { get; set; }

        public ComboItem(string name, object tag)
        {
            Name = name;
            Tag = tag;
        }

        public override string ToString() => Name;
    }
    



    public class HelperChecksSleeves
    {
        /// <summary>
        /// Returns null, after showing a message, when no check is enabled, so callers must tell
        /// null apart from an empty list meaning every sleeve passed. A sleeve that fails several
        /// checks appears once per failed check.
        /// </summary>
        public static List<BadSleeveInfo> GetSleevesBadPosition(FrmStandSleeves f1)
        {
            //проверки выбранные
            List<ChecksSleeves> ChecksTypes = GetChecksTypes();
            if (ChecksTypes.Count == 0)
            {
                MessageBox.Show(TR.GT("В настройках не выбрано ни одной провоерки!"));
                return null;
            }
            //проверяемая категория
            SleevesParamInfo sleevesParamInfo = new SleevesParamInfo(true);
            //результат
            List<BadSleeveInfo> ListSleevesBadPositions = new List<BadSleeveInfo>();
            //все конструкции подряд
            List<LinkedElementData> ListElems = HelperStandSleeves.GelWorkConstructions(f1);
            //все коммуникации подряд
            List<CommunInfoForSleeve> ListCommunWork = HelperStandSleeves.GetWorkCommuns(f1, sleevesParamInfo);
            //вся проверяемая категория
            List<SleevesInfo> ListSleevesInfos = HelperStandSleeves.GetAllSleevesInfos(f1.doc, sleevesParamInfo.nameFamGilza, sleevesParamInfo.nameFamOpening, sleevesParamInfo);
            //перебор
            foreach (SleevesInfo item in ListSleevesInfos)
                MainMethodCheck(ListElems, ListCommunWork, item, ChecksTypes, ref ListSleevesBadPositions, sleevesParamInfo);
            return ListSleevesBadPositions;
        }

        

        /// <summary>
        /// Appends failures to ListSleevesBadPositions rather than returning them, so results from
        /// many sleeves build up in one list.
        /// </summary>
        public static void MainMethodCheck(List<LinkedElementData> ListElems, List<CommunInfoForSleeve> ListCommunWork,
                                            SleevesInfo sleevesInfo, 
                                            List<ChecksSleeves> ChecksTypes,ref List<BadSleeveInfo> ListSleevesBadPositions, SleevesParamInfo sleevesParamInfo)
        {
           
            //проверка наличия коммуникаций в гильзах
            if (ChecksTypes.Contains( ChecksSleeves.CommunInSleeve))
            {
                // A sleeve with no intersecting communication is flagged CommunInSleeve.
                List<CommunInfoForSleeve> ListCharekInCommunInSleeve = HelperStandSleeves.GetListComminForSleeveIntersect(sleevesInfo, sleevesParamInfo);

                if (ListCharekInCommunInSleeve.Count == 0)
                    ListSleevesBadPositions.Add(new BadSleeveInfo(sleevesInfo, ChecksSleeves.CommunInSleeve));
            }
            //проверка пересечения конструкции
            if (   ChecksTypes.Contains( ChecksSleeves.SleeveInConstr1) 
                || ChecksTypes.Contains(ChecksSleeves.SleeveInConstr2))
            {
                // Constructions are grouped by the link instance they come from; a null instance
                // stands for elements of the host document itself.
                List<RevitLinkInstance> ListLinks = ListElems.Select(x => x.rli).Distinct().ToList();
                List<LinkedElementData> ListWorkLinkedData = new List<LinkedElementData>();
                foreach(RevitLinkInstance rli in ListLinks)
                {
                    XYZ minPoint = null;
                    XYZ maxPoint = null;
                    // Host elements share the sleeve's coordinate system, so its box is used
                    // unchanged.
                    if(rli is null)
                    {
                        minPoint = sleevesInfo.bbSleeve.Min;
                        maxPoint = sleevesInfo.bbSleeve.Max;
                    }
                    else
                    {
                        // The inverse link transform maps host coordinates into the link. All
                        // eight corners are mapped and bounded so the box stays ordered under rotation.
                        Transform t = rli.GetTransform().Inverse;
                        // After a 90° link rotation, the host X extent becomes the link Y extent,
                        // so the mapped corners must be re-bounded to keep Min below Max.
                        XYZ bMin = sleevesInfo.bbSleeve.Min, bMax = sleevesInfo.bbSleeve.Max;
                        List<XYZ> corners = new List<XYZ>();
                        foreach (double cx in new[] { bMin.X, bMax.X })
                            foreach (double cy in new[] { bMin.Y, bMax.Y })
                                foreach (double cz in new[] { bMin.Z, bMax.Z })
                                    corners.Add(t.OfPoint(new XYZ(cx, cy, cz)));
                        minPoint = new XYZ(corners.Min(p => p.X), corners.Min(p => p.Y), corners.Min(p => p.Z));
                        maxPoint = new XYZ(corners.Max(p => p.X), corners.Max(p => p.Y), corners.Max(p => p.Z));
                    }

                    Outline outline = new Outline(minPoint, maxPoint);
                    // Empty outlines are skipped, so that link adds no candidates.
                    if(outline.IsEmpty) continue;
                    var boxFilter = new BoundingBoxIntersectsFilter(outline);
                    //поиск по фильтру пересечения
                    List<LinkedElementData> ListElementIntersects = new List<LinkedElementData>();
                    // Only elements from the same link are tested, because the outline is
                    // expressed in that link's coordinates.
                    if (rli is null)
                        ListElementIntersects = ListElems.Where(x => x.rli is null).ToList();
                    else
                        ListElementIntersects = ListElems.Where(x => x.rli != null && x.rli.Id == rli.Id).ToList();
                    foreach (LinkedElementData led in ListElementIntersects)
                    {
                        // The bounding-box test is only a coarse prefilter; the exact solid tests
                        // below decide the result.
                        if (boxFilter.PassesFilter(led.Element))
                            ListWorkLinkedData.Add(led);
                    }
                }

                // With no candidate at all, only SleeveInConstr1 is reported. SleeveInConstr2 is
                // not reported for a sleeve that touches no construction.
                if(ListWorkLinkedData.Count == 0)
                {
                    //бб конструкций не пересекаются с гильзой\данной категорией
                    if (ChecksTypes.Contains(ChecksSleeves.SleeveInConstr1))
                        ListSleevesBadPositions.Add(new BadSleeveInfo(sleevesInfo, ChecksSleeves.SleeveInConstr1));
                }
                else
                {
                    // The flags accumulate over every solid of every candidate; once set, they
                    // stay true.
                    bool SleeveInConstr1 = false;
                    bool SleeveInConstr2_TopIntersect = false;
                    bool SleeveInConstr2_BottomIntersect = false;

                    foreach(LinkedElementData led in ListWorkLinkedData)
                    {
                        foreach(Solid s in led.ListSolids)
                        {
                            if(ChecksTypes.Contains(ChecksSleeves.SleeveInConstr1))
                            {
                                // The sleeve counts as inside a construction if its diagonal
                                // crosses any candidate solid.
                                if (HelperStandSleeves.IsLineIntersectSolid(s, sleevesInfo.diagonal))
                                    if (SleeveInConstr1 == false)
                                        SleeveInConstr1 = true;
                            }
                            if(ChecksTypes.Contains(ChecksSleeves.SleeveInConstr2))
                            {
                                //пологая вниз , линия вверх
                                Line UpLineInSleeve = Line.CreateBound(sleevesInfo.minPoint, sleevesInfo.minPoint + new XYZ(0, 0, 1 / 304.8));
                                // A short upward segment from the sleeve's minimum point detects
                                // construction material at its lower end.
                                if (HelperStandSleeves.IsLineIntersectSolid(s, UpLineInSleeve))
                                {
                                    if (SleeveInConstr2_TopIntersect == false)
                                        SleeveInConstr2_TopIntersect = true;
                                }

                                //пологая вверх , линия вниз
                                Line DownLineInSleeve = Line.CreateBound(sleevesInfo.maxPoint, sleevesInfo.maxPoint - new XYZ(0, 0, 1 / 304.8));
                                // A short downward segment from the maximum point detects material
                                // at the upper end.
                                if (HelperStandSleeves.IsLineIntersectSolid(s, DownLineInSleeve))
                                {
                                    if (SleeveInConstr2_BottomIntersect == false)
                                        SleeveInConstr2_BottomIntersect = true;
                                }
                            }
                        }
                    }
                    if (ChecksTypes.Contains(ChecksSleeves.SleeveInConstr1) && SleeveInConstr1 == false)
                        ListSleevesBadPositions.Add(new BadSleeveInfo(sleevesInfo, ChecksSleeves.SleeveInConstr1));

                    // The sleeve is flagged when exactly one end meets a solid. For example, top
                    // true and bottom false is flagged, while both true or both false passes.
                    if (ChecksTypes.Contains(ChecksSleeves.SleeveInConstr2))
                        if ((SleeveInConstr2_TopIntersect && !SleeveInConstr2_BottomIntersect) || (!SleeveInConstr2_TopIntersect && SleeveInConstr2_BottomIntersect))
                            ListSleevesBadPositions.Add(new BadSleeveInfo(sleevesInfo, ChecksSleeves.SleeveInConstr2));
                }

            }


        }

        /// <summary>
        /// Reads three stored settings; a missing key defaults to "Да", so all checks are on by
        /// default, and any other stored value turns that check off. The keys follow the
        /// form-name-plus-checkbox-name pattern that SetStoryChekBox writes.
        /// </summary>
        public static List<ChecksSleeves> GetChecksTypes()
        {
            GARDELIX.Config conf = new GARDELIX.Config("");
            List<ChecksSleeves> ChecksTypes = new List<ChecksSleeves>();
            if (conf.Read("FrmSettingForSleeveschbxCheckCommunInSleeve", "Да") == "Да")
                ChecksTypes.Add(ChecksSleeves.CommunInSleeve);
            if (conf.Read("FrmSettingForSleeveschbxCheckSleeveInConstr", "Да") == "Да")
                ChecksTypes.Add(ChecksSleeves.SleeveInConstr1);
            if (conf.Read("FrmSettingForSleeveschbxCheckFullSleeveInConstr", "Да") == "Да")
                ChecksTypes.Add(ChecksSleeves.SleeveInConstr2);
            return ChecksTypes;
        }

        /// <summary>
        /// Returns intersection points of valid communications with constructions that lie inside
        /// no existing sleeve, so only spots still lacking a sleeve are kept.
        /// </summary>
        public static List<PointInfoForSleeve> GetPotentialPoints(FrmStandSleeves f1)
        {
            //проверяемая категория
            SleevesParamInfo sleevesParamInfo = new SleevesParamInfo(true);
            //все конструкции подряд
            List<LinkedElementData> ListElems = HelperStandSleeves.GelWorkConstructions(f1);
            //все коммуникации подряд
            List<CommunInfoForSleeve> ListCommunWork = HelperStandSleeves.GetWorkCommuns(f1, sleevesParamInfo);
            //вся проверяемая категория
            List<SleevesInfo> ListSleevesInfos = HelperStandSleeves.GetAllSleevesInfos(f1.doc, sleevesParamInfo.nameFamGilza, sleevesParamInfo.nameFamOpening, sleevesParamInfo);
            //синие гильзы - пересечения
            List<SleevesInfo> ListForSearchPointSleevesInfos = new List<SleevesInfo>();
            //уровни для поиска бб
            List<LevelInfoForSearchPoint> ListLevelInfos = LevelInfoForSearchPoint.GetAllInfosLevels(f1.doc);
            //результат
            List<PointInfoForSleeve> ListLPointsWork = new List<PointInfoForSleeve>();

            //перебор коммуникаций в работе
            foreach (CommunInfoForSleeve itemCommun in ListCommunWork)
            {
                //элемент Revit
                if (itemCommun.mepCurve.IsValidObject == false)
                    continue;
                //точки пересечения
                List<PointInfoForSleeve> ListPointsIntersects = HelperStandSleeves.GetPointsIntersekts(itemCommun, ListElems).ToList();
                //перебор точек
                foreach (PointInfoForSleeve itemPoint in ListPointsIntersects)
                {
                    // The out parameter receives the containing sleeve; only the boolean result is
                    // used here.
                    bool ПересекаетГильзу; SleevesInfo sleeves;
                    //внутри сининей гильзы
                    ПересекаетГильзу = HelperStandSleeves.CheckFamilyInstanceContainingPoint(f1.doc, ListSleevesInfos, itemPoint.point, out sleeves);
                    // Points inside an existing sleeve are dropped; all others are added to the
                    // result.
                    if (ПересекаетГильзу == false) //не внутри
                        ListLPointsWork.Add(itemPoint);
                }
            }

            return ListLPointsWork;
        }

   


    }



    /// <summary>
    /// Records one failed check for one sleeve; a sleeve failing two checks yields two instances.
    /// </summary>
    public class BadSleeveInfo
    {
        public SleevesInfo sleevesInfo { get; set; }
        public ChecksSleeves checksSleeves { get; set; }

        public BadSleeveInfo(SleevesInfo sleevesInfo, ChecksSleeves checksSleeves)
        {
            this.sleevesInfo = sleevesInfo;
            this.checksSleeves = checksSleeves;
        }
    }
}
