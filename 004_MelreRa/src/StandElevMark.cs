/*
 * Places spot elevation marks on pipes, ducts and cable trays in a Revit section or elevation
 * view. Execute checks the licence, logs a usage record, fills the settings form with the names of
 * spot elevation types, and then requires a section or elevation view and a confirmed form.
 * HelpWelding.PreparePlane gives that view a sketch plane in its own committed transaction, before
 * the main transaction starts, so the later point picks have a work plane. Inside the main
 * transaction, elements are gathered by category or by picking. Each element's solid edges give
 * its lowest and highest points and its view geometry gives an axis line. Marks for the checked
 * orientations are then placed, with leaders ending at one picked point.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using System.IO;
using Torrefen;

namespace MelreRa
{
    /// <summary>
    /// Manual mode lets the command open its own transactions: one in SetSketchPlane and the main
    /// one in Execute.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(TransactionMode.Manual)]
    public class StandElevMark : IExternalCommand
    {
        /// <summary>
        /// The active document and its UI wrapper are set at the start of Execute, and the later
        /// selection and creation calls read them.
        /// </summary>
        private UIDocument uidoc;
        private Document doc;
        /// <summary>
        /// The settings form stays referenced after ShowDialog returns, because its checked lists,
        /// radio button and combo boxes are read throughout the main transaction.
        /// </summary>
        private FrmStandElemMarks f1;
        /// <summary>
        /// Set to true when the dialog returns anything but OK, which ends the run before any model
        /// change.
        /// </summary>
        bool flag = false;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;

            string PluginName = "MelreRa";

            int kod = Torrefen.LicWorker.IsLicValid(PluginName);

            // Only codes 1, -1, 2 and 3 let the command continue; any other code opens the
            // activation form and returns Failed.
            if (Math.Abs(kod) != 1 && kod != 2 && kod != 3)
            {
                FActivateN f = new FActivateN(PluginName);
                f.ShowDialog();
                f.Dispose();

                return Result.Failed;
            }

            # region Статистика
            // Writes one usage record per run, with today's date, a count of 1 and a fixed plugin
            // label.
            ElriBex.StatPlugin stp = new ElriBex.StatPlugin();
            stp.dat = DateTime.Now.Date;
            stp.cnt = 1;
            stp.pluginname = "4.Инженерка: Проставление высотных отметок";
            ElriBex.DBStat.SaveStatPlugin(stp);
            #endregion


            List<BuiltInCategory> Cats = new List<BuiltInCategory>
            {
            BuiltInCategory.OST_PipeCurves,
            BuiltInCategory.OST_DuctCurves,
            BuiltInCategory.OST_CableTray
            };

            // These category ids filter manually picked elements, so only pipes, ducts and cable
            // trays are marked in that mode.
            List<ElementId> Elements = Cats.Select(x => Category.GetCategory(doc, x).Id).ToList();

            // Every spot dimension type is collected here, and this same list is later searched by
            // name to find the type for each mark.
            IList<Element> col = new FilteredElementCollector(doc).OfClass(typeof(SpotDimensionType)).WhereElementIsElementType().ToElements();

            // Only types whose style is spot elevation are offered in the form, sorted by name;
            // the form's combo boxes show these names.
            List<string> stylemarks = col.Where(x => x is SpotDimensionType && (x as SpotDimensionType).StyleType == DimensionStyleType.SpotElevation).Select(x => x.Name).ToList();
            List<SpotDimensionType> stylemarklist = col.Where(x => x is SpotDimensionType && (x as SpotDimensionType).StyleType == DimensionStyleType.SpotElevation).Select(x => x as SpotDimensionType).ToList();
            stylemarks.Sort();
            ViewType viewType = doc.ActiveView.ViewType;
            // Marks are only placed on sections and elevations. Any other view gets a message, and
            // the command ends with Succeeded rather than Failed.
            if (viewType != ViewType.Section && viewType != ViewType.Elevation)
            {
                MessageBox.Show(TR.GT("Перейдите на разрез"));
                return Result.Succeeded;
            }

            f1 = new FrmStandElemMarks(stylemarks);
            // Closing the window without "Готово" stops the run.
            flag = f1.ShowDialog() != DialogResult.OK;
            if (flag == true)
            {
                return Result.Succeeded;
            }

            int error = 0;
            // Runs before the main transaction starts, because SetSketchPlane opens and commits
            // its own transaction. An error code of 1 means the view type was rejected.
            HelpWelding.PreparePlane(this.doc, ref error);
            if (error == 1)
            {
                return Result.Succeeded;
            }
            using (Transaction bt = new Transaction(doc))
            {
                bt.Start("MelreRa" + TR.GT(" Проставление высотных отметок"));
                // Once bt is started, each early return below leaves it uncommitted, so it is
                // rolled back when the using block disposes it.
                var res_category = f1.clb1.CheckedItems;

                // An empty category list only matters in category mode (rbt1). In pick mode the
                // user's selection supplies the elements.
                if (res_category.Count == 0 && f1.rbt1.Checked)
                {
                    MessageBox.Show(TR.GT("Не выбраны категории"));
                    return Result.Succeeded;
                }
                var res_mark_orientation = f1.clb2.CheckedItems;
                if (res_mark_orientation.Count == 0)
                {
                    MessageBox.Show(TR.GT("Не выбрана ориентация высотной отметки"));
                    return Result.Succeeded;
                }
                // The "Верх" mark takes its type from cbx1, "Низ" from cbx2 and "Ось" from cbx3. A
                // type is required only for the orientations that are checked.
                if (f1.cbx1.SelectedItem == null && f1.clb2.CheckedItems.Contains(TR.GT("Верх")))
                {
                    MessageBox.Show(TR.GT("Тип высотной отметки для верха не выбран"));
                    return Result.Succeeded;
                }
                if (f1.cbx2.SelectedItem == null && f1.clb2.CheckedItems.Contains(TR.GT("Низ")))
                {
                    MessageBox.Show(TR.GT("Тип высотной отметки для низа не выбран"));
                    return Result.Succeeded;
                }
                if (f1.cbx3.SelectedItem == null && f1.clb2.CheckedItems.Contains(TR.GT("Ось")))
                {
                    MessageBox.Show(TR.GT("Тип высотной отметки для оси не выбран"));
                    return Result.Succeeded;
                }
                List<Element> els = new List<Element>();

                // Category mode takes every instance of the checked categories that the active
                // view collects. The labels are compared after translation through TR.GT, so they
                // must match the form's item text.
                if (f1.rbt1.Checked)
                {
                    List<string> l = f1.clb1.CheckedItems.Cast<string>().ToList();
                    if (l.Contains(TR.GT("Трубы"))) els.AddRange(new FilteredElementCollector(doc, doc.ActiveView.Id).OfCategory(BuiltInCategory.OST_PipeCurves).WhereElementIsNotElementType().ToElements().ToArray());
                    if (l.Contains(TR.GT("Воздуховоды"))) els.AddRange(new FilteredElementCollector(doc, doc.ActiveView.Id).OfCategory(BuiltInCategory.OST_DuctCurves).WhereElementIsNotElementType().ToElements().ToArray());
                    if (l.Contains(TR.GT("Кабельные лотки"))) els.AddRange(new FilteredElementCollector(doc, doc.ActiveView.Id).OfCategory(BuiltInCategory.OST_CableTray).WhereElementIsNotElementType().ToElements().ToArray());
                }

                if (!f1.rbt1.Checked)
                {
                    // Pick mode keeps only the picked elements whose category is one of the three
                    // in Elements; anything else is skipped silently.
                    IList<Reference> refer = uidoc.Selection.PickObjects(Autodesk.Revit.UI.Selection.ObjectType.Element, TR.GT("Выберите элементы"));
                    foreach (Reference refs in refer)
                    {
                        Element e = doc.GetElement(refs);
                        if (e.Category != null && Elements.Contains(e.Category.Id))
                        {
                            els.Add(e);
                        }
                    }
                }

                // Types are looked up by the combo boxes' text. StyleElevBottom comes from cbx1
                // and is applied to "Верх" marks, and StyleElevTop comes from cbx2 and is applied
                // to "Низ" marks.
                Element StyleElevBottom = col.Where(x => x.Name == f1.cbx1.Text).Select(x => x).FirstOrDefault();
                Element StyleElevTop = col.Where(x => x.Name == f1.cbx2.Text).Select(x => x).FirstOrDefault();
                Element StyleElevaxis = col.Where(x => x.Name == f1.cbx3.Text).Select(x => x).FirstOrDefault();

                XYZ p3 = null;
                XYZ p4 = null;
                // In category mode two picked points bound a height band. Only vertices strictly
                // between p3.Z and p4.Z count. Cancelling a pick ends the command, which rolls
                // back the transaction.
                if (f1.rbt1.Checked)
                {
                    try
                    {
                        p3 = uidoc.Selection.PickPoint(TR.GT("Укажите нижнюю точку"));
                    }

                    catch (Exception)
                    {
                        return Result.Succeeded;
                    }
                    double mi = p3.Z;

                    try
                    {
                        p4 = uidoc.Selection.PickPoint(TR.GT("Укажите верхнюю точку"));
                    }
                    catch (Exception)
                    {
                        return Result.Succeeded;
                    }
                    double ma = p4.Z;
                }
                XYZ pp = null;
                try
                {
                    // This point fixes the XY position of every leader's bend and end, so all
                    // marks line up at one place in the view.
                    pp = uidoc.Selection.PickPoint(TR.GT("Укажите точку начала отметки"));
                }
                catch (Exception)
                {
                    return Result.Succeeded;
                }

                XYZ pp1 = pp;
                // Holds the heights already given a top or bottom mark, across all elements, so a
                // second element at exactly the same height does not get a duplicate top or bottom
                // mark. Comparison is exact on doubles.
                List<double> used = new List<double>();
                foreach (Element instance in els)
                {
                    // vertex, edges and heights are parallel lists: index i holds a tessellated
                    // point, the edge it came from, and that point's Z.
                    List<XYZ> vertex = new List<XYZ>();
                    List<Edge> edges = new List<Edge>();
                    List<Curve> curs = new List<Curve>();
                    List<Line> lines = new List<Line>();
                    List<double> heights = new List<double>();
                    Autodesk.Revit.DB.Options opt = new Options();
                    var o27 = 0.0;
                    // Only a FamilyInstance contributes its transform origin Z as an offset; for
                    // other elements o27 stays 0. The offset is added to the bend height and to
                    // the keys in used.
                    if (instance is FamilyInstance)
                    {
                        FamilyInstance fm = instance as FamilyInstance;
                        o27 = fm.GetTransform().Origin.Z;
                    }
                    // ComputeReferences is needed so that edges and lines carry references that
                    // NewSpotElevation can attach to.
                    opt.ComputeReferences = true;
                    opt.IncludeNonVisibleObjects = false;
                    GeometryElement geomElem = instance.get_Geometry(opt);

                    foreach (GeometryObject geomObj in geomElem)
                    {
                        if (geomObj is Solid)
                        {
                            Solid solid = geomObj as Solid;
                            EdgeArray edgeArray = solid.Edges;
                            foreach (Edge edge in edgeArray)
                            {
                                IList<XYZ> points = edge.Tessellate();
                                foreach (XYZ p in points)
                                {
                                    // With a band set, points outside it are dropped. Without a
                                    // band, which happens only in pick mode, every tessellated
                                    // point is kept.
                                    if (p3 != null)
                                    {
                                        if (p.Z > p3.Z && p.Z < p4.Z)
                                        {
                                            vertex.Add(p);
                                            edges.Add(edge);
                                            heights.Add(p.Z);
                                        }
                                    }
                                    if (p3 == null)
                                    {
                                        if (!f1.rbt1.Checked)
                                        {
                                            vertex.Add(p);
                                            edges.Add(edge);
                                            heights.Add(p.Z);
                                        }
                                    }
                                }


                            }
                        }
                    }
                    opt.ComputeReferences = true;
                    // This second pass uses view-specific geometry with non-visible objects
                    // included, so that the element's axis line can be found.
                    opt.View = doc.ActiveView;
                    opt.IncludeNonVisibleObjects = true;
                    GeometryElement geomElem1 = instance.get_Geometry(opt);
                    foreach (GeometryObject geomObj in geomElem1)
                    {
                        if (geomObj is Line)
                        {
                            // Only the first qualifying line is kept. It must be horizontal to the
                            // millimetre (feet × 304.8, rounded), have linear references at both
                            // ends and be visible.
                            if (lines.Count == 0)
                            {
                                Line curve = geomObj as Line;
                                if (curve.Tessellate().Count == 2)
                                {
                                    double mark1 = Math.Round(curve.Tessellate()[0].Z * 304.8);
                                    double mark2 = Math.Round(curve.Tessellate()[1].Z * 304.8);
                                    if (mark1 == mark2)
                                    {
                                        Reference r1 = curve.GetEndPointReference(0);
                                        Reference r2 = curve.GetEndPointReference(1);
                                        bool ref1 = r1.ElementReferenceType == ElementReferenceType.REFERENCE_TYPE_LINEAR;
                                        bool ref2 = r2.ElementReferenceType == ElementReferenceType.REFERENCE_TYPE_LINEAR;
                                        if (ref1 && ref2)
                                        {
                                            if (curve.Visibility == Visibility.Visible)
                                            {
                                                lines.Add(curve);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (heights.Count > 0)
                    {
                        double maxHeight = heights.Max();
                        double minHeight = heights.Min();

                        Edge edgeLow = null, edgeMax = null;
                        XYZ pointLow = null, pointMax = null;
                        // Takes the first vertex at the minimum height whose edge has linear
                        // references at both ends and is a bound curve. For heights [3.0, 2.5,
                        // 2.5], index 1 is tested first, and index 2 only if index 1's edge fails.
                        for (int i = 0; i < vertex.Count; i++)
                        {
                            if (heights[i] == minHeight)
                            {
                                Reference r1 = edges[i].GetEndPointReference(0);
                                Reference r2 = edges[i].GetEndPointReference(1);
                                bool ref1 = r1.ElementReferenceType == ElementReferenceType.REFERENCE_TYPE_LINEAR;
                                bool ref2 = r2.ElementReferenceType == ElementReferenceType.REFERENCE_TYPE_LINEAR;
                                if (ref1 && ref2)
                                {
                                    if (edges[i].AsCurve().IsBound)
                                    {
                                        edgeLow = edges[i];
                                        pointLow = vertex[i];
                                        break;
                                    }
                                }
                            }
                        }


                        // Same search as above for the maximum height. If no edge at that height
                        // qualifies, edgeMax stays null and no top mark is placed.
                        for (int i = 0; i < vertex.Count; i++)
                        {
                            if (heights[i] == maxHeight)
                            {
                                Reference r1 = edges[i].GetEndPointReference(0);
                                Reference r2 = edges[i].GetEndPointReference(1);
                                bool ref1 = r1.ElementReferenceType == ElementReferenceType.REFERENCE_TYPE_LINEAR;
                                bool ref2 = r2.ElementReferenceType == ElementReferenceType.REFERENCE_TYPE_LINEAR;
                                if (ref1 && ref2)
                                {
                                    if (edges[i].AsCurve().IsBound)
                                    {
                                        edgeMax = edges[i];
                                        pointMax = vertex[i];
                                        break;
                                    }
                                }
                            }
                        }

                        if (f1.clb2.CheckedItems.Contains(TR.GT("Низ")))
                        {
                            if (edgeLow != null)
                            {
                                Reference r = null;
                                // Matches pointLow to one end of its edge by rounding X, Y and Z
                                // to whole millimetres. For example, (1.0, 2.0, 0.5) ft becomes
                                // (305, 610, 152). A tessellated interior point matches neither
                                // end, so r stays null and no bottom mark is made.
                                for (int k = 0; k < 2; k++)
                                {
                                    XYZ p = edgeLow.AsCurve().GetEndPoint(k);
                                    if (Math.Round(p.X * 304.8) == Math.Round(pointLow.X * 304.8) && Math.Round(p.Y * 304.8) == Math.Round(pointLow.Y * 304.8) && Math.Round(p.Z * 304.8) == Math.Round(pointLow.Z * 304.8))
                                    {
                                        r = edgeLow.GetEndPointReference(k);
                                        if (r != null)
                                        {
                                            break;
                                        }
                                    }
                                }
                                if (!used.Contains(pointLow.Z + o27))
                                {
                                    if (r != null)
                                    {
                                        // The mark attaches at pointLow. The bend sits at the
                                        // picked XY at height pointLow.Z + o27, and the leader end
                                        // and reference point sit at the picked XY at pointLow.Z.
                                        SpotDimension dim = doc.Create.NewSpotElevation(doc.ActiveView, r, pointLow, new XYZ(pp.X, pp.Y, pointLow.Z + o27), new XYZ(pp1.X, pp1.Y, pointLow.Z), new XYZ(pp1.X, pp1.Y, pointLow.Z), true);
                                        dim.ChangeTypeId(StyleElevTop.Id);
                                    }
                                }
                            }
                        }
                        if (f1.clb2.CheckedItems.Contains(TR.GT("Верх")))
                        {
                            if (edgeMax != null)
                            {
                                Reference r = null;
                                for (int k = 0; k < 2; k++)
                                {
                                    XYZ p = edgeMax.AsCurve().GetEndPoint(k);
                                    // Unlike the bottom search, this loop does not stop at a
                                    // match, so if both ends match, the reference of end 1 is
                                    // used.
                                    if (Math.Round(p.X * 304.8) == Math.Round(pointMax.X * 304.8) && Math.Round(p.Y * 304.8) == Math.Round(pointMax.Y * 304.8) && Math.Round(p.Z * 304.8) == Math.Round(pointMax.Z * 304.8))
                                    {
                                        r = edgeMax.GetEndPointReference(k);
                                    }
                                }
                                if (!used.Contains(pointMax.Z + o27))
                                {
                                    if (r != null)
                                    {
                                        SpotDimension dim = doc.Create.NewSpotElevation(doc.ActiveView, r, pointMax, new XYZ(pp.X, pp.Y, pointMax.Z + o27), new XYZ(pp1.X, pp1.Y, pointMax.Z), new XYZ(pp1.X, pp1.Y, pointMax.Z), true);
                                        dim.ChangeTypeId(StyleElevBottom.Id);
                                    }
                                }
                            }
                        }
                        // The axis mark is not checked against used, so elements at a shared
                        // height can each get one.
                        if (f1.clb2.CheckedItems.Contains(TR.GT("Ось")))
                        {
                            if (lines.Count != 0)
                            {
                                Reference r = null;
                                XYZ pp2 = null;
                                // The axis line's end nearer the picked point is chosen, comparing
                                // straight-line distances. On a tie, end 1 is used.
                                double a1 = Line.CreateBound(pp, lines[0].Tessellate()[0]).Length;
                                double a2 = Line.CreateBound(pp, lines[0].Tessellate()[1]).Length;
                                if (a1 < a2)
                                {
                                    r = lines[0].GetEndPointReference(0);
                                    pp2 = lines[0].Tessellate()[0];
                                }
                                else
                                {
                                    r = lines[0].GetEndPointReference(1);
                                    pp2 = lines[0].Tessellate()[1];
                                }

                                string ref1_string = r.ConvertToStableRepresentation(doc);
                                if (r != null)
                                {
                                    SpotDimension dim = doc.Create.NewSpotElevation(doc.ActiveView, r, pp2, new XYZ(pp.X, pp.Y, pp2.Z + o27), new XYZ(pp1.X, pp1.Y, pp2.Z), new XYZ(pp1.X, pp1.Y, pp2.Z), true);
                                    dim.ChangeTypeId(StyleElevaxis.Id);
                                }
                            }
                        }
                        // The low and high heights are recorded even when no mark was placed for
                        // them, for example when that orientation is unchecked. Later elements at
                        // those heights are then skipped too.
                        if (pointLow != null)
                        {
                            used.Add(pointLow.Z + o27);
                        }

                        if (pointMax != null)
                        {
                            used.Add(pointMax.Z + o27);
                        }
                    }
                }
                // All marks are committed together; nothing is saved if the command returned
                // earlier.
                bt.Commit();
            }
            return Result.Succeeded;

        }
    }
    /// <summary>
    /// PreparePlane accepts a fixed set of view types and gives sections, elevations and detail
    /// views a sketch plane through SetSketchPlane.
    /// </summary>
    public static class HelpWelding
    {
        /// <summary>
        /// Any view type not listed gets a message and sets error to 1, which callers check to
        /// stop. The listed cases simply fall through to the sketch plane step.
        /// </summary>
        public static void PreparePlane(Document doc, ref int error)
        {
            switch (doc.ActiveView.ViewType)
            {
                case ViewType.Section:
                    break;
                case ViewType.Elevation:
                    break;
                case ViewType.CeilingPlan:
                    break;
                case ViewType.DraftingView:
                    break;
                case ViewType.DrawingSheet:
                    break;
                case ViewType.EngineeringPlan:
                    break;
                case ViewType.FloorPlan:
                    break;
                case ViewType.Legend:
                    break;
                case ViewType.Detail:
                    break;
                default:
                    {
                        MessageBox.Show(TR.GT("На активном виде нельзя размещать семейство сварки"));
                        error = 1;
                        return;
                    }
            }
            // Only these three view types get a new sketch plane; the other accepted types keep
            // whatever work plane they have.
            if (doc.ActiveView.ViewType == ViewType.Section || doc.ActiveView.ViewType == ViewType.Elevation || doc.ActiveView.ViewType == ViewType.Detail)
            {
                SetSketchPlane(doc);
            }
        }
        //Установка рабочей плоскости
        public static SketchPlane SetSketchPlane(Document doc)
        {
            // The plane faces the view, with its normal set to the view direction, and passes
            // through the view origin. This gives picked points in the view a work plane to lie
            // on.
            SketchPlane sketchplane=null;
            // The plane gets its own committed transaction, so this must be called while no other
            // transaction is open on the document.
            using (Transaction transaction = new Transaction(doc))
            {
                transaction.Start("MelreRa" + TR.GT(" Изменение рабочей плоскости"));
                sketchplane = SketchPlane.Create(doc, Plane.CreateByNormalAndOrigin(doc.ActiveView.ViewDirection, doc.ActiveView.Origin));
                doc.ActiveView.SketchPlane = sketchplane;
                transaction.Commit();
            }
            return sketchplane;
        }
    }
}
