/*
 * Splits straight pipes, ducts and cable trays in a Revit document into pieces of a length the
 * user enters, or joins them through CombineCommsHelper. Execute checks the licence, logs one use,
 * and collects either the selected elements or the type names of all placed pipes, ducts and
 * trays. It then opens SplitPipeFrm modally. The form's OK button runs Ok_Click, which reads the
 * fields that Execute filled. Pipes and ducts go to Split, which breaks each curve in place and
 * joins the parts with union fittings; cable trays go to SplitCableTrays, which rebuilds each tray
 * as new segments and deletes the original. Both methods call themselves again for elements that
 * threw and show the ones still failing in ErrorsElementsFrm.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.ApplicationServices;
using MelreRa;
using ElriBex; 
using Application = Autodesk.Revit.ApplicationServices.Application;


namespace MelreRa
{
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public partial class SplitPipe : Autodesk.Revit.UI.IExternalCommand
    {
        /// <summary>
        /// Execute sets the active document and its UI wrapper here. Ok_Click and the split methods
        /// read them later, while the dialog is still open.
        /// </summary>
        UIDocument uidoc;
        Document doc;
        /// <summary>
        /// The dialog whose radio buttons, text box and combo boxes decide which branch Ok_Click
        /// takes.
        /// </summary>
        SplitPipeFrm f1;
        /// <summary>
        /// These hold the pipes, ducts and cable trays that were selected when Execute ran. A list
        /// is empty when nothing of that kind was selected, which sends Ok_Click to the type-name
        /// filter for that category instead.
        /// </summary>
        List<Element> AllSelectedPipes;
        List<Element> AllSelectedDucts;
        List<Element> AllSelectedCableTrays;
        /// <summary>
        /// Prepares the lists for the dialog and shows it. All model edits happen in Ok_Click while
        /// ShowDialog blocks, so the command returns Succeeded whatever the dialog did.
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Application app = uiapp.Application;
            doc = uidoc.Document;

            string name_plugin = "MelreRa";
            // Licence results of 1, -1, 2 and 3 let the command continue. Any other value opens
            // the activation form and returns Failed before anything is logged or changed.
            int x11 = Torrefen.LicWorker.IsLicValid(name_plugin);
            if (Math.Abs(x11) != 1)
            {
                if (x11 != 2 && x11 != 3)
                {
                    Torrefen.FActivateN f11 = new Torrefen.FActivateN(name_plugin);
                    f11.ShowDialog();
                    f11.Dispose();
                    return Autodesk.Revit.UI.Result.Failed;
                }
            }

            // One usage record is saved for today's date before the dialog opens, so it is written
            // even if the user then closes the dialog without pressing OK.
            StatPlugin pl = new StatPlugin();
            pl.dat = System.DateTime.Now.Date;
            pl.cnt = 1;
            pl.pluginname = "4.Инженерка: Разбивка труб по длине";
            DBStat.SaveStatPlugin(pl);

            List<string> pipeTypes = new List<string>();
            List<string> ductTypes = new List<string>();
            List<string> cableTrayTypes = new List<string>();
            AllSelectedPipes = new List<Element>();
            AllSelectedDucts = new List<Element>();
            AllSelectedCableTrays = new List<Element>();

            Autodesk.Revit.UI.Selection.Selection sel = uidoc.Selection;
            // Selected ids are resolved to elements. Ids that no longer resolve in the document
            // are dropped.
            var allElements = sel.GetElementIds().Cast<ElementId>().ToList().Where(x => doc.GetElement(x) != null).Select(x => doc.GetElement(x)).ToList();
            // With a selection, only the three element lists are filled and the type-name lists
            // stay empty. Without one, the type-name lists are filled and the element lists stay
            // empty. The form therefore gets one kind of input or the other.
            if (allElements.Count != 0)
            {
                AllSelectedPipes = allElements.Where(x => x is Autodesk.Revit.DB.Plumbing.Pipe).Select(x => x).ToList();
                AllSelectedDucts = allElements.Where(x => x is Duct).Select(x => x).ToList();
                AllSelectedCableTrays = allElements.Where(x => x is CableTray).Select(x => x).ToList();
            }
            else
            {
                // Collects the distinct type names of every placed pipe, duct and cable tray,
                // skipping instances whose type cannot be found. Each name therefore appears once
                // in the form.
                var p1 = new FilteredElementCollector(doc).OfClass(typeof(Autodesk.Revit.DB.Plumbing.Pipe)).WhereElementIsNotElementType().ToElements().ToList().Where(x => doc.GetElement(x.GetTypeId()) != null).Select(x => doc.GetElement(x.GetTypeId()).Name).ToList().Distinct().ToList();
                var p2 = new FilteredElementCollector(doc).OfClass(typeof(Duct)).WhereElementIsNotElementType().ToElements().ToList().Where(x => doc.GetElement(x.GetTypeId()) != null).Select(x => doc.GetElement(x.GetTypeId()).Name).ToList().Distinct().ToList();
                var p3 = new FilteredElementCollector(doc).OfClass(typeof(CableTray)).WhereElementIsNotElementType().ToElements().ToList().Where(x => doc.GetElement(x.GetTypeId()) != null).Select(x => doc.GetElement(x.GetTypeId()).Name).ToList().Distinct().ToList();

                pipeTypes = p1;
                ductTypes = p2;
                cableTrayTypes = p3;

                // The names are ordered with NameComparer before they reach the form's combo
                // boxes.
                pipeTypes.Sort(new NameComparer());
                ductTypes.Sort(new NameComparer());
                cableTrayTypes.Sort(new NameComparer());
            }

            f1 = new SplitPipeFrm(pipeTypes, ductTypes, cableTrayTypes, AllSelectedPipes, AllSelectedDucts, AllSelectedCableTrays);

            // The handler is attached before ShowDialog, so pressing OK runs the edits while the
            // dialog stays open. The handler never closes the form, so OK can be pressed again
            // with other settings.
            f1.btnOk.Click += new EventHandler(Ok_Click);
            f1.ShowDialog();
            return Result.Succeeded;
        }

        /// <summary>
        /// Runs split mode or combine mode, chosen by the form's radio buttons. A category is
        /// processed when its radio button is on or when elements of that kind were selected, so a
        /// selection overrides the category choice. Split mode and combine mode are checked
        /// independently of each other.
        /// </summary>
        private void Ok_Click(object sender, EventArgs e)
        {
            if (f1.rbtSplit.Checked)
            {
                // An empty length box shows a message and leaves the model untouched. Otherwise
                // the text is read as millimetres and divided by 304.8 to get feet, Revit's
                // internal length unit. For example, 3000 becomes about 9.8425 feet.
                if (string.IsNullOrEmpty(f1.tbx1.Text)) { MessageBox.Show(TR.GT("Длина разбивки не задана")); return; }
                var lengthSplit = Convert.ToDouble(f1.tbx1.Text) / 304.8;
                // countSplit counts the passes in Split and SplitCableTrays, starting at 1; each
                // retry pass increases it by one.
                int countSplit = 1;
                if (f1.rbtPipe.Checked || AllSelectedPipes.Count != 0)
                {
                    List<MEPCurve> elementsPipes = new List<MEPCurve>();
                    List<Line> elementsPipesCurves = new List<Line>();
                    // With no selected pipes and a type chosen, every pipe of that type is taken;
                    // otherwise the selected pipes are used. Only pipes longer than the split
                    // length are kept, because a shorter pipe would yield no cut.
                    if (AllSelectedPipes.Count == 0 && !string.IsNullOrEmpty(f1.cbxPipeType.Text))
                    {
                        elementsPipes = new FilteredElementCollector(doc).OfClass(typeof(Autodesk.Revit.DB.Plumbing.Pipe)).WhereElementIsNotElementType().ToElements().Where(x => doc.GetElement(x.GetTypeId()).Name == f1.cbxPipeType.Text && x.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH).AsDouble() > lengthSplit).Select(x => (MEPCurve)x).ToList();
                    }
                    else elementsPipes = AllSelectedPipes.Where(x => x is Autodesk.Revit.DB.Plumbing.Pipe && x.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH).AsDouble() > lengthSplit).Select(x => (MEPCurve)x).ToList();

                    // Each location curve is cast to Line, so only straight elements fit this
                    // path. The curve list keeps the same order as the element list, because Split
                    // reads both by the same index.
                    elementsPipesCurves = elementsPipes.Select(x => (Line)((LocationCurve)x.Location).Curve).ToList();
                    Split(elementsPipes, elementsPipesCurves, lengthSplit, countSplit);
                }
                // Ducts follow the same selection-or-type rule and length filter as pipes and go
                // through the same Split method.
                if (f1.rbtDuct.Checked || AllSelectedDucts.Count != 0)
                {
                    List<MEPCurve> elementsDucts = new List<MEPCurve>();
                    List<Line> elementsDuctsCurves = new List<Line>();
                    if (AllSelectedDucts.Count == 0 && !string.IsNullOrEmpty(f1.cbxDuctType.Text))
                    {
                        elementsDucts = new FilteredElementCollector(doc).OfClass(typeof(Duct)).WhereElementIsNotElementType().ToElements().Where(x => doc.GetElement(x.GetTypeId()).Name == f1.cbxDuctType.Text && x.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH).AsDouble() > lengthSplit).Select(x => (MEPCurve)x).ToList();
                    }
                    else elementsDucts = AllSelectedDucts.Where(x => x is Duct && x.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH).AsDouble() > lengthSplit).Select(x => (MEPCurve)x).ToList();

                    elementsDuctsCurves = elementsDucts.Select(x => (Line)((LocationCurve)x.Location).Curve).ToList();
                    Split(elementsDucts, elementsDuctsCurves, lengthSplit, countSplit);
                }
                // Cable trays are kept typed as CableTray because SplitCableTrays rebuilds them
                // through CableTray.Create instead of breaking them in place.
                if (f1.rbtCableTray.Checked || AllSelectedCableTrays.Count != 0)
                {
                    List<CableTray> elementsCableTrays = new List<CableTray>();
                    List<Line> elementsCableTraysCurves = new List<Line>();
                    if (AllSelectedDucts.Count == 0 && !string.IsNullOrEmpty(f1.cbxCableTrayType.Text))
                    {
                        elementsCableTrays = new FilteredElementCollector(doc).OfClass(typeof(CableTray)).WhereElementIsNotElementType().ToElements().Where(x => doc.GetElement(x.GetTypeId()).Name == f1.cbxCableTrayType.Text && x.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH).AsDouble() > lengthSplit).Select(x => (CableTray)x).ToList();
                    }
                    else elementsCableTrays = AllSelectedCableTrays.Where(x => x is CableTray && x.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH).AsDouble() > lengthSplit).Select(x => (CableTray)x).ToList();

                    elementsCableTraysCurves = elementsCableTrays.Select(x => (Line)((LocationCurve)x.Location).Curve).ToList();
                    SplitCableTrays(elementsCableTrays, elementsCableTraysCurves, lengthSplit, countSplit);
                }
            }

            // Combine mode gives each category's elements to CombineCommsHelper.MainMethod, each
            // inside its own transaction. One category is committed before the next one starts.
            if (f1.rbtCombine.Checked)
            {
                if (f1.rbtPipe.Checked || AllSelectedPipes.Count != 0)
                {
                    List<MEPCurve> elementsPipes = new List<MEPCurve>();
                    // In combine mode there is no length filter: all pipes of the chosen type, or
                    // all selected pipes, are passed on.
                    if (AllSelectedPipes.Count == 0 && !string.IsNullOrEmpty(f1.cbxPipeType.Text))
                    {
                        elementsPipes = new FilteredElementCollector(doc).OfClass(typeof(Autodesk.Revit.DB.Plumbing.Pipe)).WhereElementIsNotElementType().ToElements().Where(x => x is Autodesk.Revit.DB.Plumbing.Pipe && doc.GetElement(x.GetTypeId()).Name == f1.cbxPipeType.Text).Select(x => (MEPCurve)x).ToList();
                    }
                    else elementsPipes = AllSelectedPipes.Where(x => x is Autodesk.Revit.DB.Plumbing.Pipe).Select(x => (MEPCurve)x).ToList();

                    // The command uses manual transaction mode, so every model change here needs a
                    // transaction that is started and committed explicitly.
                    using (Transaction trans = new Transaction(doc))
                    {
                        trans.Start("Соединение коммункиаций");

                        MelreRa.CombineCommsHelper.MainMethod(elementsPipes, doc);

                        trans.Commit();
                    }
                }

                if (f1.rbtDuct.Checked || AllSelectedDucts.Count != 0)
                {
                    List<MEPCurve> elementsDucts = new List<MEPCurve>();
                    // Ducts are collected by the same rule as the pipes above and combined in a
                    // separate transaction.
                    if (AllSelectedDucts.Count == 0 && !string.IsNullOrEmpty(f1.cbxDuctType.Text))
                    {
                        elementsDucts = new FilteredElementCollector(doc).OfClass(typeof(Duct)).WhereElementIsNotElementType().ToElements().Where(x => x is Duct && doc.GetElement(x.GetTypeId()).Name == f1.cbxDuctType.Text).Select(x => (MEPCurve)x).ToList();
                    }
                    else elementsDucts = AllSelectedDucts.Where(x => x is Duct).Select(x => (MEPCurve)x).ToList();

                    using (Transaction trans = new Transaction(doc))
                    {
                        trans.Start("Соединение коммункиаций");

                        MelreRa.CombineCommsHelper.MainMethod(elementsDucts, doc);

                        trans.Commit();
                    }
                }

                if (f1.rbtCableTray.Checked || AllSelectedCableTrays.Count != 0)
                {
                    List<MEPCurve> elementsCableTrays = new List<MEPCurve>();
                    if (AllSelectedDucts.Count == 0 && !string.IsNullOrEmpty(f1.cbxCableTrayType.Text))
                    {
                        elementsCableTrays = new FilteredElementCollector(doc).OfClass(typeof(CableTray)).WhereElementIsNotElementType().ToElements().Where(x => x is CableTray && doc.GetElement(x.GetTypeId()).Name == f1.cbxCableTrayType.Text).Select(x => (MEPCurve)x).ToList();
                    }
                    else elementsCableTrays = AllSelectedCableTrays.Where(x => x is CableTray).Select(x => (MEPCurve)x).ToList();

                    using (Transaction trans = new Transaction(doc))
                    {
                        trans.Start("Соединение коммункиаций");

                        MelreRa.CombineCommsHelper.MainMethod(elementsCableTrays, doc);

                        trans.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds each cable tray as a chain of new trays, each one step long, joined by union
        /// fittings. It then deletes the original and reconnects the original's neighbours to the
        /// first and last new pieces. Each tray runs in its own subtransaction inside one outer
        /// transaction, so a tray that throws is rolled back alone and queued in fail. Failed trays
        /// get exactly one more pass, with countSplit 2.
        /// </summary>
        private void SplitCableTrays(List<CableTray> ListCableTrays, List<Line> ListCableTraysCurves, double lengthSplit, int countSplit)
        {
            // srcLengthSplit keeps the user's length, because lengthSplit is overwritten for each
            // tray with the fitting allowance added.
            double srcLengthSplit = lengthSplit;
            List<CableTray> fail = new List<CableTray>();
            List<Line> failCurves = new List<Line>();
            using (Transaction transaction = new Transaction(doc))
            {
                transaction.Start("Разбивка кабельных лотков по длине");

                List<Element> list1 = new List<Element>();
                for (var i = 0; i < ListCableTrays.Count; i++)
                {
                    double lengthOfPiece = 0;
                    // trayTrans wraps all the work for one tray. An exception anywhere in it
                    // undoes only that tray's partly built pieces and fittings.
                    SubTransaction trayTrans = new SubTransaction(doc);
                    trayTrans.Start();
                    try
                    {
                        // A throwaway pair of trays is built along the X axis from 0 to 5 and from
                        // 5 to 10 feet, using the source tray's type, level, width and height. A
                        // union fitting joins them so its length can be measured. The nested
                        // subtransaction is rolled back afterwards, so none of this stays in the
                        // model.
                        using (SubTransaction tempTrans = new SubTransaction(doc))
                        {
                            tempTrans.Start();

                            var srcCableTray = ListCableTrays[i];
                            var trueCableTray = CableTray.Create(doc, doc.GetElement(srcCableTray.GetTypeId()).Id, new XYZ(0, 0, 0), new XYZ(5, 0, 0), srcCableTray.ReferenceLevel.Id);
                            trueCableTray.get_Parameter(BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM).Set(srcCableTray.get_Parameter(BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM).AsDouble());
                            trueCableTray.get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM).Set(srcCableTray.get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM).AsDouble());
                            var anotherCableTray = CableTray.Create(doc, doc.GetElement(srcCableTray.GetTypeId()).Id, new XYZ(5, 0, 0), new XYZ(10, 0, 0), srcCableTray.ReferenceLevel.Id);
                            anotherCableTray.get_Parameter(BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM).Set(srcCableTray.get_Parameter(BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM).AsDouble());
                            anotherCableTray.get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM).Set(srcCableTray.get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM).AsDouble());

                            var TruePipeConnectors = ((MEPCurve)trueCableTray).ConnectorManager.Connectors;
                            Connector TrueConnector = null;
                            // The connector at X = 5 is the end where the two temporary trays
                            // meet. The coordinates were set exactly, so plain equality finds it.
                            foreach (Connector connector in TruePipeConnectors)
                            {
                                if (connector.Origin.X == 5)
                                    TrueConnector = connector;
                            }

                            var AnotherPipeConnectors = ((MEPCurve)anotherCableTray).ConnectorManager.Connectors;
                            Connector AnotherConnector = null;
                            foreach (Connector connector in AnotherPipeConnectors)
                            {
                                if (connector.Origin.X == 5)
                                    AnotherConnector = connector;
                            }

                            var test = doc.Create.NewUnionFitting(TrueConnector, AnotherConnector);

                            // The union's first two connectors are taken in enumeration order. The
                            // distance between their origins becomes lengthOfPiece.
                            int n = 0;
                            Connector connector1 = null;
                            Connector connector2 = null;
                            foreach (Connector connector in test.MEPModel.ConnectorManager.Connectors)
                            {
                                if (n == 0) connector1 = connector;
                                if (n == 1) connector2 = connector;
                                n++;
                            }
                            // If the distance cannot be measured, the exception is swallowed. This
                            // happens, for example, when the two origins coincide and
                            // Line.CreateBound rejects a zero-length line. lengthOfPiece then
                            // stays 0 and the tray is split with no fitting allowance.
                            try
                            {
                                lengthOfPiece = Line.CreateBound(connector1.Origin, connector2.Origin).Length;
                            }
                            catch
                            {

                            }

                            // Rolling back discards the two temporary trays and the union. Only
                            // the measured lengthOfPiece survives.
                            tempTrans.RollBack();
                        }

                        var cableTray = ListCableTrays[i];
                        // The original's line is read once. curveOfPipe does not change while
                        // pieces are built, because the original tray stays in place until it is
                        // deleted at the end.
                        var curveOfPipe = (Line)((LocationCurve)cableTray.Location).Curve;

                        // Each step is the user length plus one union length. For a 3000 mm split
                        // and a 50 mm union, the step is 9.8425 + 0.164 ≈ 10.007 feet.
                        lengthSplit = srcLengthSplit + lengthOfPiece;
                        var lenghtOfCurvePipe = curveOfPipe.Length;
                        var startPointOfCurvePipe = curveOfPipe.GetEndPoint(0);
                        // The caller only filtered trays by the plain user length. A tray longer
                        // than that but not longer than the step is left unchanged, and its empty
                        // subtransaction still commits.
                        if (lenghtOfCurvePipe > lengthSplit)
                        {
                            // Counts the whole steps that fit. For a 25 foot tray and a 10.007
                            // foot step, 25 / 10.007 ≈ 2.498, which floors to 2.
                            var countOfPieces = lenghtOfCurvePipe / lengthSplit;
                            countOfPieces = Math.Floor(countOfPieces);

                            var countSplitOfPipe = 1;
                            list1.Add(cableTray);
                            // lastPipe and sideLastPipeConnector hold the previous new piece and
                            // its far connector, which the next piece joins to.
                            // lastConnectorParent and sideCurrentPipeConnector hold the neighbour
                            // found at the original start and the first piece's start connector.
                            // The two break connectors play the same roles at the original end.
                            CableTray lastPipe = null;
                            Connector sideLastPipeConnector = null;
                            Connector sideCurrentPipeConnector = null;

                            Connector lastConnectorParent = null;

                            Connector mainBreakPipeConnector = null;
                            Connector sideBreakPipeConnector = null;
                            while (countSplitOfPipe <= countOfPieces)
                            {
                                lenghtOfCurvePipe = curveOfPipe.Length;
                                // Cut k lies k steps minus one union length from the original
                                // start. With the numbers above, cut 1 is at 10.007 - 0.164 =
                                // 9.843 feet and cut 2 is at 20.013 - 0.164 = 19.849 feet.
                                double param = (double)countSplitOfPipe * lengthSplit - lengthOfPiece;
                                // With normalized set to true, Evaluate takes a 0 to 1 fraction
                                // along the original line, so the distance is divided by the
                                // line's length first.
                                var heightVector = curveOfPipe.Evaluate(param / lenghtOfCurvePipe, true);

                                // Each new piece runs from the previous cut point to this cut. It
                                // copies type, level, width and height, and FillParameters copies
                                // the writable parameters of the original tray.
                                var currentPipe = CableTray.Create(doc, doc.GetElement(cableTray.GetTypeId()).Id, startPointOfCurvePipe, heightVector, cableTray.ReferenceLevel.Id);
                                currentPipe.get_Parameter(BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM).Set(cableTray.get_Parameter(BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM).AsDouble());
                                currentPipe.get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM).Set(cableTray.get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM).AsDouble());
                                FillParameters(cableTray, currentPipe);

                                doc.Regenerate();
                                countSplitOfPipe++;
                                // The first piece has nothing to join yet. Its connector at the
                                // cut is saved for the next piece. The original tray's connector
                                // at the start point is traced to another element's connector, to
                                // be reconnected to the first piece after the original is deleted.
                                if (lastPipe == null)
                                {
                                    lastPipe = currentPipe;
                                    var lastPipeConnectors = ((MEPCurve)lastPipe).ConnectorManager.Connectors;
                                    foreach (Connector connector2 in lastPipeConnectors)
                                    {
                                        // Connectors are matched by position rounded to whole
                                        // millimetres. This tolerates the small floating-point
                                        // differences between the created geometry and the
                                        // computed points.
                                        if (Math.Round(connector2.Origin.X * 304.8) == Math.Round(heightVector.X * 304.8) && Math.Round(connector2.Origin.Y * 304.8) == Math.Round(heightVector.Y * 304.8) && Math.Round(connector2.Origin.Z * 304.8) == Math.Round(heightVector.Z * 304.8))
                                        {
                                            sideLastPipeConnector = connector2;
                                        }
                                    }
                                    foreach (Connector connector2 in cableTray.ConnectorManager.Connectors)
                                    {
                                        if (Math.Round(connector2.Origin.X * 304.8) == Math.Round(startPointOfCurvePipe.X * 304.8) && Math.Round(connector2.Origin.Y * 304.8) == Math.Round(startPointOfCurvePipe.Y * 304.8) && Math.Round(connector2.Origin.Z * 304.8) == Math.Round(startPointOfCurvePipe.Z * 304.8))
                                        {
                                            var connectors = connector2.AllRefs;

                                            // A connector is followed only when it has more than
                                            // one reference. The nested loops walk through the
                                            // references of the referenced connectors to one owned
                                            // by an element other than this tray. The break only
                                            // leaves the innermost loop, so the last matching
                                            // connector found is the one kept.
                                            if (connectors.Size > 1)
                                            {

                                                foreach (Connector connector3 in connectors)
                                                {
                                                    foreach (Connector connectorXXX in connector3.AllRefs)
                                                    {
                                                        foreach (Connector connector4 in connectorXXX.AllRefs)
                                                        {
                                                            if (connector4.Owner != null)
                                                            {
                                                                if (connector4.Owner.Id != cableTray.Id)
                                                                {
                                                                    lastConnectorParent = connector4;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The first piece's connector at the original start point is
                                    // the one that will take the saved neighbour.
                                    foreach (Connector connector2 in lastPipeConnectors)
                                    {
                                        if (Math.Round(connector2.Origin.X * 304.8) == Math.Round(startPointOfCurvePipe.X * 304.8) && Math.Round(connector2.Origin.Y * 304.8) == Math.Round(startPointOfCurvePipe.Y * 304.8) && Math.Round(connector2.Origin.Z * 304.8) == Math.Round(startPointOfCurvePipe.Z * 304.8))
                                        {
                                            sideCurrentPipeConnector = connector2;
                                        }
                                    }
                                }
                                else
                                {
                                    var currentPipeConnectors = ((MEPCurve)currentPipe).ConnectorManager.Connectors;
                                    Connector connector = null;
                                    foreach (Connector connector2 in currentPipeConnectors)
                                    {
                                        if (Math.Round(connector2.Origin.X * 304.8) == Math.Round(startPointOfCurvePipe.X * 304.8) && Math.Round(connector2.Origin.Y * 304.8) == Math.Round(startPointOfCurvePipe.Y * 304.8) && Math.Round(connector2.Origin.Z * 304.8) == Math.Round(startPointOfCurvePipe.Z * 304.8))
                                        {
                                            connector = connector2;
                                        }
                                    }

                                    var union = doc.Create.NewUnionFitting(connector, sideLastPipeConnector);

                                    var currentPipeConnectors1 = ((MEPCurve)currentPipe).ConnectorManager.Connectors;
                                    foreach (Connector connector2 in currentPipeConnectors1)
                                    {
                                        if (Math.Round(connector2.Origin.X * 304.8) == Math.Round(heightVector.X * 304.8) && Math.Round(connector2.Origin.Y * 304.8) == Math.Round(heightVector.Y * 304.8) && Math.Round(connector2.Origin.Z * 304.8) == Math.Round(heightVector.Z * 304.8))
                                        {
                                            sideLastPipeConnector = connector2;
                                        }
                                    }
                                    lastPipe = currentPipe;
                                }
                                // The cut point moves forward, so the next piece starts where this
                                // one ends.
                                startPointOfCurvePipe = heightVector;
                                doc.Regenerate();
                            }

                            // A leftover shorter than one step becomes a final piece from the last
                            // cut to the original end, joined to the previous piece. In the 25
                            // foot example this piece runs from 19.849 feet to 25 feet.
                            if ((double)countOfPieces * lengthSplit < lenghtOfCurvePipe)
                            {
                                var endPointOfCurvePipe = curveOfPipe.GetEndPoint(1);
                                var currentPipe = CableTray.Create(doc, doc.GetElement(cableTray.GetTypeId()).Id, startPointOfCurvePipe, endPointOfCurvePipe, cableTray.ReferenceLevel.Id);
                                currentPipe.get_Parameter(BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM).Set(cableTray.get_Parameter(BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM).AsDouble());
                                currentPipe.get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM).Set(cableTray.get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM).AsDouble());
                                FillParameters(cableTray, currentPipe);
                                var currentPipeConnectors1 = ((MEPCurve)currentPipe).ConnectorManager.Connectors;
                                Connector connector = null;
                                foreach (Connector connector2 in currentPipeConnectors1)
                                {
                                    if (Math.Round(connector2.Origin.X * 304.8) == Math.Round(startPointOfCurvePipe.X * 304.8) && Math.Round(connector2.Origin.Y * 304.8) == Math.Round(startPointOfCurvePipe.Y * 304.8) && Math.Round(connector2.Origin.Z * 304.8) == Math.Round(startPointOfCurvePipe.Z * 304.8))
                                    {
                                        connector = connector2;
                                    }
                                }
                                var union = doc.Create.NewUnionFitting(connector, sideLastPipeConnector);

                                // On the original tray, the connector at the end point is traced
                                // to a neighbouring element's connector in the same way as at the
                                // start.
                                var lastPipeConnectors = ((MEPCurve)cableTray).ConnectorManager.Connectors;
                                foreach (Connector connector2 in lastPipeConnectors)
                                {
                                    if (Math.Round(connector2.Origin.X * 304.8) == Math.Round(endPointOfCurvePipe.X * 304.8) && Math.Round(connector2.Origin.Y * 304.8) == Math.Round(endPointOfCurvePipe.Y * 304.8) && Math.Round(connector2.Origin.Z * 304.8) == Math.Round(endPointOfCurvePipe.Z * 304.8))
                                    {
                                        var connectors = connector2.AllRefs;

                                        if (connectors.Size > 1)
                                        {
                                            foreach (Connector connector3 in connectors)
                                            {
                                                foreach (Connector connectorXXX in connector3.AllRefs)
                                                {
                                                    foreach (Connector connector4 in connectorXXX.AllRefs)
                                                    {
                                                        if (connector4.Owner != null)
                                                        {
                                                            if (connector4.Owner.Id != cableTray.Id)
                                                            {
                                                                mainBreakPipeConnector = connector4;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The final piece's connector at the original end point is the
                                    // one that will take that neighbour.
                                    foreach (Connector connector5 in currentPipeConnectors1)
                                    {
                                        if (Math.Round(connector5.Origin.X * 304.8) == Math.Round(endPointOfCurvePipe.X * 304.8) && Math.Round(connector5.Origin.Y * 304.8) == Math.Round(endPointOfCurvePipe.Y * 304.8) && Math.Round(connector5.Origin.Z * 304.8) == Math.Round(endPointOfCurvePipe.Z * 304.8))
                                        {
                                            sideBreakPipeConnector = connector5;
                                        }
                                    }
                                }
                                // The original tray is deleted and the model regenerated before
                                // reconnecting. Each saved connector is then checked with
                                // IsValidObject, since a connector linked to the deleted tray may
                                // no longer be usable.
                                doc.Delete(cableTray.Id);
                                doc.Regenerate();
                                if (mainBreakPipeConnector != null && sideBreakPipeConnector != null)
                                {
                                    if (mainBreakPipeConnector.IsValidObject && sideBreakPipeConnector.IsValidObject)
                                    {
                                        mainBreakPipeConnector.ConnectTo(sideBreakPipeConnector);
                                    }
                                }
                                if (lastConnectorParent != null && sideCurrentPipeConnector != null)
                                {
                                    if (lastConnectorParent.IsValidObject && sideCurrentPipeConnector.IsValidObject)
                                    {
                                        lastConnectorParent.ConnectTo(sideCurrentPipeConnector);
                                    }
                                }
                            }

                            // When the steps fill the tray exactly, no extra piece is made and the
                            // last piece's end is matched to the original end. This branch
                            // compares raw coordinates without rounding, and it reconnects without
                            // the IsValidObject check.
                            if ((double)countOfPieces * lengthSplit == lenghtOfCurvePipe)
                            {
                                var endPointOfCurvePipe = curveOfPipe.GetEndPoint(1);
                                var lastPipeConnectors = ((MEPCurve)cableTray).ConnectorManager.Connectors;
                                foreach (Connector connector2 in lastPipeConnectors)
                                {
                                    if (connector2.Origin.X == endPointOfCurvePipe.X && connector2.Origin.Y == endPointOfCurvePipe.Y && connector2.Origin.Z == endPointOfCurvePipe.Z)
                                    {
                                        var connectors = connector2.AllRefs;

                                        if (connectors.Size > 1)
                                        {
                                            foreach (Connector connector3 in connectors)
                                            {
                                                foreach (Connector connectorXXX in connector3.AllRefs)
                                                {
                                                    foreach (Connector connector4 in connectorXXX.AllRefs)
                                                    {
                                                        if (connector4.Owner != null)
                                                        {
                                                            if (connector4.Owner.Id != cableTray.Id)
                                                            {
                                                                mainBreakPipeConnector = connector4;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    var lastPipeConnectors2 = ((MEPCurve)lastPipe).ConnectorManager.Connectors;
                                    foreach (Connector connector3 in lastPipeConnectors2)
                                    {
                                        if (connector3.Origin.X == endPointOfCurvePipe.X && connector3.Origin.Y == endPointOfCurvePipe.Y && connector3.Origin.Z == endPointOfCurvePipe.Z)
                                        {
                                            sideBreakPipeConnector = connector3;
                                        }
                                    }
                                }
                                doc.Delete(cableTray.Id);
                                doc.Regenerate();
                                if (mainBreakPipeConnector != null && sideBreakPipeConnector != null)
                                {
                                    mainBreakPipeConnector.ConnectTo(sideBreakPipeConnector);
                                }
                                if (lastConnectorParent != null && sideCurrentPipeConnector != null)
                                {
                                    lastConnectorParent.ConnectTo(sideCurrentPipeConnector);
                                }
                            }
                        }
                        // Commits this tray's subtransaction. The outer transaction commits once
                        // after every tray in the list has been tried.
                        trayTrans.Commit();
                    }
                    catch
                    {
                        // On any exception, this tray's partial work is undone and the tray is
                        // queued with its curve for the next pass. If even reading its curve
                        // throws, that exception is swallowed too.
                        if (trayTrans.HasStarted()) trayTrans.RollBack();
                        try
                        {
                            fail.Add(ListCableTrays[i]);
                            failCurves.Add((Line)((LocationCurve)ListCableTrays[i].Location).Curve);
                        }
                        catch
                        {

                        }
                    }
                }
                transaction.Commit();
            }
            // The second pass gets the original user length and countSplit 2. Trays that fail
            // again are shown to the user instead of being retried.
            if (fail.Count != 0 && countSplit != 2)
            {
                countSplit++;
                SplitCableTrays(fail, failCurves, srcLengthSplit, countSplit);
            }
            else
            {
                if (fail.Count != 0)
                {
                    // The error form receives the original trays that still failed after the
                    // retry.
                    List<Element> listt = new List<Element>();
                    foreach (var pipe in fail) listt.Add(pipe);
                    ErrorsElementsFrm frm1 = new ErrorsElementsFrm(listt);
                    frm1.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Copies each writable parameter of the first element onto the same-named parameter of the
        /// second, choosing the setter by storage type. Each copy sits in its own try, so a name
        /// the target lacks makes LookupParameter return null and that parameter is skipped. A
        /// value the target refuses is skipped the same way, and the rest are still copied.
        /// </summary>
        private void FillParameters(Element element1, Element element2)
        {
            var parsWithValues = element1.Parameters;
            foreach (Parameter p in parsWithValues)
            {
                try
                {
                    if (p.IsReadOnly) continue;
                    StorageType storageType = p.StorageType;
                    if (storageType == StorageType.Double) element2.LookupParameter(p.Definition.Name).Set(p.AsDouble());
                    // Parameter ids are compared through their string form, so the excluded string
                    // and ElementId parameters are matched by the text of their integer id.
                    if (storageType == StorageType.String) if (p.Id.ToString() != "-1002001") element2.LookupParameter(p.Definition.Name).Set(p.AsString());
                    if (storageType == StorageType.Integer) element2.LookupParameter(p.Definition.Name).Set(p.AsInteger());
                    if (storageType == StorageType.ElementId) if (p.Id.ToString() != "-1002051" && p.Id.ToString() != "-1002050" && p.Id.ToString() != "-1002052") element2.LookupParameter(p.Definition.Name).Set(p.AsElementId());
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Splits pipes and ducts in place. Each loop pass re-reads the original element's curve,
        /// breaks it one step from its current start point with the platform's BreakCurve, and
        /// joins the two parts at the cut with a union fitting. Elements that throw go to fail and
        /// are retried by recursive calls, up to 20 passes in all, before the rest are listed in
        /// ErrorsElementsFrm.
        /// </summary>
        private void Split(List<MEPCurve> ListPipes, List<Line> ListPipesCurves, double lengthSplit, int countSplit)
        {
            double srcLengthSplit = lengthSplit;
            List<MEPCurve> fail = new List<MEPCurve>();
            List<Line> failCurves = new List<Line>();
            // ListInfoSize and doSetupParameters are passed by ref to
            // InfoSizePipeBreak.GetValueSize, which returns the fitting length used for each
            // element.
            List<InfoSizePipeBreak> ListInfoSize = new List<InfoSizePipeBreak>();
            bool doSetupParameters = false;
            using (Transaction transaction = new Transaction(doc))
            {
                transaction.Start("MelreRa" + TR.GT(" Разбивка коммуникаций по длине"));

                List<Element> list1 = new List<Element>();
                for (var i = 0; i < ListPipes.Count; i++)
                {
                    try
                    {
                        var currentMepCurve = ListPipes[i];
                        var curveOfCurrentMepCurve = ListPipesCurves[i];
                        // Elements that are no longer valid are skipped and are not counted as
                        // failures.
                        if (!currentMepCurve.IsValidObject) continue;

                        double lengthOfPiece = InfoSizePipeBreak.GetValueSize(doc, currentMepCurve, curveOfCurrentMepCurve, ref ListInfoSize, ref doSetupParameters);
                        // Returning from inside the using block leaves the transaction
                        // uncommitted, so it is rolled back when disposed. No retry pass or error
                        // form follows.
                        if (doSetupParameters)
                            return;

                        var curveOfPipe = (Line)((LocationCurve)currentMepCurve.Location).Curve;

                        // Only half the fitting length is added here, unlike the full length in
                        // SplitCableTrays. With a 3000 mm split and a 50 mm fitting, the step is
                        // 9.8425 + 0.082 ≈ 9.925 feet.
                        lengthSplit = srcLengthSplit + lengthOfPiece/2;
                        var lenghtOfCurvePipe = curveOfPipe.Length;
                        if (lenghtOfCurvePipe > lengthSplit)
                        {
                            // For a 30 foot pipe and a 9.925 foot step, 30 / 9.925 ≈ 3.02, which
                            // floors to 3, so three breaks are attempted.
                            var countOfPieces = lenghtOfCurvePipe / lengthSplit;
                            countOfPieces = Math.Floor(countOfPieces);

                            var countSplitOfPipe = 1;
                            list1.Add(currentMepCurve);
                            while (countSplitOfPipe <= countOfPieces)
                            {
                                // The curve is re-read on every pass because each break shortens
                                // the original element, and the next cut is measured from its new
                                // start.
                                curveOfPipe = (Line)((LocationCurve)currentMepCurve.Location).Curve;
                                lenghtOfCurvePipe = curveOfPipe.Length;

                                // test is the step divided by the current length, which is the
                                // normalized position one step from the current start. For 9.925
                                // of 30 feet it is about 0.331.
                                var test = 1f / (lenghtOfCurvePipe / lengthSplit);
                                XYZ heightVector = curveOfPipe.Evaluate(test, true);

                                Element resultBreak = null;
                                // Pipes are broken with PlumbingUtils.BreakCurve and ducts with
                                // MechanicalUtils.BreakCurve. Each returns the id of the newly
                                // created part, which is resolved to an element here.
                                if (currentMepCurve is Autodesk.Revit.DB.Plumbing.Pipe) resultBreak = doc.GetElement(Autodesk.Revit.DB.Plumbing.PlumbingUtils.BreakCurve(doc, currentMepCurve.Id, heightVector));
                                if (currentMepCurve is Duct) resultBreak = doc.GetElement(Autodesk.Revit.DB.Mechanical.MechanicalUtils.BreakCurve(doc, currentMepCurve.Id, heightVector));
                                var resultCurveBreaks = resultBreak as MEPCurve;

                                list1.Add(resultBreak);

                                countSplitOfPipe++;

                                // The original's connectors are gathered before Regenerate and the
                                // new part's connectors after it. The pair from different owners
                                // at the same rounded millimetre position marks the cut.
                                List<Connector> listConnectors = new List<Connector>();
                                foreach (Connector connector in currentMepCurve.ConnectorManager.Connectors)
                                    listConnectors.Add(connector);

                                doc.Regenerate();

                                foreach (Connector connector in resultCurveBreaks.ConnectorManager.Connectors)
                                    listConnectors.Add(connector);

                                Connector mainConnection = null;
                                Connector sideConnection = null;

                                // The break only leaves the inner loop, so later matches overwrite
                                // earlier ones. The fitting is made from the last pair found,
                                // which may be in either order.
                                foreach (Connector connector1 in listConnectors)
                                {
                                    foreach (Connector connector2 in listConnectors)
                                    {
                                        if (connector1.Owner != null && connector2.Owner != null)
                                        {
                                            if (connector1.Owner.Id != connector2.Owner.Id)
                                            {
                                                var x1 = Math.Round(connector1.Origin.X * 304.8);
                                                var x2 = Math.Round(connector2.Origin.X * 304.8);
                                                var y1 = Math.Round(connector1.Origin.Y * 304.8);
                                                var y2 = Math.Round(connector2.Origin.Y * 304.8);
                                                var z1 = Math.Round(connector1.Origin.Z * 304.8);
                                                var z2 = Math.Round(connector2.Origin.Z * 304.8);
                                                if (x1 == x2 && y1 == y2 && z1 == z2)
                                                {
                                                    mainConnection = connector1;
                                                    sideConnection = connector2;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                // The union reconnects the two parts at the cut, so the broken run
                                // stays one connected system.
                                var union = doc.Create.NewUnionFitting(mainConnection, sideConnection);
                                doc.Regenerate();
                            }
                        }
                    }
                    catch
                    {
                        // Any exception queues the element with its current curve for the next
                        // pass. Parts already broken off earlier in this pass stay in the model,
                        // because the outer transaction still commits.
                        try
                        {
                            fail.Add(ListPipes[i]);
                            failCurves.Add((Line)((LocationCurve)ListPipes[i].Location).Curve);
                        }
                        catch
                        {

                        }
                    }
                }
                transaction.Commit();
            }
            // Failed elements are retried with the original user length while countSplit is below
            // 20. After that, the remaining elements are shown in ErrorsElementsFrm.
            if (fail.Count != 0 && countSplit < 20)
            {
                countSplit++;
                Split(fail, failCurves, srcLengthSplit, countSplit);
            }
            else
            {
                if (fail.Count != 0)
                {
                    List<Element> listt = new List<Element>();
                    foreach (var pipe in fail) listt.Add(pipe);
                    ErrorsElementsFrm frm1 = new ErrorsElementsFrm(listt);
                    frm1.ShowDialog();
                }
            }
        }
    }
}
