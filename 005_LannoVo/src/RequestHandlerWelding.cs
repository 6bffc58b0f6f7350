/*
 * Runs welding requests inside Revit as an external event handler. Execute takes the pending code
 * from its FormRequest and sends it to HandleRequest1, which creates annotations, or
 * HandleRequest2, which updates existing ones. Both read their options from the FrmWelding form
 * given earlier through InputData, choosing the work by its formatWork code. Codes 1 to 8 draw
 * weld detail lines from picked point pairs, 10 places a section symbol at one point, and 11
 * places one from three points and sets its orientation and angle, after which a dialog edits the
 * new symbol.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Windows;
 

using System.Windows.Forms;


namespace LannoVo
{
    class RequestHandlerWelding : IExternalEventHandler
    {
        // Represents a request for external event,
        // It holds current event request
        private FormRequest m_request = new FormRequest();
        /// <summary>
        /// Exposes the single FormRequest that Execute reads each time it runs.
        /// </summary>
        public FormRequest Request
        {
            get
            {
                return m_request;
            }
        }

        // The name for the external event
        // It is required by the IExternalEventHandler interface
        public string GetName()
        {
            return "Painter External Event";
        }
        /// <summary>
        /// Both fields are set outside the handler methods: doc on every Execute, f1 only through
        /// InputData, which has to be called before the first request or the handlers receive null.
        /// </summary>
        private Document doc;
        private FrmWelding f1;
        // The main execution method of the external event.
        public void Execute(UIApplication uiapp)
        {
            UIDocument uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;
            // The taken request is compared with RequesWelding members cast to int; any other
            // value does nothing.
            switch (Request.Take())
            {
                case (int)RequesWelding.CreateByLine:
                    {
                        HandleRequest1(uidoc, f1);
                    }
                    break;
                case (int)RequesWelding.UpdateScale:
                    {
                        HandleRequest2(uidoc, f1);
                    }
                    break;
            }
        }
        public void InputData(FrmWelding _f1)
        {
            f1 = _f1;
        }

        private void HandleRequest1(UIDocument uidoc, FrmWelding f1)
        {
            Util.SetForegroundWindow(ComponentManager.ApplicationWindow);
            int exit = 0;

            // PreparePlane and the other HelpWelding calls report a stop by setting exit to 1
            // through ref; exit stays 0 while work should go on.
            HelpWelding.PreparePlane(doc, ref exit);
            if (exit == 1) return;

            bool several = f1.chbxSeveral.Checked;
            // Codes 8 or below that fall outside 1 to 8 select no family and return at the null
            // check.
            if (f1.formatWork <= 8)
            {
                bool chain = f1.chbxChain.Checked;
                bool orto = f1.chbxOrto.Checked;
                bool addLines = f1.chbxAddLine.Checked;
                var typeLine = f1.cbxTypeLine.Text;
                double scaleView = doc.ActiveView.Scale;

                // Text that fails to parse leaves gap at 0.
                double gap;
                double.TryParse(f1.tbxGap.Text, out gap);

                PointInfoWelding info = null;
                // The first info is taken before the loop; each pass draws a line from info.P1 to
                // info.P2 and then calls GetPointInfoWelding again for the next one.
                HelpWelding.GetPointInfoWelding(ref info, several, chain, ref exit, orto, uidoc, doc);

                Family fam = null;
                List<ParameterSPDSInfo> parameters = new List<ParameterSPDSInfo>();
                string nameWelding = "";
                ElementType elementType = null;

                parameters.Add(new ParameterSPDSInfo("Длина сегмента", f1.tbxLength.Text));
                parameters.Add(new ParameterSPDSInfo("Размер Х", f1.tbxSize.Text));
                parameters.Add(new ParameterSPDSInfo("Масштаб", scaleView.ToString()));
                //параметр стороны сварки
                if (f1.formatWork == 1 || f1.formatWork == 2 || f1.formatWork == 5 || f1.formatWork == 6)
                    if (f1.rbtLeft.Checked)
                        parameters.Add(new ParameterSPDSInfo("Слева", "1"));
                    else
                        parameters.Add(new ParameterSPDSInfo("Слева", "0"));

                // Values are joined with no separator, so "100", "5", "50" and "1" give "1005501";
                // the result goes to GetTypeWelding together with the list itself.
                var allParameters = string.Join("", parameters.Select(x => x.valueParam).ToList());

                // Codes pair up by family: 1–2, 3–4, 5–6 and 7–8 each load one of four annotation
                // families.
                if (f1.formatWork == 1 || f1.formatWork == 2)
                    fam = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Сварка угловая монтажная", "Common\\Annotation", null);
                if (f1.formatWork == 3 || f1.formatWork == 4)
                    fam = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Сварка стыковая монтажная", "Common\\Annotation", null);
                if (f1.formatWork == 5 || f1.formatWork == 6)
                    fam = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Сварка угловая заводская", "Common\\Annotation", null);
                if (f1.formatWork == 7 || f1.formatWork == 8)
                    fam = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Сварка стыковая заводская", "Common\\Annotation", null);
                int typeFamily = f1.formatWork;

                if (fam == null) return;
                HelpWelding.GetTypeWelding(doc, fam, typeFamily, parameters, allParameters, ref nameWelding, ref elementType, scaleView, gap);

                using (Transaction tr = new Transaction(doc))
                {
                    tr.Start("LannoVo" + TR.GT(" Создание сварки"));
                    // All lines drawn in one run share this transaction and are committed together
                    // once the loop ends.
                    while (exit == 0)
                    {
                        DetailLine detLine = HelpWelding.GetDetLine(ref exit, doc);
                        if (exit == 1) return;
                        // The detail line gets the type found by GetTypeWelding before its curve
                        // is set.
                        detLine.get_Parameter(BuiltInParameter.ELEM_FAMILY_AND_TYPE_PARAM).Set(elementType.Id);
                        detLine.GeometryCurve = Line.CreateBound(info.P1, info.P2);
                        HelpWelding.CreateEntityWelding(detLine, gap.ToString());
                        if (addLines)
                        {
                            // A failure while adding extra lines is swallowed, so the weld line
                            // itself is still kept.
                            try
                            {
                                HelpWeldingExtraLine.MainWorkWelding(detLine, typeLine);
                            }
                            catch { }
                        }
                        // Regenerating makes the new line and its changes take effect in the
                        // document before the next points are picked.
                        doc.Regenerate();
                        HelpWelding.GetPointInfoWelding(ref info, several, chain, ref exit, orto, uidoc, doc);

                    }
                    tr.Commit();
                }
                f1.Focus();
            }
            if (f1.formatWork == 10)
            {
                FamilySymbol section = SPDSHelper.GetTypeFamily(doc, "BS_Сварка разрез");
                // Without the section type exit is set at once and the loop does not run.
                if (section == null) exit = 1;
                while (exit == 0)
                {
                    XYZ pick1 = null;
                    // PickPoint throws when the user cancels; exit becomes 1 and continue returns
                    // to the loop test, which then ends the loop.
                    try { pick1 = uidoc.Selection.PickPoint(); }
                    catch { exit = 1; continue; }
                    FamilyInstance familySection = null;
                    // The placing transaction is committed before the dialog opens, since the
                    // dialog's handlers start transactions of their own.
                    using (Transaction tr = new Transaction(doc))
                    {
                        tr.Start("LannoVo" + TR.GT(" Создание сварки"));
                        familySection = doc.Create.NewFamilyInstance(pick1, section, doc.ActiveView);
                        tr.Commit();
                    }
                    FrmSectionWelding f2 = new FrmSectionWelding(familySection, doc);
                    f2.ShowDialog();
                    // With several unchecked, one placement ends the loop; otherwise placing
                    // repeats until a cancel.
                    if (!several) exit = 1;
                }
                f1.Focus();
            }
            if (f1.formatWork == 11)
            {
                FamilySymbol section = SPDSHelper.GetTypeFamily(doc, "BS_Сварка разрез");
                if (section == null) exit = 1;
                while (exit == 0)
                {
                   
                    // Three picks are read in order: an end of one arm, the corner where the
                    // symbol goes, and an end of the other arm.
                    XYZ pick1 = null;
                    try { pick1 = uidoc.Selection.PickPoint(); }
                    catch { exit = 1; continue; }
                    XYZ pick2 = null;
                    try { pick2 = uidoc.Selection.PickPoint(); }
                    catch { exit = 1; continue; }
                    XYZ pick3 = null;
                    try { pick3 = uidoc.Selection.PickPoint(); }
                    catch { exit = 1; continue; }
                    FamilyInstance familySection = null;
                    using (Transaction tr = new Transaction(doc))
                    {
                        tr.Start("LannoVo" + TR.GT(" Создание сварки"));
                        familySection = doc.Create.NewFamilyInstance(pick2, section, doc.ActiveView);
                        Line line1 = Line.CreateBound(pick2, pick1);
                        Line line2 = Line.CreateBound(pick2, pick3);
                        Line lineX = null;
                        Line lineY = null;
                        // The arm whose direction has the larger X becomes lineX, the one the
                        // symbol's X axis is turned onto.
                        if (line1.Direction.X > line2.Direction.X)
                        {
                            lineX = line1;lineY = line2;
                        }
                        else
                        {
                                lineY = line1;
                                lineX = line2;
                        }
                        Line axis = Line.CreateBound(pick2, pick2 + XYZ.BasisZ);
                        var v1 = XYZ.BasisX;
                        // AngleTo gives an unsigned angle from 0 to π, so the sign comes from the
                        // Y of lineX: a direction (0.6, −0.8) gives about 0.927 and a turn of
                        // −0.927.
                        var angleToHandOrientation = lineX.Direction.AngleTo(v1);
                        if(lineX.Direction.Y<0)
                            ElementTransformUtils.RotateElement(doc, familySection.Id, axis, -angleToHandOrientation);
                        else
                            ElementTransformUtils.RotateElement(doc, familySection.Id, axis, angleToHandOrientation);

                       // Angle receives the angle between the two arms, for example π/2 when they
                       // meet at a right angle.
                       var angle = lineX.Direction.AngleTo(lineY.Direction);
                        if (familySection.GetParameters("Angle").Count != 0)
                            familySection.LookupParameter("Angle").Set(angle);
                        tr.Commit();
                    }
                    FrmSectionWeldingCustom f2 = new FrmSectionWeldingCustom(familySection, doc);
                    f2.ShowDialog();
                    if (!several) exit = 1;
                }
                f1.Focus();
            }
        }

        private void HandleRequest2(UIDocument uidoc, FrmWelding f1)
        {
            Util.SetForegroundWindow(ComponentManager.ApplicationWindow);

            // Only code 9 does anything here; every plug family found is passed to UpdateWeld.
            if (f1.formatWork == 9)
            {
                var allPlugLines = HelpWelding.GetAllPlugFamilies(doc);
                foreach (var l in allPlugLines) UpdateWelding.UpdateWeld(l);
            }
        }

    }
}
