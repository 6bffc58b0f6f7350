/*
 * Picks obstruction elements from a saved list of category and type-name pairs and flattens their
 * geometry into model-space solids. It then measures, for each marker family instance ("ball"),
 * how long it sees the sun, using the active view's one-day sun study. GetAllWorkSolids relies on
 * Parse to read the setting, then on GetValidSolids, Collect and IsGoodSolid to turn each element
 * into solids that have volume. CalculateSun receives that solid list and the settings form, and
 * runs inside one transaction. It samples sun directions, casts a ray from each ball against the
 * solids, and draws one filled region per lit run. Each region is stamped with the ball id and its
 * duration, and the total is written back to the ball.
 */
using Autodesk.Revit.DB;
using GARDELIX;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace BriraRel
{
    /// <summary>
    /// Stateless helpers; the only shared value is the volume threshold below, so the methods can
    /// be called in any order, as long as CalculateSun gets the solids produced by
    /// GetAllWorkSolids.
    /// </summary>
    public static class HelperCalculateSun
    {
        /// <summary>
        /// Volume threshold in Revit's internal cubic feet; solids whose volume is at or below it
        /// are dropped as empty.
        /// </summary>
        private const double VolumeEps = 1e-9;

        /// <summary>
        /// Builds the obstruction list from three filters in turn: modelled elements of the
        /// configured categories, then import instances, then design options. Each surviving
        /// element is converted to solids, and an element whose geometry throws contributes
        /// nothing. With onView set, only elements visible in the active view are collected. When
        /// hasVarints is set, ListVariants holds the design option names to keep.
        /// </summary>
        public static List<Solid> GetAllWorkSolids(Document doc, bool onView, bool hasVarints, List<string> ListVariants)
        {
            List<Solid> solids = new List<Solid>();
            // The stored value uses the Category->TypeName;Category->TypeName format that Parse
            // reads; an empty setting yields no pairs and so no solids.
            string str = new Config("").Read("FrmInsolConstrtreeConstructions", "");
            List<CategoryElement> categoryElements = Parse(str);
            List<Autodesk.Revit.DB.Element> list = new List<Autodesk.Revit.DB.Element>();
            // Only categories in FrmInsolConstr.structuralCategories are considered, whatever
            // other categories appear in the setting.
            foreach (Autodesk.Revit.DB.BuiltInCategory structuralCategory in FrmInsolConstr.structuralCategories)
            {
                // Categories that do not exist in this document return null and are skipped.
                if (Category.GetCategory(doc, structuralCategory) != null)
                {
                    string nameCat = Category.GetCategory(doc, structuralCategory).Name;
                    List<CategoryElement> elements = categoryElements.Where((CategoryElement x) => x.Category == nameCat).ToList();
                    if (elements.Count > 0)
                    {
                        List<Autodesk.Revit.DB.Element> elements2 = new List<Autodesk.Revit.DB.Element>();
                        // Instances without a resolvable type are discarded here, so the type-name
                        // lookup below can call doc.GetElement on the type id without a null
                        // check.
                        if (onView)
                            elements2 = (from x in new FilteredElementCollector(doc, doc.ActiveView.Id).OfCategory(structuralCategory).WhereElementIsNotElementType().ToList()
                                         where x.GetTypeId() != null && doc.GetElement(x.GetTypeId()) != null
                                         select x).ToList();
                        else
                            elements2 = (from x in new FilteredElementCollector(doc).OfCategory(structuralCategory).WhereElementIsNotElementType().ToList()
                                         where x.GetTypeId() != null && doc.GetElement(x.GetTypeId()) != null
                                         select x).ToList();
                        List<string> list2 = (from x in elements where x.Category == nameCat select x.ElementName).Distinct().ToList();
                        // An instance is kept when its type name exactly matches a configured
                        // name, case included; duplicate pairs were collapsed by Distinct above.
                        List<Autodesk.Revit.DB.Element> collection = (from x in elements2
                                                                      where list2.Contains(doc.GetElement(x.GetTypeId()).Name)
                                                                      select x).ToList();
                        list.AddRange(collection);
                    }
                }
            }
            // Import instances are matched the same way, under pairs whose category text equals
            // what TR.GT returns for "CADLink". Any exception in this block is swallowed, so a
            // failing import simply adds nothing.
            try
            {
                List<CategoryElement> elements3 = categoryElements.Where((CategoryElement x) => x.Category == TR.GT("CADLink")).ToList();
                if (elements3.Count > 0)
                {
                    List<Autodesk.Revit.DB.Element> elements4 = new List<Autodesk.Revit.DB.Element>();
                    if (onView)
                        elements4 = new FilteredElementCollector(doc, doc.ActiveView.Id).OfClass(typeof(ImportInstance)).WhereElementIsNotElementType().ToList();
                    else
                        elements4 = new FilteredElementCollector(doc).OfClass(typeof(ImportInstance)).WhereElementIsNotElementType().ToList();
                    if (elements4.Count > 0)
                    {
                        List<string> list3 = (from x in elements3 select x.ElementName).Distinct().ToList();
                        List<Autodesk.Revit.DB.Element> collection2 = (from x in elements4
                                                                       where list3.Contains(doc.GetElement(x.GetTypeId()).Name)
                                                                       select x).ToList();
                        list.AddRange(collection2);
                    }
                }
            }
            catch
            {
            }
            try
            {
                // Elements with no design option are always kept. Elements in an option are kept
                // only if that option's name is in ListVariants. An exception here leaves the list
                // unfiltered.
                if (hasVarints)
                    list = list.Where((Autodesk.Revit.DB.Element x) => (x.DesignOption == null) || ListVariants.Contains(x.DesignOption.Name)).ToList();
            }
            catch
            {
            }
            // Each element is handled on its own, so one bad geometry does not stop the rest.
            foreach (Autodesk.Revit.DB.Element element in list)
            {
                try
                {
                    List<Solid> validSolids = GetValidSolids(element);
                    if (validSolids.Count > 0)
                        solids.AddRange(validSolids.ToArray());
                }
                catch
                {
                }
            }
            return solids;
        }

        /// <summary>
        /// Turns "Walls-&gt;Basic Wall;Floors-&gt;Slab 200" into two pairs: (Walls, Basic Wall) and
        /// (Floors, Slab 200). Empty segments between semicolons are skipped, and duplicate pairs
        /// are kept. The input must not be null.
        /// </summary>
        public static List<CategoryElement> Parse(string input)
        {
            var list = new List<CategoryElement>();

            // Разделяем по ';'
            var pairs = input.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (var pair in pairs)
            {
                // Разделяем по '->'
                var parts = pair.Split(new[] { "->" }, StringSplitOptions.None);

                // A segment such as "A->B->C" splits into three parts and is dropped, as is "A->"
                // or "->B". Parts are not trimmed, so " Walls" with a leading space never matches
                // a category name.
                if (parts.Length == 2 && !string.IsNullOrWhiteSpace(parts[0]) && !string.IsNullOrWhiteSpace(parts[1]))
                {
                    list.Add(new CategoryElement
                    {
                        Category = parts[0],
                        ElementName = parts[1]
                    });
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the solids of one element in model coordinates, or an empty list for a null
        /// element, for geometry that throws, or for no geometry. Every top-level object starts
        /// from the identity transform.
        /// </summary>
        public static List<Solid> GetValidSolids(Autodesk.Revit.DB.Element element)
        {
            List<Solid> result = new List<Solid>();

            if (element == null)
                return result;

            // Fine detail gives the most complete solids; invisible objects are excluded so that
            // hidden helper geometry does not block the sun.
            Options opt = new Options
            {
                DetailLevel = ViewDetailLevel.Fine,
                ComputeReferences = true,
                IncludeNonVisibleObjects = false
            };

            GeometryElement geometryElement;
            try
            {
                geometryElement = element.get_Geometry(opt);
            }
            catch
            {
                return result;
            }

            if (geometryElement == null)
                return result;

            foreach (GeometryObject obj in geometryElement)
                Collect(obj, Transform.Identity, result);

            return result;
        }

        /// <summary>
        /// Recursively walks geometry and appends solids that pass IsGoodSolid, with tr mapping the
        /// current level into model space. Curves, meshes and any other object types fall through
        /// every branch and are ignored.
        /// </summary>
        private static void Collect(GeometryObject obj, Transform tr, List<Solid> solids)
        {
            if (obj == null)
                return;

            Solid solid = obj as Solid;
            if (solid != null)
            {
                Solid s = solid;

                // The identity check skips the copy for top-level solids; if transforming fails,
                // only this solid is lost.
                if (tr != null && !tr.IsIdentity)
                {
                    try { s = SolidUtils.CreateTransformed(s, tr); }
                    catch { return; }
                }

                if (IsGoodSolid(s))
                    solids.Add(s);

                return;
            }

            // Geometry instance: collect symbol geometry with the combined transform
            GeometryInstance inst = obj as GeometryInstance;
            if (inst != null)
            {
                // Multiply applies the instance transform first and the parent transform second.
                // For an instance nested in another instance, symbol points therefore go through
                // both placements and land in model space.
                Transform compositeTr = (tr != null && !tr.IsIdentity)
                                        ? tr.Multiply(inst.Transform)
                                        : inst.Transform;

                GeometryElement symGeom = null;
                try
                {
                    // Symbol geometry comes back in the family's own coordinates, which is why
                    // compositeTr must be passed down; a failure here yields no solids for this
                    // instance.
                    symGeom = inst.GetSymbolGeometry();
                }
                catch { }

                if (symGeom != null)
                {
                    foreach (GeometryObject o in symGeom)
                        Collect(o, compositeTr, solids);
                }

                return;
            }

            // Nested GeometryElement
            GeometryElement ge = obj as GeometryElement;
            // A nested GeometryElement carries no placement of its own, so the transform passes
            // through unchanged.
            if (ge != null)
            {
                foreach (GeometryObject o in ge)
                    Collect(o, tr, solids);
            }
        }

        /// <summary>
        /// Accepts a solid only if it has at least one face and a volume readable above VolumeEps;
        /// a volume getter that throws counts as rejection.
        /// </summary>
        private static bool IsGoodSolid(Solid s)
        {
            if (s == null)
                return false;

            if (s.Faces == null || s.Faces.Size == 0)
                return false;

            double vol;
            try { vol = s.Volume; }
            catch { return false; }

            if (vol <= VolumeEps)
                return false;

            return true;
        }

        /// <summary>
        /// Reads every setting from the form, validates the sun study, builds the list of sun
        /// directions, and then processes each ball in turn. Any return before Commit leaves the
        /// using block with the transaction still open, so disposing it rolls back every change
        /// made in this call, including balls already processed.
        /// </summary>
        public static void CalculateSun(FrmCalculateSun f1, Document doc, Autodesk.Revit.UI.UIDocument uidoc, List<Solid> solids)
        {
            using (Transaction transaction = new Transaction(doc))
            {
                transaction.Start($"BriraRel{TR.GT(" Расчет инсоляции")}");

                // Both lengths are entered in metres; below they are multiplied by 1000 and
                // divided by 304.8 to get feet, Revit's internal length unit. Text that is not a
                // number throws here.
                double OutlineLengthForSun = Convert.ToDouble(f1.tbx2.Text);
                double RentgenLengthForSun = Convert.ToDouble(f1.tbx3.Text);

                IList<Autodesk.Revit.DB.Element> hatchFilter = new FilteredElementCollector(doc).OfClass(typeof(FilledRegionType)).ToElements();
                string selectHatchType = f1.cbx2.Text;
                // The filled region type is chosen by exact name from cbx2; with several types of
                // the same name, the first one found wins.
                Autodesk.Revit.DB.Element selectHatch = hatchFilter.Where((Autodesk.Revit.DB.Element x) => x.Name == selectHatchType).Select((Autodesk.Revit.DB.Element x) => x).FirstOrDefault();

                if (selectHatch == null)
                {
                    System.Windows.Forms.MessageBox.Show(TR.GT("Не был найден выбранный тип штриховки, выберите другой!"));
                    return;
                }

                IList<Autodesk.Revit.DB.Element> basePoints = new FilteredElementCollector(doc).OfClass(typeof(BasePoint)).WhereElementIsNotElementType().ToElements();
                double projOrientation = 0;
                // The angle comes from the first base point whose category id value equals
                // -2001271; if none matches, the angle stays 0 and azimuths are used unrotated.
                foreach (Autodesk.Revit.DB.Element basePoint in basePoints)
                {
                    if (basePoint.Category.Id.Value == -2001271)
                    {
                        projOrientation = basePoint.get_Parameter(BuiltInParameter.BASEPOINT_ANGLETONORTH_PARAM).AsDouble();
                        break;
                    }
                }

                var dbView = (Autodesk.Revit.DB.View)doc.ActiveView;
                SunAndShadowSettings sunAndShadowSettings = dbView.SunAndShadowSettings;
                // The frame arithmetic below assumes a one-day study from sunrise to sunset in
                // 15-minute frames, so any other setup is refused before anything is modified.
                if (sunAndShadowSettings == null)
                {
                    System.Windows.Forms.MessageBox.Show(TR.GT("Солнце на текущем виде не настроено"));
                    return;
                }
                if (!sunAndShadowSettings.Visible)
                {
                    System.Windows.Forms.MessageBox.Show(TR.GT("Солнце на текущем виде не включено"));
                    return;
                }
                if (sunAndShadowSettings.SunAndShadowType != SunAndShadowType.OneDayStudy)
                {
                    System.Windows.Forms.MessageBox.Show(TR.GT("Солнце на текущем виде не настроено на 1 день. Измените настройки солнца на активном виде."));
                    return;
                }
                if (sunAndShadowSettings.TimeInterval != SunStudyTimeInterval.Minutes15)
                {
                    System.Windows.Forms.MessageBox.Show(TR.GT("Солнце на текущем виде не настроено на 15 минут. Измените настройки солнца на активном виде."));
                    return;
                }
                if (!sunAndShadowSettings.SunriseToSunset)
                {
                    System.Windows.Forms.MessageBox.Show(TR.GT("Солнце на текущем виде не от восхода до заката. Измените настройки солнца на активном виде."));
                    return;
                }

                double NumberOfFrames = sunAndShadowSettings.NumberOfFrames;

                List<XYZ> sunOrientation = new List<XYZ>();
                double.TryParse(f1.tbxSunrise.Text, out double timeSunrise);
                double.TryParse(f1.tbxSunset.Text, out double timeSunset);
                // The sunrise and sunset texts are minute offsets turned into frame counts; text
                // that fails to parse counts as 0. Example: sunrise 60 and sunset 30 with 50
                // frames give step1 = 4 + 1 = 5 and step2 = 50 - 2 - 1 = 47. Frames 5 to 47
                // inclusive are then sampled. Math.Round rounds halves to even, so 7.5 minutes
                // (0.5 frame) rounds to 0.
                int step1 = (int)Math.Round(timeSunrise / 15);
                step1 = step1 + 1;
                double step2 = NumberOfFrames - (int)Math.Round(timeSunset / 15);
                step2 = step2 - 1;

                bool f = true;
                XYZ xyz1 = new XYZ();
                double step = Convert.ToDouble(f1.cbx3.Text);

                // Each frame becomes a direction vector. The Y axis is tilted up by the frame
                // altitude about X, giving (0, cos alt, sin alt). It is then turned about Z by 2π
                // − (azimuth − project angle), which equals a clockwise turn by that difference.
                while (step1 <= step2)
                {
                    XYZ x2p = XYZ.BasisY;
                    var altitude = sunAndShadowSettings.GetFrameAltitude(step1);
                    Transform t1 = Transform.CreateRotation(XYZ.BasisX, altitude);
                    XYZ xyz2 = t1.OfVector(x2p);

                    double dd = sunAndShadowSettings.GetFrameAzimuth(step1) - projOrientation;
                    double a = (Math.PI * 2) - dd;
                    Transform t = Transform.CreateRotation(XYZ.BasisZ, a);
                    XYZ xyz3 = t.OfVector(xyz2);
                    step1 = step1 + 1;

                    // After the first frame, the 15-minute gap to the previous direction is filled
                    // with straight-line blends. Example: step 5 gives shag 3, adding points at
                    // 1/3, 2/3 and 3/3 of the way, the last being the frame itself. So consecutive
                    // samples are step minutes apart; step must be positive.
                    if (!f)
                    {
                        var shag = Convert.ToInt32(15 / step);
                        for (int i = 1; i <= shag; i++)
                        {
                            sunOrientation.Add((xyz3 - xyz1) * (step * i) / 15 + xyz1);
                        }
                    }
                    if (f)
                    {
                        sunOrientation.Add(xyz3);
                        f = false;
                    }
                    xyz1 = xyz3;
                }

                // Balls come from the current selection when rbt1 is checked, or from every
                // generic model instance when rbt2 is checked. In both cases only instances whose
                // family name equals cbx1 count. With neither checked, the list stays empty and
                // the transaction commits with no changes.
                List<Autodesk.Revit.DB.Element> balls = new List<Autodesk.Revit.DB.Element> { };

                if (f1.rbt1.Checked == true)
                {
                    Autodesk.Revit.UI.Selection.Selection selection = uidoc.Selection;
                    ICollection<ElementId> selectedIds = selection.GetElementIds();
                    foreach (ElementId id in selectedIds)
                    {
                        if (doc.GetElement(id) is FamilyInstance)
                        {
                            var shar = doc.GetElement(id) as FamilyInstance;
                            if (shar.Symbol.FamilyName == f1.cbx1.Text)
                                balls.Add(doc.GetElement(id));
                        }
                    }
                    if (balls.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(TR.GT("Семейства шариков не были выбраны. Выберите семейства. по которым необходимо выполнить расчет и запустите плагин заново."));
                        return;
                    }
                }
                if (f1.rbt2.Checked == true)
                {
                    List<Autodesk.Revit.DB.Element> balls2 = (from x in new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_GenericModel).WhereElementIsNotElementType().ToElements()
                                                              where x is FamilyInstance && ((FamilyInstance)x).Symbol.FamilyName == f1.cbx1.Text
                                                              select x).ToList();
                    balls = (from x in balls2
                             where x is FamilyInstance && ((FamilyInstance)x).Symbol.FamilyName == f1.cbx1.Text
                             select x).ToList();
                    if (balls.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(TR.GT("Семейства шариков не были найдены"));
                        return;
                    }
                }
                // Each ball is handled independently; the variables below keep the state of the
                // lit run currently being traced for this ball.
                foreach (Autodesk.Revit.DB.Element ball in balls)
                {
                    string sunHours = "";

                    FilteredElementCollector familyTypes = new FilteredElementCollector(doc, doc.ActiveView.Id);
                    IList<Autodesk.Revit.DB.Element> SunData = familyTypes.OfCategory(BuiltInCategory.OST_DetailComponents).WhereElementIsNotElementType().ToElements();
                    List<ElementId> elemForDelete = new List<ElementId>() { };
                    // Removes detail components in the active view whose Comments hold this ball's
                    // id, the same stamp given to the filled regions created below, so output from
                    // a previous run for this ball is replaced.
                    foreach (Autodesk.Revit.DB.Element valueSunDay in SunData)
                    {
                        string elementIdString = valueSunDay.get_Parameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS).AsString();
                        if (elementIdString == Convert.ToString(ball.Id.Value))
                        {
                            elemForDelete.Add(valueSunDay.Id);
                        }
                    }
                    doc.Delete(elemForDelete);

                    // The ball must be point-located; any other location kind makes this cast
                    // throw.
                    XYZ ballLocation = ((LocationPoint)ball.Location).Point;
                    XYZ testPoint1 = ballLocation + sunOrientation[0].Normalize() * OutlineLengthForSun * 1000 / 304.8;
                    int f3 = 0;
                    XYZ xyv1 = new XYZ();
                    XYZ xyz2 = new XYZ();
                    int count = 0;
                    XYZ xyz3 = new XYZ();
                    List<Curve> curves = new List<Curve>() { };
                    // f3 is 0 while the sun is blocked and 1 while inside a lit run. curves
                    // collects the outline of the current run: an edge from the ball out to the
                    // first horizontal point, edges between successive horizontal points, and a
                    // closing edge back to the ball.
                    for (int ss = 0; ss < sunOrientation.Count; ss++)
                    {
                        int flag = 0;
                        XYZ proj = sunOrientation[ss].Normalize();
                        // The test ray runs 1000 feet from the ball toward the sun; any solid it
                        // crosses sets flag to 1. A solid whose intersection throws is treated as
                        // not blocking.
                        XYZ testPoint = ballLocation + proj * 1000;
                        Line line1 = Line.CreateBound(ballLocation, testPoint);
                        Autodesk.Revit.DB.Plane plane = Autodesk.Revit.DB.Plane.CreateByThreePoints(ballLocation, testPoint, new XYZ(0, 0, 0));
                        SketchPlane sketch = SketchPlane.Create(doc, plane);
                        foreach (Solid solid1 in solids)
                        {
                            try
                            {
                                SolidCurveIntersection curvesfin = solid1.IntersectWithCurve(line1, new SolidCurveIntersectionOptions());
                                if (curvesfin.SegmentCount != 0)
                                {
                                    flag = 1; break;
                                }
                            }
                            catch
                            { }
                        }
                        // A blocked-to-lit transition starts a new outline at the ball. The outer
                        // point lies along the horizontal projection of the sun direction, at the
                        // outline length. With chbx1 checked, a model line of the ray length is
                        // also drawn toward the sun.
                        if ((flag == 0) && (f3 == 0))
                        {
                            XYZ xyz22 = new XYZ(sunOrientation[ss].Normalize().X, sunOrientation[ss].Normalize().Y, 0);
                            XYZ point11 = ballLocation + xyz22.Normalize() * OutlineLengthForSun * 1000 / 304.8;
                            Line line11 = Line.CreateBound(ballLocation, point11);
                            curves.Add(line11);
                            // First
                            if (f1.chbx1.Checked == true)
                            {
                                XYZ origin1 = new XYZ(0, 0, 0);
                                Autodesk.Revit.DB.Plane plane2 = Autodesk.Revit.DB.Plane.CreateByThreePoints(origin1, ballLocation, testPoint);
                                SketchPlane sketchPlane = SketchPlane.Create(doc, plane2);
                                Line line2 = Line.CreateBound(ballLocation, ballLocation + sunOrientation[ss].Normalize() * RentgenLengthForSun * 1000 / 304.8);
                                ModelLine modelLine = doc.Create.NewModelCurve(line2, sketchPlane) as ModelLine;
                            }
                        }

                        // Inside a run, the new edge starts at xyv1, the previous sample's
                        // horizontal point, and ends at the horizontal point. The time count
                        // grows by one step per sample, so the first sample of a run adds no
                        // minutes.
                        if ((flag == 0) && (f3 == 1))
                        {
                            XYZ proj1 = new XYZ(sunOrientation[ss].Normalize().X, sunOrientation[ss].Normalize().Y, 0);
                            XYZ point11 = ballLocation + proj1.Normalize() * OutlineLengthForSun * 1000 / 304.8;
                            Curve curve11 = Line.CreateBound(xyv1, point11);
                            curves.Add(curve11);
                            count += Convert.ToInt32(step);
                        }
                        // Set only after both branches above, so the sample that opens a run is
                        // not also treated as a continuation.
                        if (flag == 0) f3 = 1;
                        // A lit-to-blocked transition closes the outline from xyv1, the previous
                        // sample's horizontal point, back to the ball. The stored count becomes
                        // the duration of the run just ended.
                        if ((flag != 0) && (f3 != 0))
                        {
                            List<CurveLoop> curveLoops = new List<CurveLoop>() { };
                            f3 = 0;
                            Curve curve1 = Line.CreateBound(xyv1, ballLocation);
                            curves.Add(curve1);
                            CurveLoop outCurve = new CurveLoop();
                            foreach (Curve ent in curves)
                            {
                                outCurve.Append(ent);
                            }
                            if (f1.chbx1.Checked == true)
                            {
                                XYZ origin1 = new XYZ(0, 0, 0);
                                Autodesk.Revit.DB.Plane plane2 = Autodesk.Revit.DB.Plane.CreateByThreePoints(origin1, ballLocation, xyv1);
                                SketchPlane sketch2 = SketchPlane.Create(doc, plane2);
                                Line line2 = Line.CreateBound(ballLocation, xyv1);
                                ModelLine modelLine = doc.Create.NewModelCurve(line2, sketch2) as ModelLine;
                            }
                            curveLoops.Add(outCurve);
                            // A run with a single lit sample has only its two ball edges, so no
                            // region is made; its count is still 0, since the opening sample adds
                            // no minutes.
                            if (curves.Count > 2)
                            {
                                FilledRegion fr = FilledRegion.Create(doc, selectHatch.Id, doc.ActiveView.Id, curveLoops);
                                fr.get_Parameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS).Set(Convert.ToString(ball.Id.Value));
                                // Integer division splits minutes into hours and remainder: count
                                // 95 gives ch "1" and mn "35", so the Mark reads 1, the hours
                                // label, 35, the minutes label.
                                string ch = Convert.ToString(count / 60);
                                string mn = Convert.ToString(count - (count / 60) * 60);

                                fr.get_Parameter(BuiltInParameter.ALL_MODEL_MARK).Set(Convert.ToString(ch + TR.GT("ч.") + mn + TR.GT("мин.")));
                                // sunHours collects each run's minutes as a comma list, for
                                // example "95,40", which is later summed or written as is.
                                if (sunHours != "")
                                    sunHours += "," + Convert.ToString(count);
                                else
                                    sunHours += Convert.ToString(count);
                                count = 0;
                                // With chbx2 checked, the text of ball parameter cbx4 is copied to
                                // region parameter cbx5. If cbx6 is set, it receives mn + ch × 60,
                                // which equals count. Missing parameters only show a message, and
                                // processing continues.
                                if (f1.chbx2.Checked == true)
                                {
                                    if (ball.GetParameters(f1.cbx4.Text).Count != 0)
                                    {
                                        string zn = ball.GetParameters(f1.cbx4.Text).First().AsString();
                                        if (fr.GetParameters(f1.cbx5.Text).Count != 0)
                                        {
                                            fr.LookupParameter(f1.cbx5.Text).Set(zn);
                                        }
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show(TR.GT("В категории элементов узлов не был найден параметр ") + f1.cbx5.Text);
                                        }
                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show(TR.GT("В семействе инсоляционного шарика не был найден параметр ") + f1.cbx4.Text);
                                    }
                                    if (!String.IsNullOrEmpty(f1.cbx6.Text))
                                    {
                                        if (fr.GetParameters(f1.cbx6.Text).Count != 0)
                                        {
                                            fr.LookupParameter(f1.cbx6.Text).Set(Convert.ToDouble(mn) + Convert.ToDouble(ch) * 60);
                                        }
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show(TR.GT("В категории элементов узлов не был найден параметр ") + f1.cbx6.Text);
                                        }
                                    }
                                }
                            }
                            // The loop list is rebuilt on the next run, so clearing curves is what
                            // separates one run's outline from the next.
                            curveLoops.Clear();
                            curves.Clear();
                        }

                        // A run still lit at the last sample is closed here. When that sample also
                        // opened the run, the outline has just two edges and no region is created.
                        if ((flag == 0) && (f3 == 1) && (sunOrientation.Count - 1 == ss))
                        {
                            if (f1.chbx1.Checked == true)
                            {
                                XYZ origin1 = new XYZ(0, 0, 0);
                                Autodesk.Revit.DB.Plane plane2 = Autodesk.Revit.DB.Plane.CreateByThreePoints(origin1, ballLocation, testPoint);
                                SketchPlane sketch2 = SketchPlane.Create(doc, plane2);
                                Line line2 = Line.CreateBound(ballLocation, ballLocation + sunOrientation[ss].Normalize() * RentgenLengthForSun * 1000 / 304.8);
                                ModelLine modelLine = doc.Create.NewModelCurve(line2, sketch2) as ModelLine;
                            }
                            List<CurveLoop> curveLoops = new List<CurveLoop>() { };
                            XYZ proj1 = new XYZ(sunOrientation[ss].Normalize().X, sunOrientation[ss].Normalize().Y, 0);
                            XYZ point11 = ballLocation + proj1.Normalize() * OutlineLengthForSun * 1000 / 304.8;
                            // Closes from the current sample's horizontal point, because xyv1
                            // still holds the previous sample at this point in the loop.
                            Curve curve1 = Line.CreateBound(point11, ballLocation);
                            curves.Add(curve1);
                            CurveLoop outCurve = new CurveLoop();
                            foreach (Curve ent in curves)
                            {
                                outCurve.Append(ent);
                            }
                            curveLoops.Add(outCurve);
                            if (curves.Count > 2)
                            {
                                FilledRegion fr = FilledRegion.Create(doc, selectHatch.Id, doc.ActiveView.Id, curveLoops);
                                fr.get_Parameter(BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS).Set(Convert.ToString(ball.Id.Value));
                                string ch = Convert.ToString(count / 60);
                                string mn = Convert.ToString(count - (count / 60) * 60);

                                fr.get_Parameter(BuiltInParameter.ALL_MODEL_MARK).Set(Convert.ToString(ch + TR.GT("ч.") + mn + TR.GT("мин.")));
                                if (sunHours != "")
                                    sunHours += "," + Convert.ToString(count);
                                else
                                    sunHours += Convert.ToString(count);
                                count = 0;
                                if (f1.chbx2.Checked == true)
                                {
                                    if (ball.GetParameters(f1.cbx4.Text).Count != 0)
                                    {
                                        string zn = ball.GetParameters(f1.cbx4.Text).First().AsString();
                                        if (fr.GetParameters(f1.cbx5.Text).Count != 0)
                                        {
                                            fr.LookupParameter(f1.cbx5.Text).Set(zn);
                                        }
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show(TR.GT("В категории элементов узлов не был найден параметр ") + f1.cbx5.Text);
                                        }
                                    }
                                    else
                                    {
                                        System.Windows.Forms.MessageBox.Show(TR.GT("В семействе инсоляционного шарика не был найден параметр ") + f1.cbx4.Text);
                                    }
                                    if (!String.IsNullOrEmpty(f1.cbx6.Text))
                                    {
                                        if (fr.GetParameters(f1.cbx6.Text).Count != 0)
                                        {
                                            fr.LookupParameter(f1.cbx6.Text).Set(Convert.ToDouble(mn) + Convert.ToDouble(ch) * 60);
                                        }
                                        else
                                        {
                                            System.Windows.Forms.MessageBox.Show(TR.GT("В категории элементов узлов не был найден параметр ") + f1.cbx6.Text);
                                        }
                                    }
                                }
                            }
                        }
                        // Stores this sample's horizontal outer point as xyv1, the start of the
                        // next edge or of the closing edge.
                        XYZ projBall = new XYZ(sunOrientation[ss].Normalize().X, sunOrientation[ss].Normalize().Y, 0);
                        xyv1 = ballLocation + projBall.Normalize() * OutlineLengthForSun * 1000 / 304.8;
                        xyz2 = ballLocation + sunOrientation[ss].Normalize() * RentgenLengthForSun * 1000 / 304.8;
                    }
                    if (ball.GetParameters(TR.GT("Инсоляция")) != null)
                    {
                        if (f1.chbx3.Checked == true)
                        {
                            // Totals the per-run minutes: "95,40" gives 135. Empty entries, as
                            // when sunHours is "", are skipped.
                            double numSumHaours = 0;
                            string[] numSumHaoursStr = sunHours.Split(',');
                            if (numSumHaoursStr.Length != 0)
                            {
                                foreach (string strSum in numSumHaoursStr)
                                {
                                    if (!string.IsNullOrEmpty(strSum))
                                    {
                                        double doubleSum = Convert.ToDouble(strSum);
                                        numSumHaours += doubleSum;
                                    }
                                }
                            }
                            if (ball.GetParameters(f1.cbxParameterBalls.Text).Count != 0)
                            {
                                // A text parameter receives either the comma list, when
                                // chbxUseCommon is checked, or the total. A number parameter
                                // receives the total minutes. A time parameter receives the total
                                // × 60, so 135 becomes 8100. Other storage types are left
                                // unchanged.
                                Autodesk.Revit.DB.Parameter param = ball.GetParameters(f1.cbxParameterBalls.Text).FirstOrDefault();
                                //Если парам. текст
                                if (param.StorageType == StorageType.String)
                                {
                                    if (f1.chbxUseCommon.Checked)
                                        ball.LookupParameter(f1.cbxParameterBalls.Text).Set(sunHours);
                                    else
                                        ball.LookupParameter(f1.cbxParameterBalls.Text).Set(Convert.ToString(numSumHaours));
                                }
                                if (param.StorageType == StorageType.Double)
                                {
                                    //Если парам число
                                    if (param.Definition.GetDataType() == SpecTypeId.Number)
                                    {
                                        ball.LookupParameter(f1.cbxParameterBalls.Text).Set(numSumHaours);
                                    }
                                    //Если парам время
                                    if (param.Definition.GetDataType() == SpecTypeId.Time)
                                    {
                                        ball.LookupParameter(f1.cbxParameterBalls.Text).Set(numSumHaours * 60);
                                    }
                                }
                            }
                            else
                            {
                                // Returning here skips Commit, so all regions and values written
                                // in this call, for every ball, are rolled back.
                                System.Windows.Forms.MessageBox.Show(TR.GT("Не найден параметр ") + f1.cbxParameterBalls.Text + TR.GT(" в семействе"));
                                return;
                            }
                        }
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show(TR.GT("Не найден параметр Инсоляция в семействе"));
                        return;
                    }
                }
                // Deletions, regions, model lines and parameter values for all balls persist only
                // through this single commit.
                transaction.Commit();
            }
        }
    }
}
