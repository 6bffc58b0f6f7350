/*
 * Implements a Revit external command that colours elements in the active view by the values of
 * one chosen parameter. Execute collects the bindable categories present in the view, maps them to
 * BuiltInCategory in dict and opens FrmColorElements. The OK handler reads the parameter from
 * elements of the checked categories and, for each value text, creates a view filter with an
 * equals rule and a colour override. Execute stores the document, form and category map in fields,
 * so Ok_Click relies on Execute having run first. Colours come from a generated hex list walked by
 * a counter that skips white.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Torrefen;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LannoVo
{
    /// <summary>
    /// Manual mode lets Ok_Click open and commit its own Transaction; Execute opens none.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class ColorElements : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;
        FrmColorElements f1;
        /// <summary>
        /// Maps each category found in the view to its display name; Ok_Click matches checked list
        /// entries back to categories through these names.
        /// </summary>
        Dictionary<BuiltInCategory, string> dict;
        List<string> ErrorSpisok;

        /// <summary>
        /// Proceeds only when LicWorker.IsLicValid returns 1, -1, 2 or 3; any other result shows
        /// FActivateN and returns Cancelled. On the accepted path it saves a StatPlugin entry,
        /// builds the category list and blocks in the modal dialog, then returns Succeeded whatever
        /// the dialog did.
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;
            string FullPlaginName = "LannoVo";
            int result = LicWorker.IsLicValid(FullPlaginName);
            if (Math.Abs(result) == 1 || result == 2|| result == 3)
            {ElriBex.StatPlugin spin = new ElriBex.StatPlugin();
            spin.dat = DateTime.Now.Date;
            spin.cnt = 1;
            spin.pluginname = "1.Общие: Раскрашивание элементов по фильтру";
            ElriBex.DBStat.SaveStatPlugin(spin);
            
            dict = new Dictionary<BuiltInCategory, string>();
            List<string> catL = new List<string>();
            // Only non-type elements in the active view are scanned, so the form offers only
            // categories present there.
            IList<Element> elementIdList = new FilteredElementCollector(doc, doc.ActiveView.Id).WhereElementIsNotElementType().ToElements();
            // Unnamed categories and those without bound-parameter support are dropped; Distinct
            // keeps one Id per category, so dict.Add below meets no duplicate key.
            List<ElementId> categoryIdList = elementIdList.Where(x => x.Category != null && x.Category.Name != null
            && x.Category.AllowsBoundParameters == true).Select(x => x.Category.Id).Distinct().ToList();
            foreach (ElementId el in categoryIdList)
            {
                Category cat = Category.GetCategory(doc, el);
                if (cat != null)
                {
                    catL.Add(cat.Name);
                    // Built-in category Ids equal their enum values, so the Id's integer text
                    // parses straight to the BuiltInCategory member.
                    BuiltInCategory bip = (BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), Convert.ToString(cat.Id));
                    dict.Add(bip, cat.Name);
                }
            }
            catL.Sort(new NameComparer());
            ErrorSpisok = new List<string>();
            f1 = new FrmColorElements(catL, doc);
            // Attached before ShowDialog, so clicks during the modal loop run Ok_Click against the
            // fields set above.
            f1.btnOk.Click += new EventHandler(Ok_Click);
            f1.ShowDialog();
            return Result.Succeeded; }
            else
            {
                FActivateN f = new FActivateN(FullPlaginName);
                f.ShowDialog();
                f.Dispose();
                return Result.Cancelled;
            }
        }
        /// <summary>
        /// Runs on each OK click: calls DeleteOldFilters outside the transaction, then rebuilds
        /// filters for the current choice of parameter and categories.
        /// </summary>
        private void Ok_Click(object sender, EventArgs e)
        {
            // Stops with a message when no parameter is chosen.
            if (AllChecks.CheckEmptyStringWithMessage(f1.cmb1.Text, TR.GT("Не выбран параметр!"))) return;
            HelpColorElements.DeleteOldFilters(doc);
            using (Transaction tr = new Transaction(doc))
            {
                tr.Start("LannoVo" + TR.GT(" Раскрашивание элементов"));
                var checkList = f1.cbxl1.CheckedItems;
                // Returning inside the using block disposes the transaction without Commit, so
                // nothing started in it is kept.
                if (checkList.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(TR.GT("Не выбраны категории"));
                    return;
                }
                // Checked items are category names, so they are matched to BuiltInCategory keys
                // through the dict values.
                List<BuiltInCategory> listB = dict.Where(x => checkList.Contains(x.Value)).Select(x => x.Key).ToList();

                // The Ids become each filter's category set, while the OR of category filters
                // limits the collector to elements of the checked categories in the active view.
                List<ElementId> listCatId = listB.Select(x => Category.GetCategory(doc, x).Id).ToList();
                List<ElementFilter> listCatFilter = listB.Select(x => new ElementCategoryFilter(x) as ElementFilter).ToList();
                LogicalOrFilter categoryFilter = new LogicalOrFilter(listCatFilter);
                IList<Element> elementIdList = new FilteredElementCollector(doc, doc.ActiveView.Id).WherePasses(categoryFilter).WhereElementIsNotElementType().ToElements();
                List<ParametersValue> pv = new List<ParametersValue>();
                // tp selects the rule type below: 1 double, 2 integer, 3 ElementId, 4 string. Each
                // parameter read overwrites it, so the rules follow the last element's storage
                // type.
                int tp=0;
                foreach (Element elem in elementIdList)
                {
                    // Elements lacking the chosen parameter yield null and are skipped.
                    Parameter p = HelpContexSelect.GetParameter(elem, f1.cmb1.Text, doc);
                    if (p != null)
                    {
                        switch (p.StorageType)
                        {
                            case StorageType.Double:
                                {
                                    // The raw value drives the rule; the display text, with
                                    // file-name-invalid characters removed, goes into the filter
                                    // name.
                                    pv.Add(new ParametersValue(p.AsDouble(), MakeValidFileName(p.AsValueString()), p));
                                    tp = 1;
                                    break;
                                }
                            case StorageType.Integer:
                                {
                                    pv.Add(new ParametersValue(p.AsInteger(), MakeValidFileName(p.AsValueString()), p));
                                    tp = 2;
                                    break;
                                }
                            case StorageType.ElementId:
                                {
                                    if (p.AsElementId() == null) break;
                                    pv.Add(new ParametersValue(p.AsElementId(), MakeValidFileName(p.AsValueString()), p));
                                    tp = 3;
                                    break;
                                }
                            case StorageType.String:
                                {
                                    string val = "";
                                    // For the door-number label the value is read from p itself,
                                    // which also supplies the parameter Id for the rule.
                                    if (f1.cmb1.Text == LabelUtils.GetLabelFor(BuiltInParameter.DOOR_NUMBER))
                                    {
                                        Parameter param = p;
                                       
                                        if (param.AsString() == null) break;
                                        val = param.AsString();
                                    }
                                    else
                                        if (p.AsString() == null) break;
                                    else val = p.AsString();
                                    pv.Add(new ParametersValue(val, MakeValidFileName(val), p));
                                    tp = 4;
                                    break;
                                }
                        }
                    }
                }
                // ParametersValue does not override Equals, so Distinct compares references;
                // repeated value texts are collapsed by the nameFilter check below.
                List<ParametersValue> dist = pv.Distinct().ToList();
                List<string> colours = CreateColors();
                // The document must hold a solid fill pattern; First throws
                // InvalidOperationException otherwise.
                FillPatternElement solidFillPattern = new FilteredElementCollector(doc)
                    .OfClass(typeof(FillPatternElement))
                    .Cast<FillPatternElement>()
                    .First(e1 => e1.GetFillPattern().IsSolidFill);
                List<string> nameFilter = new List<string>();
                int count = 0;
                foreach (ParametersValue parm in dist)
                {
                    // Name joins parameter name and value text, e.g. Mark with value A1 gives
                    // DorriTia_Filter_Mark_A1; values with the same text share one filter.
                    string name = "DorriTia_Filter_" + f1.cmb1.Text + "_"+Convert.ToString(parm.value);
                    if (!nameFilter.Contains(name))
                    {
                        System.Drawing.Color color = GetColor(colours, ref count);
                        name = name.Replace(";", "_");
                        ParameterFilterElement filter = null;
                        try
                        { filter = ParameterFilterElement.Create(doc, name, listCatId); }
                        catch
                        {
                            // When Create throws, the value gets no filter but count still
                            // advances, so the next value takes a fresh colour.
                            count++;
                            continue;
                        }
                        IList<ElementFilter> filters = new List<ElementFilter>();
                        FilterRule rule = null;
                        // Each rule is an exact equals test on the source parameter's Id; the
                        // double rule's tolerance of 0 matches only identical stored values.
                        switch (tp)
                        {
                            case 1: rule = ParameterFilterRuleFactory.CreateEqualsRule(parm.par.Id, parm.d, 0); break;
                            case 2: rule = ParameterFilterRuleFactory.CreateEqualsRule(parm.par.Id, parm.i); break;
                            case 3: rule = ParameterFilterRuleFactory.CreateEqualsRule(parm.par.Id, parm.elId); break;
                            case 4: rule = ParameterFilterRuleFactory.CreateEqualsRule(parm.par.Id, parm.s); break;
                        }
                        ElementParameterFilter parameterFilter = new ElementParameterFilter(rule);
                        filters.Add(parameterFilter);
                        // Any failure here shows a message and returns without Commit, discarding
                        // every filter created in this transaction.
                        try
                        {
                            filter.SetElementFilter(parameterFilter);
                            doc.ActiveView.AddFilter(filter.Id);
                            OverrideGraphicSettings ogs = new OverrideGraphicSettings();
                            // Only R, G and B are copied, so the zero alpha that GetColor's
                            // six-digit hex parse produces has no effect.
                            Autodesk.Revit.DB.Color myColor = new Autodesk.Revit.DB.Color(color.R, color.G, color.B);

                            // chbx1 gives surfaces and cuts a solid fill in the colour, chbx2
                            // recolours projection and cut lines; with neither checked the filter
                            // is added with an empty override.
                            if (f1.chbx1.Checked)
                            {
                                ogs.SetCutForegroundPatternId(solidFillPattern.Id);
                                ogs.SetSurfaceForegroundPatternId(solidFillPattern.Id);
                                ogs.SetSurfaceForegroundPatternColor(myColor);
                                ogs.SetCutForegroundPatternColor(myColor);
                            }
                            if (f1.chbx2.Checked)
                            {
                                ogs.SetCutLineColor(myColor);
                                ogs.SetProjectionLineColor(myColor);
                            }
                            doc.ActiveView.SetFilterOverrides(filter.Id, ogs);
                            nameFilter.Add(name);
                        }
                        catch
                        { MessageBox.Show(TR.GT("Нельзя сделать фильтр по параметру ") + f1.cmb1.Text);
                            return; }
                        // count moves one slot per created filter, pointing at the next entry of
                        // colours.
                        count++;
                    }
                }
                tr.Commit();
            }  
        }
        /// <summary>
        /// Drops each character listed by Path.GetInvalidFileNameChars, e.g. "3/4" becomes "34";
        /// other characters keep their order.
        /// </summary>
        public string MakeValidFileName(string name)
        {
            StringBuilder sb = new StringBuilder();
            char[] invalids = System.IO.Path.GetInvalidFileNameChars();
            foreach (char c in name)
            {
                if (!invalids.Contains(c)) { sb.Append(c); }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Linearly interpolates each ARGB channel from start toward end over steps intervals,
        /// returning colours for i from firstStep to lastStep - 1. For red 0 to 100, steps 4,
        /// firstStep 0, lastStep 4, reds are 0, 25, 50, 75, so end is excluded; fractional offsets
        /// truncate toward zero. Out-of-range arguments return an empty list.
        /// </summary>
        public static List<System.Drawing.Color> GetGradientColors(System.Drawing.Color start, System.Drawing.Color end, int steps, int firstStep, int lastStep)
        {
            List<System.Drawing.Color> lstSampleColors = new List<System.Drawing.Color>();
            if (steps <= 0 || firstStep < 0 || lastStep > steps) return lstSampleColors;

            double stepA = ((double)(end.A - start.A) / (double)steps);
            double stepR = ((double)(end.R - start.R) / (double)steps);
            double stepG = ((double)(end.G - start.G) / (double)steps);
            double stepB = ((double)(end.B - start.B) / (double)steps);

            for (int i = firstStep; i < lastStep; i++)
            {
                int alpha = start.A + (int)(stepA * i);
                int red = start.R + (int)(stepR * i);
                int green = start.G + (int)(stepG * i);
                int blue = start.B + (int)(stepB * i);
                lstSampleColors.Add(System.Drawing.Color.FromArgb(alpha, red, green, blue));
            }

            return lstSampleColors;
        }
        /// <summary>
        /// 896 strings are 128 passes over ColourGenerator's seven channel patterns.
        /// </summary>
        private List<string> CreateColors()
        {
            ColourGenerator generator = new ColourGenerator();
            List<string> colours = new List<string>();
            for (int x = 0; x < 896; x++)
            {
                colours.Add(generator.NextColour());
            }
            return colours;
        }
        /// <summary>
        /// Parses the hex string at count and, when it is pure white, advances count and retries,
        /// so the caller's counter skips white too. The first white entry is index 6: FFFFFF from
        /// the all-channels pattern at full intensity.
        /// </summary>
        private System.Drawing.Color GetColor(List<string> ListColors, ref int count)
        {
            int intValue = int.Parse(ListColors[count].Replace("#", ""), System.Globalization.NumberStyles.HexNumber);
            var color = System.Drawing.Color.FromArgb(intValue);
            if (color.R == 255 && color.G == 255 && color.B == 255)
            {
                count = count + 1;
                color = GetColor(ListColors, ref count);
            }
            return color;
        }
    }
}
