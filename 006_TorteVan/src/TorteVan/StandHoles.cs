/*
 * Places opening family instances where linear communications picked from linked models (the code
 * sizes pipes, ducts, cable trays and conduits) pass through walls or a floor. Execute checks a
 * license code, saves a usage record, checks the user and that the active view is a plan, then
 * shows FrmStandHoles, whose text boxes and options drive all later sizing and rounding. Inside
 * one manual transaction it picks the communications and then either sizes one opening per
 * selected wall from where they cross it, or one floor opening spanning their plan extents.
 * Created instances are recorded through HelperHoles. When union settings are on, vertical
 * openings go through UnionHoleHelper before commit, and any return before commit leaves the
 * transaction uncommitted, so Revit rolls it back.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using ElriBex;
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI.Selection;
using UnitUtils = Autodesk.Revit.DB.UnitUtils;
using ForgeTypeId = Autodesk.Revit.DB.ForgeTypeId;
using System.Windows.Forms;
using System.Drawing;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Mechanical;
using System.Xml.Linq;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB.Plumbing;

namespace TorteVan
{
    /// <summary>
    /// Manual mode is needed because Execute opens and commits its own Transaction around all model
    /// changes.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    public class StandHoles : IExternalCommand
    {
        /// <summary>
        /// Both document fields are set at the start of Execute and then read throughout the
        /// placement steps.
        /// </summary>
        UIDocument uidoc;
        Autodesk.Revit.DB.Document doc;
        /// <summary>
        /// Kept as a field so its text boxes, radio buttons and check box can still be read after
        /// the modal dialog closes.
        /// </summary>
        public FrmStandHoles f1;
        /// <summary>
        /// The four types are filled by HelperHoles.GelHoleFamiliesForWork inside the transaction.
        /// PryamougHole and KrugloeHole are placed in walls for the rectangular and round options,
        /// the two ending in 1 go to the floor helper, and PryamougHole is also handed to the union
        /// step.
        /// </summary>
        private FamilySymbol PryamougHole = null;
        private FamilySymbol KrugloeHole = null;
        private FamilySymbol KrugloeHole1 = null;
        private FamilySymbol PryamougHole1 = null;

        /// <summary>
        /// Runs the whole command in order: license, statistics, user and view checks, dialog, then
        /// the transaction with family choice, picking, wall or floor placement, recording and
        /// optional union. Every early exit except the license failure returns Succeeded.
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            uidoc = uiApp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiApp.Application;
            doc = uidoc.Document;
            #region Проверка номера плагина
            string addinname = "TorteVan";
            // Only a code of 1, -1, 2 or 3 lets the command continue; any other value shows the
            // activation dialog and ends with Failed before anything else runs.
            int _open = Torrefen.LicWorker.IsLicValid(addinname);
            if (Math.Abs(_open) != 1 && _open != 2 && _open != 3)
            {
                // This local f1 is the activation dialog and hides the FrmStandHoles field of the
                // same name only inside this block.
                Torrefen.FActivateN f1 = new Torrefen.FActivateN(addinname);
                f1.ShowDialog();
                f1.Dispose();
                return Result.Failed;
            }
            #endregion
            #region Статистика
            // One usage record with today's date and a count of 1 is saved on every licensed run,
            // even if the user cancels later.
            StatPlugin statP = new StatPlugin();
            statP.dat = DateTime.Now.Date;
            statP.cnt = 1;
            statP.pluginname = "6.Отверстия: Расстановка отверстий по элементам";
            ElriBex.DBStat.SaveStatPlugin(statP);
            #endregion
            #region Проверка пользователя
            string user;
            string projectname;
            // The two checks fill user and projectname, which are reused when the created openings
            // are recorded; failing either ends the command without touching the model.
            if (!HelperHoles.CheckUser(out user, out projectname, true)) return Result.Succeeded;
            if (!HelperHoles.CheckIsIngener(doc, user, projectname)) return Result.Succeeded;
            #endregion

            Autodesk.Revit.DB.View v = doc.ActiveView;
            // Only floor and engineering plans are accepted, because later steps take the opening
            // level from the view's GenLevel and use the view for floor bounding boxes.
            if (v.ViewType != ViewType.FloorPlan && v.ViewType != ViewType.EngineeringPlan)
            {
                MessageBox.Show(TR.GT("Перейдите на план"));
                return Result.Succeeded;
            };
            f1 = new FrmStandHoles(doc);
            f1.ShowDialog();
            // The form sets start when the user confirms; closing it any other way ends the
            // command here.
            if (!f1.start)
            {
                return Result.Succeeded;
            }

            // All placement happens in this transaction. Returns inside the using block dispose it
            // uncommitted, so nothing created so far stays in the model.
            using (Transaction tr = new Transaction(doc))
            {
                tr.Start(addinname + TR.GT(" Расстановка отверстий"));
                #region выбор семейств
                int cancel;
                HelperHoles.GelHoleFamiliesForWork(doc, out PryamougHole, out KrugloeHole, out KrugloeHole1, out PryamougHole1, out cancel, true);
                // A cancel result of 1 while choosing families leaves the field types unset and
                // ends the command.
                if (cancel == 1) return Result.Succeeded;
                #endregion
                string putProject = f1.tbx2.Text;
                double txtzazor = Convert.ToDouble(f1.tbxMinZazor.Text);
                double txtOkrug = Convert.ToDouble(f1.tbxOkrugSize.Text);
                double txtbx9 = Convert.ToDouble(f1.tbxOkrugFromLevel.Text);
                // The last three lists are parallel: index i holds the element, its extended axis
                // and the link instance that holds it. Later loops index them together, so they
                // must stay the same length.
                List<FamilyInstance> l = new List<FamilyInstance>();
                List<Autodesk.Revit.DB.Element> listCommuni = new List<Autodesk.Revit.DB.Element>();
                List<Curve> communilLinesForFloor = new List<Curve>();
                List<Autodesk.Revit.DB.RevitLinkInstance> listTransformationInst = new List<Autodesk.Revit.DB.RevitLinkInstance>();
                #region Выбор коммуникаций
                ISelectionFilter WallSelFil = new CommunSelectionFilter(doc, true);
                try
                {
                    // Only elements inside linked models can be picked. Cancelling throws, and the
                    // catch below treats that, or any failure while processing the picks, as a
                    // quiet end of the command.
                    IList<Reference> refss = uidoc.Selection.PickObjects(ObjectType.LinkedElement, WallSelFil, TR.GT("Выберите коммуникации"));
                    foreach (Reference refer in refss)
                    {
                        // The reference points to the link instance, and its LinkedElementId is
                        // then resolved in the linked document.
                        RevitLinkInstance rli = doc.GetElement(refer.ElementId) as RevitLinkInstance;
                        Autodesk.Revit.DB.Document revitLinkDoc = rli.GetLinkDocument();
                        Autodesk.Revit.DB.Element wall = revitLinkDoc.GetElement(refer.LinkedElementId);
                        // Picks whose category is outside HoleConstants.ListCatsCommun are
                        // silently ignored, so the parallel lists hold only accepted elements.
                        if (HoleConstants.ListCatsCommun.Contains((BuiltInCategory)wall.Category.Id.IntegerValue))
                        {
                            listCommuni.Add(wall);
                            // The axis is extended to ten times its length about the same centre,
                            // so short segments still reach the wall or floor lines later. For a 2
                            // ft pipe the offset is 2*(10-1)/2 = 9 ft, so the new line runs 9 ft
                            // past each end, 20 ft in all. The new line starts at the far side of
                            // the old start and keeps the original direction.
                            LocationCurve lol = wall.Location as LocationCurve;
                            XYZ startPoint = lol.Curve.GetEndPoint(0);
                            XYZ endPoint = lol.Curve.GetEndPoint(1);
                            XYZ middlePoint = (endPoint + startPoint) / 2;
                            Line lin = lol.Curve as Line;
                            XYZ direction = lin.Direction.Normalize();
                            double minusZazorLines = 10;
                            double minusZazorLinesMs = (lin.Length * (minusZazorLines - 1)) / 2;
                            XYZ newStartPoint = endPoint + direction.Multiply(minusZazorLinesMs);
                            XYZ newEndPoint = startPoint - direction.Multiply(minusZazorLinesMs);
                            Line newLinWork = Line.CreateBound(newEndPoint, newStartPoint);
                            communilLinesForFloor.Add(newLinWork);
                            listTransformationInst.Add(rli);
                        }
                    }
                }
                catch
                {
                    return Result.Succeeded;
                }
                // Reached when every pick was filtered out by category.
                if (listCommuni.Count == 0)
                {
                    MessageBox.Show(TR.GT("Коммуникации не выбраны!"));
                    return Result.Succeeded;
                }
                #endregion

                #region Если опция "Расставить отверстия в стенах"

                if (f1.rbtHoleInWall.Checked)
                {
                    // SelectWall returns one WallInfo per chosen wall, holding its link instance,
                    // location curve and thickness; a cancel result of 1 ends the command.
                    List<WallInfo> infos = HelperHoles.SelectWall(doc, uidoc, f1.rbtHoleInWall.Checked, out cancel);
                    if (cancel == 1) return Result.Succeeded;

                    // One opening is made per wall, sized to cover every picked communication that
                    // crosses it.
                    foreach (WallInfo info in infos)
                    {
                        // lines collects the two side edges of each communication in plan and
                        // listZ collects its top and bottom at the wall. step1 and step2 are
                        // declared outside the inner loop, so a category that matches no branch
                        // reuses the previous communication's half sizes (zero for the first).
                        List<Line> lines = new List<Line>();
                        List<double> listZ = new List<double>();
                        double step1 = 0;
                        double step2 = 0;
                        ElementId elId = null;
                        // The opening level is the active plan's level, not the wall's own level.
                        elId = doc.ActiveView.GenLevel.Id;
                        RevitLinkInstance linkinstnce2 = info.linkinstnce2;
                        Curve wallline = info.wallline;
                        double wall_width = info.tolschinasteny;
                        Autodesk.Revit.DB.Transform link_refTransform = linkinstnce2.GetTransform();
                        // Wall ends are mapped into host coordinates and flattened to Z = 0, so
                        // all wall and communication crossings are solved in plan.
                        double startX_wall = link_refTransform.OfPoint(wallline.GetEndPoint(0)).X;
                        double endX_wall = link_refTransform.OfPoint(wallline.GetEndPoint(1)).X;
                        double startY_wall = link_refTransform.OfPoint(wallline.GetEndPoint(0)).Y;
                        double endY_wall = link_refTransform.OfPoint(wallline.GetEndPoint(1)).Y;
                        XYZ startWallPoint = new XYZ(startX_wall, startY_wall, 0);
                        XYZ endWallPoint = new XYZ(endX_wall, endY_wall, 0);
                        Line lineWork = Line.CreateBound(startWallPoint, endWallPoint);
                        XYZ Zaxis = new XYZ(0, 0, 1);
                        // Offsetting in the XY plane by half the thickness gives the two wall
                        // faces, used later to catch how far a skewed communication spreads along
                        // the wall.
                        Line lineWorkOffUp = lineWork.CreateOffset(wall_width / 2, Zaxis) as Line;
                        Line lineWorkOffDw = lineWork.CreateOffset(-wall_width / 2, Zaxis) as Line;

                        for (int i = 0; i < communilLinesForFloor.Count; i++)
                        {
                            #region вычисляем нижнюю и верхнюю точечку коммуникации
                            // Both ends are mapped with the link's total transform. The flat copy
                            // is used for plan crossings and the 3D copy for the height at the
                            // wall.
                            double startX_com = listTransformationInst[i].GetTotalTransform().OfPoint(communilLinesForFloor[i].GetEndPoint(0)).X;
                            double endX_com = listTransformationInst[i].GetTotalTransform().OfPoint(communilLinesForFloor[i].GetEndPoint(1)).X;
                            double startY_com = listTransformationInst[i].GetTotalTransform().OfPoint(communilLinesForFloor[i].GetEndPoint(0)).Y;
                            double endY_com = listTransformationInst[i].GetTotalTransform().OfPoint(communilLinesForFloor[i].GetEndPoint(1)).Y;
                            double startZ_com = listTransformationInst[i].GetTotalTransform().OfPoint(communilLinesForFloor[i].GetEndPoint(0)).Z;
                            double endZ_com = listTransformationInst[i].GetTotalTransform().OfPoint(communilLinesForFloor[i].GetEndPoint(1)).Z;
                            XYZ startComPoint = new XYZ(startX_com, startY_com, 0);
                            XYZ startComPointZ = new XYZ(startX_com, startY_com, startZ_com);
                            XYZ endComPoint = new XYZ(endX_com, endY_com, 0);
                            XYZ endComPointZ = new XYZ(endX_com, endY_com, endZ_com);

                            Line lineCommunicationWork = null;
                            // A vertical riser collapses to a point in plan, so CreateBound throws
                            // and that communication adds nothing to this wall.
                            try
                            {
                                lineCommunicationWork = Line.CreateBound(startComPoint, endComPoint);
                            }
                            catch (Exception)
                            {
                                continue;
                            }
                            Line lineCommunicationWorkZ = null;
                            try
                            {
                                lineCommunicationWorkZ = Line.CreateBound(startComPointZ, endComPointZ);
                            }
                            catch (Exception)
                            {
                                continue;
                            }

                            // step1 is half the plan width across the run and step2 half the
                            // vertical size: width and height for trays and rectangular or oval
                            // ducts, and half the diameter for round ducts, pipes and conduits.
                            if (listCommuni[i].Category.Id.IntegerValue == (int)BuiltInCategory.OST_CableTray)
                            {
                                step1 = listCommuni[i].get_Parameter(BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM).AsDouble() / 2;
                                step2 = listCommuni[i].get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM).AsDouble() / 2;
                            }
                            if (listCommuni[i].Category.Id.IntegerValue == (int)BuiltInCategory.OST_DuctCurves)
                            {
                                Duct pipe = listCommuni[i] as Duct;
                                if ((pipe.DuctType as MEPCurveType).Shape == ConnectorProfileType.Rectangular)
                                {
                                    step1 = listCommuni[i].get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM).AsDouble() / 2;
                                    step2 = listCommuni[i].get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).AsDouble() / 2;
                                }
                                if ((pipe.DuctType as MEPCurveType).Shape == ConnectorProfileType.Round)
                                {
                                    step1 = listCommuni[i].get_Parameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM).AsDouble() / 2;
                                    step2 = listCommuni[i].get_Parameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM).AsDouble() / 2;
                                }
                                if ((pipe.DuctType as MEPCurveType).Shape == ConnectorProfileType.Oval)
                                {
                                    step1 = listCommuni[i].get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM).AsDouble() / 2;
                                    step2 = listCommuni[i].get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).AsDouble() / 2;
                                }
                            }
                            if (listCommuni[i].Category.Id.IntegerValue == (int)BuiltInCategory.OST_PipeCurves)
                            {
                                step1 = listCommuni[i].get_Parameter(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM).AsDouble() / 2;
                                step2 = listCommuni[i].get_Parameter(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM).AsDouble() / 2;
                                // For pipes the vertical half size is replaced by half the
                                // OpeningHeight that GeometryUtils.GetMinimalWallOpeningHeight
                                // returns for the 3D axis, diameter, wall line and thickness. If
                                // it throws, half the diameter is kept.
                                try
                                {
                                    PipeWallOpeningResult wallOpeningResult = GeometryUtils.GetMinimalWallOpeningHeight(lineCommunicationWorkZ, step1 * 2, lineWork, wall_width);
                                    step2 = wallOpeningResult.OpeningHeight / 2;
                                }
                                catch { }


                            }
                            if (listCommuni[i].Category.Id.IntegerValue == (int)BuiltInCategory.OST_Conduit)
                            {
                                step1 = listCommuni[i].get_Parameter(BuiltInParameter.RBS_CONDUIT_OUTER_DIAM_PARAM).AsDouble() / 2;
                                step2 = listCommuni[i].get_Parameter(BuiltInParameter.RBS_CONDUIT_OUTER_DIAM_PARAM).AsDouble() / 2;
                            }

                            XYZ directionWall = lineCommunicationWork.Direction.Normalize();
                            XYZ normalWall = directionWall.CrossProduct(Zaxis);

                            // The axis shifted by plus and minus half the width gives the
                            // communication's two side edges in plan, which later set the opening
                            // length along the wall.
                            Line lineCommUp = lineCommunicationWork.CreateOffset(step1, Zaxis) as Line;
                            Line lineCommDw = lineCommunicationWork.CreateOffset(-step1, Zaxis) as Line;
                            IList<XYZ> commLineds = lineCommUp.Tessellate();
                            lines.Add(lineCommUp);
                            lines.Add(lineCommDw);
                            // This is the plan point where the communication axis crosses the wall
                            // axis; the vertical line built next passes through it.
                            XYZ intersectPoint = GeometryUtils.FindIntersectionPoint(lineWork, lineCommunicationWork);

                            Line lineComm2 = null;
                            // Both end heights are compared in whole millimetres. A difference of
                            // -1, 0 or +1 mm counts as level, and the vertical line is padded 10
                            // ft above and below, because a flat run would otherwise give a
                            // zero-length line that CreateBound rejects. For example, 3000 and
                            // 3001 mm take the padded branch, while a sloped run spans its own end
                            // heights.
                            double z22r = Math.Round(endZ_com * 304.8);
                            double z22r2 = Math.Round(startZ_com * 304.8);
                            if (!(z22r != z22r2 && z22r != z22r2 + 1) || z22r == z22r2 - 1)
                                lineComm2 = Line.CreateBound(new XYZ(intersectPoint.X, intersectPoint.Y, endZ_com + 10), new XYZ(intersectPoint.X, intersectPoint.Y, startZ_com - 10));
                            else
                                lineComm2 = Line.CreateBound(new XYZ(intersectPoint.X, intersectPoint.Y, endZ_com), new XYZ(intersectPoint.X, intersectPoint.Y, startZ_com));

                            Line lineComInpHolePl = Line.CreateBound(new XYZ(startX_com, startY_com, startZ_com), new XYZ(endX_com, endY_com, endZ_com));

                            // Crossing the vertical line with the 3D axis gives the height of the
                            // communication centre at the wall; its top and bottom are that height
                            // plus and minus step2.
                            XYZ intersetPerpPoint = GeometryUtils.FindIntersectionPoint(lineComm2, lineComInpHolePl);

                            double zInpHolePer = intersetPerpPoint.Z;

                            listZ.Add(zInpHolePer + step2);
                            listZ.Add(zInpHolePer - step2);
                            #endregion
                        }

                        // The clearance is added below the lowest and above the highest point,
                        // rounded to 0.1 mm. For example, a lowest point of 762 mm with a 50 mm
                        // clearance gives 712.0 mm, and a highest point of 975.36 mm gives 1025.4
                        // mm, so sizeZHole is 313.4 mm. If no communication reached this point,
                        // listZ is empty and Min throws.
                        double minZWork = Math.Round(listZ.Min() * 304.8 - txtzazor, 1) / 304.8;
                        double maxZWork = Math.Round(listZ.Max() * 304.8 + txtzazor, 1) / 304.8;
                        double sizeZHole = maxZWork - minZWork;
                        double elevAxisHoleZ = (maxZWork + minZWork) / 2;
                        List<XYZ> allPointsForInspos = new List<XYZ>();
                        List<double> allXWorksDouble = new List<double>();
                        List<double> allYWorksDouble = new List<double>();
                        // Each side edge is crossed with the wall axis and with both faces, and
                        // the face crossings are projected back onto the axis. A skewed pipe meets
                        // the two faces at different places along the wall, so all points are kept
                        // to find the full span.
                        foreach (Line lineI in lines)
                        {
                            XYZ intersectionPoint = GeometryUtils.FindIntersectionPoint(lineWork, lineI);

                            allXWorksDouble.Add(intersectionPoint.X);
                            allYWorksDouble.Add(intersectionPoint.Y);

                            allPointsForInspos.Add(intersectionPoint);

                            XYZ intersectionPointUp = GeometryUtils.FindIntersectionPoint(lineWorkOffUp, lineI);
                            IntersectionResult result = lineWork.Project(intersectionPointUp);
                            intersectionPointUp = result.XYZPoint; //- Возвращает точку пересечения проекции


                            allXWorksDouble.Add(intersectionPointUp.X);
                            allYWorksDouble.Add(intersectionPointUp.Y);
                            allPointsForInspos.Add(intersectionPointUp);

                            XYZ intersectionPointDw = GeometryUtils.FindIntersectionPoint(lineWorkOffDw, lineI);
                            IntersectionResult result1 = lineWork.Project(intersectionPointDw);
                            intersectionPointDw = result1.XYZPoint; //- Возвращает точку пересечения проекции


                            allXWorksDouble.Add(intersectionPointDw.X);
                            allYWorksDouble.Add(intersectionPointDw.Y);
                            allPointsForInspos.Add(intersectionPointDw);
                        }

                        // Extremes are compared in whole millimetres. When the span has no X
                        // extent, the wall runs along Y, so Y is used to choose the end points.
                        // The min and max come from the same points, so a match is always found;
                        // when two points tie, the last one wins.
                        double dFirstX = Math.Round(allXWorksDouble.Min() * 304.8);
                        double dFirstY = Math.Round(allYWorksDouble.Min() * 304.8);
                        double dLastX = Math.Round(allXWorksDouble.Max() * 304.8);
                        double dLastY = Math.Round(allYWorksDouble.Max() * 304.8);
                        XYZ xyzFirst = null;
                        XYZ xyzLast = null;
                        List<XYZ> wewewe = new List<XYZ>();
                        if (dLastX != dFirstX)
                        {
                            foreach (XYZ xyz1 in allPointsForInspos)
                            {
                                double x1 = Math.Round(xyz1.X * 304.8);
                                if (x1 == dFirstX)
                                {
                                    xyzFirst = xyz1;
                                }
                                if (x1 == dLastX)
                                {
                                    xyzLast = xyz1;
                                }
                            }
                        }
                        else
                        {
                            foreach (XYZ xyz1 in allPointsForInspos)
                            {
                                double x1 = Math.Round(xyz1.Y * 304.8);
                                if (x1 == dFirstY)
                                {
                                    xyzFirst = xyz1;
                                }
                                if (x1 == dLastY)
                                {
                                    xyzLast = xyz1;
                                }
                            }
                        }
                        // The insertion point is the middle of the span at Z = 0, and the span
                        // length becomes the opening width before clearance.
                        XYZ pointForInsert = new XYZ((xyzFirst.X + xyzLast.X) / 2, (xyzFirst.Y + xyzLast.Y) / 2, 0);

                        double lengthOfHole = Line.CreateBound(xyzFirst, xyzLast).Length;

                        XYZ direction = lineWork.Direction;
                        // AngleTo is unsigned (0 to pi), so this rotation may turn the wrong way;
                        // the facing check after regeneration corrects it.
                        double angle = direction.AngleTo(XYZ.BasisX);

                        // This vertical line through the insertion point serves as the rotation
                        // axis for the placed instance.
                        XYZ lastPoint = new XYZ(pointForInsert.X, pointForInsert.Y, 3);

                        Line axisLine = Line.CreateBound(pointForInsert, lastPoint);

                        StructuralType structuralType = StructuralType.NonStructural;

                        Level wallLevel = doc.GetElement(elId) as Level;
                        // All elevation parameters below are measured from this level's project
                        // elevation.
                        double levelZ = wallLevel.ProjectElevation;

                        if (f1.rbtRectHole.Checked)
                        {
                            FamilyInstance object1 = doc.Create.NewFamilyInstance(pointForInsert, PryamougHole, wallLevel, structuralType);


                            double widthPar = 0;
                            // Width is the span plus clearance on both sides, rounded up to the
                            // size step. For example, 152.4 mm plus 100 mm is 252.4 mm; with a 50
                            // mm step that is 5.048, rounded up to 6, so 300 mm.
                            widthPar = Math.Ceiling((lengthOfHole + (txtzazor * 2 / 304.8)) / txtOkrug * 304.8) * txtOkrug / 304.8;

                            double heightPar = 0;
                            // sizeZHole already holds both clearances, so it is only rounded up;
                            // 313.4 mm with a 50 mm step becomes 350 mm.
                            heightPar = Math.Ceiling(sizeZHole * 304.8 / txtOkrug) * txtOkrug / 304.8;

                            object1.LookupParameter(HoleConstants.holeHeightPar).Set(heightPar);
                            object1.LookupParameter(HoleConstants.holeWidthPar).Set(widthPar);

                            double holeValevELev = 0;
                            // correcZ is half of the height added by rounding beyond clearances
                            // and the communication span, so the bottom drops by that amount and
                            // the extra height is shared above and below. For example, (350 - 100
                            // - 213.36) / 2 = 18.32 mm; 712 - 18.32 = 693.68 mm above the level,
                            // which a 5 mm elevation step floors to 690 mm.
                            double correcZ = (heightPar - 2 * txtzazor / 304.8 - listZ.Max() + listZ.Min()) / 2;

                            holeValevELev = Math.Floor(((minZWork - levelZ - correcZ) * 304.8) / txtbx9) * txtbx9 / 304.8;

                            object1.LookupParameter(HoleConstants.holeElevFromLevel).Set(holeValevELev);
                            object1.LookupParameter(HoleConstants.holeWidthWall).Set(wall_width);
                            // Depth is the wall thickness plus 200 mm, so the opening body extends
                            // past both faces.
                            object1.LookupParameter(HoleConstants.holeGlubinaPar).Set(wall_width + 200 / 304.8);
                            object1.LookupParameter(HoleConstants.holeMarkaRazdela).Set(putProject);
                            ElementTransformUtils.RotateElement(doc, object1.Id, axisLine, angle);
                            doc.Regenerate();
                            // After regeneration, if the family's facing (its Y axis) is not
                            // across the wall, the first rotation went the wrong way. Rotating by
                            // -2*angle mirrors it to the other side.
                            double angle2 = Math.Round(direction.AngleTo(object1.FacingOrientation) / Math.PI * 180, 2);
                            if (angle2 == 90)
                            { }
                            else
                                ElementTransformUtils.RotateElement(doc, object1.Id, axisLine, -angle * 2);


                            // Flooring the elevation can leave less than the clearance above the
                            // top communication. In that case the height grows by the shortfall
                            // and is rounded up again; a 30 mm gap against a 50 mm clearance adds
                            // 20 mm before rounding.
                            double maxZFlorPoint = levelZ + holeValevELev + heightPar;
                            double deltaZHole = maxZFlorPoint - Math.Round(listZ.Max() * 304.8, 1) / 304.8;
                            if (deltaZHole < txtzazor / 304.8)
                            {
                                double minusZHole = (txtzazor / 304.8 - deltaZHole) * 304.8 / txtOkrug * txtOkrug / 304.8;
                                heightPar += minusZHole;
                                heightPar = Math.Ceiling(heightPar * 304.8 / txtOkrug) * txtOkrug / 304.8;
                                object1.LookupParameter(HoleConstants.holeHeightPar).Set(heightPar);
                            }

                            l.Add(object1);
                        }
                        if (f1.rbtRoundHole.Checked)
                        {
                            FamilyInstance object1 = doc.Create.NewFamilyInstance(pointForInsert, KrugloeHole, wallLevel, structuralType);


                            double widthPar = 0;
                            // The diameter must cover both the clearance-padded span and the
                            // padded vertical size. For example, the larger of 252.4 and 313.4 mm
                            // is rounded up to 350 mm with a 50 mm step.
                            widthPar = Math.Ceiling(Math.Max(lengthOfHole + (txtzazor * 2 / 304.8), sizeZHole) / txtOkrug * 304.8) * txtOkrug / 304.8;
                            object1.LookupParameter(HoleConstants.holeDiameterPar).Set(widthPar);
                            double holeValevELev = 0;

                            // The round family is positioned by its axis height: the middle of the
                            // padded range, floored to the elevation step. For example, (712 +
                            // 1025.4) / 2 = 868.7 mm becomes 865 mm with a 5 mm step.
                            holeValevELev = Math.Floor(((elevAxisHoleZ - levelZ) * 304.8) / txtbx9) * txtbx9 / 304.8;

                            object1.LookupParameter(HoleConstants.holeOtmAxis).Set(holeValevELev);
                            object1.LookupParameter(HoleConstants.holeWidthWall).Set(wall_width);
                            object1.LookupParameter(HoleConstants.holeMarkaRazdela).Set(putProject);
                            object1.LookupParameter(HoleConstants.holeGlubinaPar).Set(wall_width + 200 / 304.8);
                            ElementTransformUtils.RotateElement(doc, object1.Id, axisLine, angle);
                            doc.Regenerate();
                            double angle2 = Math.Round(direction.AngleTo(object1.FacingOrientation) / Math.PI * 180, 2);
                            if (angle2 == 90)
                            { }
                            else
                                ElementTransformUtils.RotateElement(doc, object1.Id, axisLine, -angle * 2);



                            // The top of a round opening is its axis height plus the radius; the
                            // same clearance shortfall check then enlarges the diameter.
                            double maxZFlorPoint = levelZ + holeValevELev + widthPar / 2;
                            double deltaZHole = maxZFlorPoint - Math.Round(listZ.Max() * 304.8, 1) / 304.8;
                            if (deltaZHole < txtzazor / 304.8)
                            {
                                double minusZHole = (txtzazor / 304.8 - deltaZHole) * 304.8 / txtOkrug * txtOkrug / 304.8;
                                widthPar += minusZHole;
                                widthPar = Math.Ceiling(widthPar * 304.8 / txtOkrug) * txtOkrug / 304.8;
                                object1.LookupParameter(HoleConstants.holeDiameterPar).Set(widthPar);
                            }
                            l.Add(object1);
                        }
                    }
                }


                #endregion
                #region Если опция "Расставить отверстия в полах"
                // The floor opening also uses the active plan's level and is built from plan
                // bounding boxes of all picked communications together.
                Level genLevel = doc.ActiveView.GenLevel;
                List<double> allMaxXFlor = new List<double>();
                List<double> allMinXFlor = new List<double>();
                List<double> allMaxYFlor = new List<double>();
                List<double> allMinYFlor = new List<double>();
                if (f1.rbtHoleInFloor.Checked)
                {
                    for (int i = 0; i < communilLinesForFloor.Count; i++)
                    {
                        // Box corners are mapped into host coordinates with the link's total
                        // transform, and one combined extent is gathered across every
                        // communication.
                        BoundingBoxXYZ boundin = listCommuni[i].get_BoundingBox(doc.ActiveView);
                        Autodesk.Revit.DB.Transform link_refTransform = listTransformationInst[i].GetTotalTransform();
                        allMaxXFlor.Add(link_refTransform.OfPoint(boundin.Max).X);
                        allMaxYFlor.Add(link_refTransform.OfPoint(boundin.Max).Y);
                        allMinXFlor.Add(link_refTransform.OfPoint(boundin.Min).X);
                        allMinYFlor.Add(link_refTransform.OfPoint(boundin.Min).Y);


                    }
                    double dwMaxX = allMaxXFlor.Max();
                    double dwmaxY = allMaxYFlor.Max();
                    double dwMinX = allMinXFlor.Min();
                    double dwMinY = allMinYFlor.Min();
                    bool isRect = false;
                    // A single rectangular duct is treated specially when neither rounded plan
                    // extent equals its rounded width. In that case the hole is sized from the
                    // duct's own width and height and turned to match it, instead of using the
                    // box.
                    if (communilLinesForFloor.Count == 1)
                    {
                        if (listCommuni[0] is Duct vent)
                        {
                            if (((MEPCurveType)vent.DuctType).Shape == ConnectorProfileType.Rectangular)
                            {
                                double ductWidth = Math.Round(vent.get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM).AsDouble() * 304.8);

                                double sizeX = Math.Abs(Math.Round((dwMinX - dwMaxX) * 304.8));
                                double sizeY = Math.Abs(Math.Round((dwMinY - dwmaxY) * 304.8));
                                if (sizeX == ductWidth || sizeY == ductWidth) { }
                                else
                                {
                                    isRect = true;
                                }
                            }
                        }
                    }


                    // The combined extent is padded by the clearance on each side and rounded to
                    // 0.1 mm; for example, 243.84 mm plus 100 mm becomes 343.8 mm.
                    double sizeHoleX = Math.Round((dwMaxX - dwMinX + 2 * txtzazor / 304.8) * 304.8, 1) / 304.8;
                    double sizeHoleY = Math.Round((dwmaxY - dwMinY + 2 * txtzazor / 304.8) * 304.8, 1) / 304.8;
                    double angle = 0;
                    double parCoord = 0;
                    if (isRect)
                    {
                        sizeHoleX = listCommuni[0].get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM).AsDouble() + 2 * txtzazor / 304.8;
                        sizeHoleY = listCommuni[0].get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).AsDouble() + 2 * txtzazor / 304.8;
                        Duct vent = listCommuni[0] as Duct;
                        ConnectorManager conManager = vent.ConnectorManager;
                        ConnectorSet allConnect = conManager.Connectors;
                        // Only the first connector is read, because the loop breaks after it. When
                        // the X component of its BasisY is neither 0 nor 1, the angle from BasisY
                        // to the Y axis is used; parCoord keeps that component for the helper
                        // either way.
                        if (allConnect.Size > 0)
                        {
                            foreach (Connector conInput in allConnect)
                            {
                                Autodesk.Revit.DB.Transform transform = conInput.CoordinateSystem;
                                if (transform != null)
                                {
                                    parCoord = transform.BasisY.X;
                                    if (parCoord != 1 && parCoord != 0)
                                    {
                                        angle = transform.BasisY.AngleTo(XYZ.BasisY);
                                    }
                                }
                                break;
                            }
                        }
                    }
                    // The larger padded side is passed as the size for a round floor opening.
                    double maxSizehole = 0;
                    if (sizeHoleX > sizeHoleY) maxSizehole = sizeHoleX;
                    else maxSizehole = sizeHoleY;

                    XYZ pointForInputL1 = new XYZ((dwMinX + dwMaxX) / 2, (dwMinY + dwmaxY) / 2, 0);
                    XYZ pointForInputL2 = new XYZ((dwMinX + dwMaxX) / 2, (dwMinY + dwmaxY) / 2, 10);

                    Line lineFlor = Line.CreateBound(pointForInputL1, pointForInputL2);
                    // StandGorHolesHelper.StandGorHole places and sizes the floor opening at the
                    // extent centre with the rectangular or round type chosen on the form. A null
                    // result means nothing was placed, and nothing is added to l.
                    FamilyInstance florOpening = StandGorHolesHelper.StandGorHole(doc, f1.rbtRectHole.Checked, pointForInputL1, PryamougHole1, KrugloeHole1, genLevel, sizeHoleX, sizeHoleY, maxSizehole, txtOkrug, putProject, isRect, angle, parCoord, f1.chbxAutoDetectFloors.Checked);
                    if (florOpening != null) l.Add(florOpening);
                }
                #endregion

                // Regeneration makes the new instances' geometry and parameters current before
                // they are recorded and classified.
                doc.Regenerate();

                // Every opening created by this run is recorded with the user and project name
                // from the earlier checks.
                HelperHoles.WriteInESAboutCreatingHole(doc, l, projectname, user);

                // Only openings that HoleInfoClass classifies as vertical take part in the union
                // step.
                IEnumerable<HoleInfoClass> holeVertical = l
                    .Select(x => new HoleInfoClass(x))
                    .ToList()
                  .Where(x => x.typeHoleLoc == typeHoleLocation.vert)
                  .ToList();

                SettingForUnionHole settingForUnionHole = new SettingForUnionHole();
                if (settingForUnionHole.union)
                {
                    List<LevelInfoForSearchPoint> levelInfoForSearchPoints = LevelInfoForSearchPoint.GetAllInfosLevels(doc);
                    var allVertNewInfos = holeVertical.Select(x => new HoleInfoForUnion(x, settingForUnionHole)).ToList();
                    // UnionVertNewHoles receives the whole list by ref and may change it or delete
                    // instances. Entries that became null or whose instance is no longer valid are
                    // skipped.
                    for (int i = 0; i < allVertNewInfos.Count; i++)
                    {
                        HoleInfoForUnion currentHole = allVertNewInfos[i];
                        if (currentHole == null) continue;
                        if (!currentHole.holeInfoClass.hole.IsValidObject) continue;
                        UnionHoleHelper.UnionVertNewHoles(currentHole, ref allVertNewInfos, levelInfoForSearchPoints, PryamougHole, false, true);
                    }

                    // Instances removed by the union drop out here. Any valid opening in the union
                    // list that was not in the original set is recorded by a second write call, so
                    // it is recorded just like the first batch.
                    List<ElementId> ListOldIds = l.Where(x => x.IsValidObject).Select(h => h.Id).ToList();

                    var allHolesWork = allVertNewInfos.Where(x => x.holeInfoClass.hole.IsValidObject && !ListOldIds.Contains(x.holeInfoClass.elId))
                        .Select(x => x.holeInfoClass.hole).ToList();
                    if (allHolesWork.Count > 0)
                        HelperHoles.WriteInESAboutCreatingHole(doc, allHolesWork, projectname, user);

                }
                // Commit runs only when every earlier step finished without an early return.
                tr.Commit();
                return Result.Succeeded;
            }
        }
    }
}
