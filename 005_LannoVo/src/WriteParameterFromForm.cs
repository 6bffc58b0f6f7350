/*
 * Revit external command that writes a chosen parameter of model elements from a parameter of the
 * mass form that contains each element. Execute gathers the categories of placed elements, shows
 * FrmWriteParameterFromForm modally and hooks its OK button to Ok_Click, which reads the fields
 * doc, f1 and dict that Execute filled, so Execute must run first. Ok_Click collects mass solids
 * from the current model or a chosen link with GetAllInfoFromForms. Then, for each element of the
 * checked categories, SearchForm finds the enclosing mass by probing points of the element's
 * solids through SearchFormByPoint. SetPerameterFromForm then passes both parameters to
 * ReWriteParameter.FillParameter, all inside one transaction per OK click.
 */
#region Namespaces
using System;
using System.Linq;
using System.Collections.Generic;

using System.Windows.Forms;

using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Structure;

#endregion

namespace LannoVo
{
    /// <summary>
    /// Manual mode means Revit opens no transaction for the command, so Ok_Click has to start and
    /// commit its own before any parameter changes.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    public class WriteParameterFromForm : IExternalCommand
    {
        private UIDocument uidoc;
        private Document doc;
        private FrmWriteParameterFromForm f1;
        /// <summary>
        /// Maps each bindable category found among placed elements to its display name; Ok_Click
        /// uses it to turn the checked names back into BuiltInCategory values for filtering.
        /// </summary>
        private Dictionary<Autodesk.Revit.DB.BuiltInCategory, string> dict;
        #region Require методы


        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application application = uiapp.Application;
            doc = uidoc.Document;            
            string pName = "LannoVo";
            int isValid = Torrefen.LicWorker.IsLicValid(pName);
            // Results 1, -1, 2 and 3 let the command continue; any other value shows the
            // FActivateN dialog and the command returns Failed without opening the form.
            if (Math.Abs(isValid) != 1 && isValid != 2 && isValid != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN(pName);
                f.ShowDialog();
                f.Dispose();
                return Result.Failed;
            }
            // A usage record with today's date, a count of 1 and the command's name is saved
            // before any model work starts.
            ElriBex.StatPlugin sp = new ElriBex.StatPlugin();
            sp.dat = DateTime.Now.Date;
            sp.cnt = 1;
            sp.pluginname = "1.Общие: Запись параметра из формы";
            ElriBex.DBStat.SaveStatPlugin(sp);
            dict = new Dictionary<BuiltInCategory, string>();
            List<string> cats = new List<string>();
            ICollection<Element> elems = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements();
            // Only categories that accept bound parameters are offered, and Distinct keeps each
            // category id once, so the dict.Add below never sees a duplicate key.
            List<ElementId> catIdes = elems.Where(x => x.Category != null && x.Category.Name != null && x.Category.AllowsBoundParameters).Select(x => x.Category.Id).Distinct().ToList();
            foreach (ElementId catId in catIdes)
            {
                Autodesk.Revit.DB.Category cat = Category.GetCategory(doc, catId);
                if (cat == null) continue;
                cats.Add(cat.Name);
                // The category id's numeric text is parsed as a BuiltInCategory, so a built-in
                // category with a negative id becomes the enum member with that number.
                Autodesk.Revit.DB.BuiltInCategory enumCat = (Autodesk.Revit.DB.BuiltInCategory)Enum.Parse(typeof(Autodesk.Revit.DB.BuiltInCategory), Convert.ToString(cat.Id));
                dict.Add(enumCat, cat.Name);
            }
            cats.Sort(new NameComparer());            
            f1 = new FrmWriteParameterFromForm(cats, doc);
            // The handler runs while ShowDialog blocks, so each OK click performs a full write
            // pass and the dialog stays open; Execute returns Succeeded after the dialog closes,
            // whatever the clicks did.
            f1.btnOk.Click += new EventHandler(Ok_Click);
            f1.ShowDialog();
            return Result.Succeeded;
        }
        private void Ok_Click(object sender, EventArgs e)
        {
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Запись параметра из формы"));
                CheckedListBox.CheckedItemCollection checkList = f1.cbxlCategories.CheckedItems;
                // The transaction is already started, so this return and the later early returns
                // leave it uncommitted; disposing it at the end of the using block rolls it back
                // and nothing is written.
                if (checkList.Count == 0)
                {
                    MessageBox.Show(TR.GT("Не выбраны категории"));
                    return;
                }
                // Checked items are matched against dictionary values by display name, so a
                // category is selected only if its name equals the checked item.
                List<BuiltInCategory> checkCategories = dict.Where(x => checkList.Contains(x.Value)).Select(x => x.Key).ToList();
                List<ElementFilter> catFilters = checkCategories.Select(x => (ElementFilter)new ElementCategoryFilter(x)).ToList();
                LogicalOrFilter orCatFilters = new LogicalOrFilter(catFilters);
                // The OR filter combines one category filter per checked category, so a single
                // collector returns instances of all of them.
                IList<Element> elements = new FilteredElementCollector(doc).WherePasses(orCatFilters).WhereElementIsNotElementType().ToElements();
                string parElementName = f1.cbxParameterElements.Text;
                if (string.IsNullOrEmpty(parElementName))
                {
                    MessageBox.Show(TR.GT("Не выбран параметр"));
                    return;
                }
                string parFormName = f1.cbxParameterForms.Text;
                if (string.IsNullOrEmpty(parFormName))
                {
                    MessageBox.Show(TR.GT("Не выбран параметр из формы"));
                    return;
                }
                Document linkDoc = null;
                RevitLinkInstance rli = null;
                if (f1.rbtFormsFromCurrentModel.Checked)
                {
                    linkDoc = doc;
                }
                else
                {
                    IList<Element> rlis = new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance)).WhereElementIsNotElementType().ToElements();
                    // The link is chosen by the title of its loaded document matching the combo
                    // box text; unloaded links give a null document and are skipped, and the first
                    // match wins.
                    rli = rlis.Where(x => ((RevitLinkInstance)x).GetLinkDocument() != null && ((RevitLinkInstance)x).GetLinkDocument().Title == f1.cbxLinks.Text).Select(x => (RevitLinkInstance)x).ToList().FirstOrDefault();
                    // With no matching loaded link the click ends silently and the transaction
                    // rolls back.
                    if (rli == null) return;
                    linkDoc = rli.GetLinkDocument();

                }                
                List<FormInfo> infos = GetAllInfoFromForms(linkDoc);
                Transform tr = null;
                // The inverse total transform maps host coordinates into the link's coordinates;
                // SearchFormByPoint applies it to every probe point because the mass solids stay
                // in link space.
                if (rli != null) tr = rli.GetTotalTransform().Inverse;
                foreach (Element el in elements)
                    SetPerameterFromForm(linkDoc, el, rli, parElementName, parFormName, infos, tr);
                t.Commit();
            }
            MessageBox.Show(TR.GT("Работа завершена."), TR.GT("Сообщение"));
        }
        private List<FormInfo> GetAllInfoFromForms(Document workDoc)
        {
            List<FormInfo> infos = new List<FormInfo>();
            // Mass category instances are read from workDoc, which is the host or the link
            // document; each mass can contribute several FormInfo entries, one per non-empty
            // solid.
            List<Element> forms = new FilteredElementCollector(workDoc).OfCategory(BuiltInCategory.OST_Mass).WhereElementIsNotElementType().ToElements().ToList();
            Autodesk.Revit.DB.Options geomOpts = new Autodesk.Revit.DB.Options { IncludeNonVisibleObjects = true, DetailLevel = ViewDetailLevel.Fine, ComputeReferences = true};
            foreach (Element form in forms)
            {
                if (!(form is FamilyInstance)) continue;
                FamilyInstance fi = form as FamilyInstance;
                if (fi.Symbol == null) continue;
                FamilySymbol symbol = fi.Symbol;
                Family family = symbol.Family;                
                Autodesk.Revit.DB.GeometryElement geometryElement = form.get_Geometry(geomOpts);
                // In-place masses expose their solids directly, while loadable families wrap them
                // in a GeometryInstance whose GetInstanceGeometry returns them already placed in
                // model coordinates.
                if (family.IsInPlace)
                {
                    foreach (GeometryObject obj in geometryElement)
                    {
                        if (obj is Solid)
                        {
                            Solid solid = obj as Solid;
                            // Zero-volume solids are skipped because they cannot contain a point
                            // and would only slow the point tests.
                            if (solid.Volume > 0) infos.Add(new FormInfo(form, solid));
                        }
                    }
                }
                else
                {
                    foreach (GeometryObject obj in geometryElement)
                    {
                        if (obj is GeometryInstance)
                        {
                            GeometryInstance gi = obj as GeometryInstance;
                            Autodesk.Revit.DB.GeometryElement inst = gi.GetInstanceGeometry();
                            foreach (GeometryObject obj1 in inst)
                            {
                                if (obj1 is Solid)
                                {
                                    Solid solid = obj1 as Solid;
                                    if (solid.Volume > 0) infos.Add(new FormInfo(form, solid));
                                }
                            }
                        }
                        // Solids at the top level of a loadable family's geometry are collected
                        // too, alongside those inside instances.
                        if (obj is Solid)
                        {
                            Solid solid = obj as Solid;
                            if (solid.Volume > 0) infos.Add(new FormInfo(form, solid));
                        }
                    }
                }
            }
            return infos;
        }
        private void SetPerameterFromForm(Document workDoc, Element el, RevitLinkInstance rli, string parElemName, string parFormName, List<FormInfo> ListFormInfos, Transform trLink)
        {
            // When no mass is found, the element is left unchanged.
            FormInfo info = SearchForm(el, ListFormInfos, trLink);           
            if (info != null)
            {
                // GetParameters can return several parameters with the same name; only the first
                // on each side is used, and a missing one on either side skips the element.
                Parameter parElem = el.GetParameters(parElemName).FirstOrDefault();
                Parameter parForm = info.el.GetParameters(parFormName).FirstOrDefault();
                if (parElem != null && parForm != null)
                    ReWriteParameter.FillParameter(parForm, parElem, 1);
            }
        }
        /// <summary>
        /// Finds the mass containing an element in three steps: solid centroids first, then a
        /// majority vote over edge points, then the insertion point for point-based elements.
        /// Returns null if the element has no geometry or no solid with volume.
        /// </summary>
        public FormInfo SearchForm(Element el, List<FormInfo> ListFormInfos, Transform trLink)
        {
            FormInfo info = null;
            List<Solid> solids = new List<Solid>();
            Autodesk.Revit.DB.Options opt = new Autodesk.Revit.DB.Options { IncludeNonVisibleObjects = true, DetailLevel = ViewDetailLevel.Fine };
            Autodesk.Revit.DB.GeometryElement geometryElement = el.get_Geometry(opt);
            List<XYZ> points = new List<XYZ>();
            if (geometryElement == null) return null;
            foreach (GeometryObject geoObj in geometryElement)
            {
                if (geoObj is Solid)
                {
                    Solid solid = geoObj as Solid;
                    // Volume is in cubic feet; multiplying by 304.8 cubed gives cubic millimetres,
                    // so after rounding, solids under 0.5 mm³ are dropped.
                    if (solid != null & Math.Round(solid.Volume * 304.8 * 304.8 * 304.8) > 0) solids.Add(solid);
                }
                //Если объект в  классификационном семействе 
                if (geoObj is GeometryInstance)
                {
                    GeometryInstance gi = (GeometryInstance)geoObj;
                    GeometryElement g1 = gi.GetInstanceGeometry();
                    if (g1 != null)
                    {
                        foreach (GeometryObject g1obj in g1)
                        {
                            //Если в классификационном семействе Solid
                            if (g1obj is Solid)
                            {
                                Solid solid = g1obj as Solid;
                                if (solid != null & Math.Round(solid.Volume * 304.8 * 304.8 * 304.8) > 0) solids.Add(solid);
                            }
                            if (g1obj is GeometryInstance)
                            {
                                // Solids are searched through at most two levels of nested
                                // GeometryInstance; deeper nesting is not visited.
                                GeometryInstance gi1 = (GeometryInstance)g1obj;
                                GeometryElement g2 = gi1.GetInstanceGeometry();
                                if (g2 != null)
                                {
                                    foreach (GeometryObject g2obj in g2)
                                    {

                                        if (g2obj is Solid)
                                        {
                                            Solid solid = g2obj as Solid;
                                            if (solid != null & Math.Round(solid.Volume * 304.8 * 304.8 * 304.8) > 0) solids.Add(solid);
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            if ((solids.Count == 0)) return null;
            
            string caption = el.Id.ToString();
            foreach (Solid solid in solids)
            {
                try
                {
                    XYZ centroid = solid.ComputeCentroid();
                    // The centroid is used only if it lies inside its own solid, which a concave
                    // or hollow shape may fail; the probe FormInfo has a null element and no
                    // transform, since both are in host coordinates.
                    if (SearchFormByPoint(centroid, new List<FormInfo> { new FormInfo(null, solid) }, null) != null)
                    {
                        // The first solid whose inside centroid hits a mass decides the result;
                        // exceptions from the centroid or intersection are swallowed and the next
                        // solid is tried.
                        info = SearchFormByPoint(centroid, ListFormInfos, trLink);
                        if (info != null) return info;
                    }
                }
                catch { }
            }
            List<FormInfo> infos = new List<FormInfo>();
            foreach (Solid solid in solids)
            {
                // Each edge contributes both end points and its midpoint, so vertices shared by
                // several edges are counted several times in the vote.
                points.AddRange(solid.Edges.Cast<Edge>().Select(x => x.AsCurve().GetEndPoint(0)).ToList().ToArray());
                points.AddRange(solid.Edges.Cast<Edge>().Select(x => x.AsCurve().GetEndPoint(1)).ToList().ToArray());
                points.AddRange(solid.Edges.Cast<Edge>().Select(x => (x.AsCurve().GetEndPoint(1) + x.AsCurve().GetEndPoint(0)) / 2).ToList().ToArray());
            }
            foreach (XYZ point in points)
            {
                info = SearchFormByPoint(point, ListFormInfos, trLink);
                if (info != null) infos.Add(info);                
            }
            // FormInfo does not override equality, so grouping counts hits per solid entry; for
            // example, 8 points in one mass solid and 3 in another pick the first. Ties go to the
            // entry that was hit first.
            if (infos.Count > 0) info = infos.GroupBy(a => a).OrderByDescending(g => g.Count()).First().Key;
            // For point-based elements, a body found at the insertion point overrides the vote. If
            // nothing is found there, the vote result is kept.
            if (el.Location is LocationPoint)
            {
                Location loc = el.Location;
                LocationPoint pnt = loc as LocationPoint;
                XYZ point = pnt.Point;
                FormInfo pointInfo = SearchFormByPoint(point, ListFormInfos, trLink);
                if (pointInfo != null) return pointInfo;
            }
            return info;
        }
        /// <summary>
        /// Tests containment by casting a 1-foot line along +X from the point and keeping only the
        /// segments inside the solid. The point counts as inside when the first inside segment
        /// starts at it. Entries are tried in list order and the first hit is returned.
        /// </summary>
        public FormInfo SearchFormByPoint(Autodesk.Revit.DB.XYZ point, List<FormInfo> ListFormInfos, Autodesk.Revit.DB.Transform trLink)
        {
            if (trLink != null) point = trLink.OfPoint(point);
            FormInfo info = null;
            SolidCurveIntersectionOptions ssIntersectionOptions = new SolidCurveIntersectionOptions();
            ssIntersectionOptions.ResultType = SolidCurveIntersectionMode.CurveSegmentsInside;
            Line line = Line.CreateBound(point, point.Add(XYZ.BasisX));
            foreach (FormInfo m in ListFormInfos)
            {
                try
                {
                    Autodesk.Revit.DB.Solid solid = m.solid;
                    SolidCurveIntersection curveSegs = solid.IntersectWithCurve(line, ssIntersectionOptions);
                    // If the point is outside but the line enters the solid within its length, the
                    // first segment starts at the entry point instead, so the equality check
                    // rejects it.
                    if (curveSegs.SegmentCount > 0 && curveSegs.GetCurveSegment(0).GetEndPoint(0).IsAlmostEqualTo(point))
                    {
                        info = m;
                        break;
                    }
                }
                catch { }
            }
            return info;
        }
        #endregion
    }
    /// <summary>
    /// Pairs a mass element with one of its solids; several instances can share the same element
    /// when a mass has more than one solid.
    /// </summary>
    public class FormInfo
    {
        public FormInfo(Element el, Solid solid)
        {
            this.el = el;
            this.solid = solid;
        }
        public Element el { get; set; }
        public Solid solid { get; set; }
    }
}
