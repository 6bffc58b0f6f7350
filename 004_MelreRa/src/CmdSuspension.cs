/*
 * Places hanger family instances under ducts, pipes and cable trays picked in the host model or in
 * linked models, and sizes each rod from the distance up to the nearest floor, ceiling or roof.
 * Execute checks the licence, logs a usage entry, fills four parallel field lists with the picks
 * and opens the settings form. Placement runs later in Ok_Click when the form's OK button is
 * pressed, so those fields must be filled before the handler fires. Ok_Click validates input,
 * loads and activates hanger families, then in one transaction places hangers either run by run or
 * as shared traverses along a common axis.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace MelreRa
{
    /// <summary>
    /// Manual mode is needed because Ok_Click opens and commits its own transactions, both to
    /// activate family types and to place hangers.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(TransactionMode.Manual)]
    public class CmdSuspension : IExternalCommand
    {
        /// <summary>
        /// Set in Execute and read again by Ok_Click, which runs as a button handler and can reach
        /// the active document only through these fields.
        /// </summary>
        Autodesk.Revit.UI.UIDocument uidoc;
        /// <summary>
        /// Host document that receives every hanger. Linked runs are only read from their own
        /// documents and are never changed.
        /// </summary>
        Autodesk.Revit.DB.Document doc;
        /// <summary>
        /// Settings form shown at the end of Execute. Ok_Click reads the step, angle size, rod
        /// diameter, 3D view name and every checkbox from its controls while it is still open.
        /// </summary>
        FrmSuspension f1;
        /// <summary>
        /// Settings dialog that Ok_Click opens on the parameter tab when any of the eleven stored
        /// parameter names is empty.
        /// </summary>
        FrmIOSSetting f2;
        /// <summary>
        /// Picked runs. This list and the next three are parallel: index i in each describes the
        /// same run. Every add in Execute appends to all four together, so they always have equal
        /// length.
        /// </summary>
        List<Element> ListSelectElements;
        /// <summary>
        /// Link instance each run came from, or null for a host run. A non-null entry means the
        /// run's coordinates must go through that link's total transform before use.
        /// </summary>
        List<RevitLinkInstance> ListSelectRLI;
        /// <summary>
        /// Document that owns each run: the host document itself, or the link document of the
        /// matching link instance.
        /// </summary>
        List<Document> ListSelectDoc;
        /// <summary>
        /// Level that hosts each hanger: the run's own level for host runs, or the first level
        /// collected from the host for linked runs.
        /// </summary>
        List<ElementId> ListSelectLevels;
        /// <summary>
        /// Returns Cancelled only when the licence check fails. Every other path returns Succeeded,
        /// including an empty pick, and the model changes happen in Ok_Click while the modal form
        /// opened here is showing.
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;


            string pluginName = "MelreRa";
            // A result of 1, -1, 2 or 3 lets the command go on. Any other value shows the
            // activation form, disposes it and cancels the command before anything is picked or
            // changed.
            int isLicOk = Torrefen.LicWorker.IsLicValid(pluginName);
            if (Math.Abs(isLicOk) != 1 && isLicOk != 2 && isLicOk != 3)
            {
                Torrefen.FActivateN ff1 = new Torrefen.FActivateN(pluginName);
                ff1.ShowDialog();
                ff1.Dispose();
                return Result.Cancelled;
            }
            // Records one use of this command with today's date. This happens before picking, so a
            // use is counted even if the user then cancels both prompts.
            ElriBex.StatPlugin sp = new ElriBex.StatPlugin();
            sp.dat = DateTime.Now.Date;
            sp.cnt = 1;
            sp.pluginname = "4.Инженерка: Расстановка подвесов. Моделирование";

            ElriBex.DBStat.SaveStatPlugin(sp);




            // Levels of the host model. Only the first one is ever read, as the host level for
            // hangers placed under linked runs.
            var levels = new FilteredElementCollector(doc)
             .OfClass(typeof(Level))
             .WhereElementIsNotElementType()
             .ToElements();

            // The lists are rebuilt on every call, so picks from an earlier run of the command
            // cannot carry over into this one.
            ListSelectElements = new List<Element>();
            ListSelectRLI = new List<RevitLinkInstance>();
            ListSelectDoc = new List<Document>();
            ListSelectLevels = new List<ElementId>();
            CommunSelectionFilter css = new CommunSelectionFilter();
            CommunSelectionFilterLink cssl = new CommunSelectionFilterLink(doc);
            Selection selection = uidoc.Selection;
            ICollection<ElementId> selectedIds = selection.GetElementIds();
            IList<Reference> irs = null;
            IList<Reference> irsl = null;
            // Cancelling a pick prompt throws. The empty catch leaves the reference list null, so
            // the user may skip either prompt, for example to pick only linked runs.
            try
            {
                irs = uidoc.Selection.PickObjects(ObjectType.Element, css, TR.GT("Выберите коммуникации"));
            }
            catch { }
            try
            {
                // Second prompt, for elements inside links. Each reference names the link instance
                // in the host and, separately, the element inside the linked document.
                irsl = uidoc.Selection.PickObjects(ObjectType.LinkedElement, cssl, TR.GT("Выберите коммуникации из связанной модели"));
            }
            catch { }

            if (irs != null)
            {
                // Only ducts, pipes and cable trays are kept, whatever the selection filter let
                // through. Any other picked element is dropped without a message.
                foreach (Reference ir in irs)
                {
                    Element dt = doc.GetElement(ir);
                    if (dt is Autodesk.Revit.DB.Mechanical.Duct || dt is Pipe || dt is Autodesk.Revit.DB.Electrical.CableTray)
                    {
                        ListSelectElements.Add(dt);
                        ListSelectRLI.Add(null);
                        ListSelectDoc.Add(doc);
                        // A host run supplies its own level, which exists in the host document and
                        // can host the hanger directly.
                        ListSelectLevels.Add(dt.LevelId);
                    }
                }
            }
            if (irsl != null)
            {
                foreach (Reference ir in irsl)
                {
                    Element dt = null;
                    Autodesk.Revit.DB.Line line = null;
                    RevitLinkInstance rli = null;
                    // For a linked reference, ElementId is the link instance in the host, and
                    // LinkedElementId identifies the run inside the link document.
                    rli = doc.GetElement(ir.ElementId) as RevitLinkInstance;
                    Document docl = rli.GetLinkDocument();
                    dt = docl.GetElement(ir.LinkedElementId);
                    if (dt is Autodesk.Revit.DB.Mechanical.Duct || dt is Pipe || dt is Autodesk.Revit.DB.Electrical.CableTray)
                    {
                        ListSelectElements.Add(dt);
                        ListSelectRLI.Add(rli);
                        ListSelectDoc.Add(docl);
                        // A linked run's own level belongs to the link document, so the first host
                        // level collected above hosts its hangers instead.
                        ListSelectLevels.Add(levels[0].Id);
                    }
                }
            }
            // When nothing usable was picked, the command shows a message and ends with Succeeded
            // without opening the form.
            if (ListSelectElements.Count == 0)
            {
                MessageBox.Show(TR.GT("Не были выбраны коммуникации!"));
                return Result.Succeeded;
            }
            // The form receives the host document and UI document. The picked runs stay in the
            // fields and are not passed to it.
            f1 = new FrmSuspension(doc,uidoc);

            // The handler is subscribed before ShowDialog blocks, and all placement happens inside
            // it. Execute returns only after the dialog is closed.
            f1.btnOk.Click += new EventHandler(Ok_Click);
            f1.ShowDialog();
            return Result.Succeeded;
        }
        /// <summary>
        /// Handles the OK button. It checks input and settings first and returns with a message at
        /// the first problem. It then loads families, finds the 3D view and places all hangers in
        /// one transaction; parameters missing from a family are skipped except the four angle and
        /// rod writes.
        /// </summary>
        private void Ok_Click(object sender, EventArgs e)
        {
            string nameView;
            bool isDown = false;
            // Remembers the application's shared parameter file so that it can be put back at the
            // end of the handler if it is swapped.
            string oldFOP = doc.Application.SharedParametersFilename;
            // When the stored option equals the literal, a downloaded shared parameter file
            // replaces the application's one for the rest of this handler, and isDown marks that
            // it must be restored.
            if (new GARDELIX.Config("").Read("FrmSettingtp3chbxSetParBSSuspension", "Нет") == "Да")
            {
                isDown = true;
                string pathFOP = DownloadFOP.DownloadFOPMain();
                doc.Application.SharedParametersFilename = pathFOP;
            }
            double shag = 0;
            // The step is typed in millimetres and converted to feet, the internal unit. For
            // example, 1500 / 304.8 gives about 4.92 ft. Text that is not a positive number shows
            // the message below.
            if (!string.IsNullOrEmpty(f1.tbx1.Text) && double.TryParse(f1.tbx1.Text, out shag) && shag > 0 && !double.IsInfinity(shag)) shag = shag / 304.8;
            else
            {
                // Reached for empty, non-numeric, zero, negative or infinite step text. The
                // handler returns before any model change.
                MessageBox.Show(TR.GT("Не указан шаг подвесов"));
                return;
            }

            // The angle size is required because every rectangular hanger and traverse writes
            // three dimensions taken from it.
            if (string.IsNullOrEmpty(f1.cbx1.Text))
            {
                MessageBox.Show(TR.GT("Не указан уголок подвесов"));
                return;
            }

            // Angle size text as shown in the combo box. It is later split into three millimetre
            // values for the angle height, width and thickness.
            string uholok = f1.cbx1.Text;

            if (string.IsNullOrEmpty(f1.cbx2.Text))
            {
                MessageBox.Show(TR.GT("Не указан диаметр арматуры подвесов"));
                return;
            }

            // Rod diameter in millimetres as typed. It is converted to feet wherever it is
            // written, so it must parse as a number under the current culture.
            string diamArmatur = f1.cbx2.Text;

            if (string.IsNullOrEmpty(f1.cbx3.Text))
            {
                MessageBox.Show(TR.GT("Не указан 3D вид!"));
                return;
            }

            // Name of the 3D view whose geometry the upward rays are cast against.
            nameView = f1.cbx3.Text;

            // Eleven parameter names are read from stored settings. Any empty name stops the
            // handler and opens the settings dialog so the user can choose it.
            GARDELIX.Config c = new GARDELIX.Config("");
            string NamePar1 = c.Read("FrmSettingtp3cbx1", "");
            string NamePar2 = c.Read("FrmSettingtp3cbx2", ""); 
            string NamePar3 = c.Read("FrmSettingtp3cbx3", "");
            string NamePar4 = c.Read("FrmSettingtp3cbx4", "");
            string NamePar5 = c.Read("FrmSettingtp3cbx5", "");
            string NamePar6 = c.Read("FrmSettingtp3cbx6", "");
            string NamePar7 = c.Read("FrmSettingtp3cbx7", "");
            string NamePar8 = c.Read("FrmSettingtp3cbx8", "");
            string NamePar9 = c.Read("FrmSettingtp3cbx9", "");
            string NamePar10 = c.Read("FrmSettingtp3cbx10", "");

            string NamePar11 = c.Read("FrmSettingtp3cbx11", ""); 
            if (NamePar1 == "" || NamePar2 == "" || NamePar3 == "" || NamePar4 == "" || NamePar5 == ""
                || NamePar6 == "" || NamePar7 == "" || NamePar8 == "" || NamePar9 == "" || NamePar10 == ""
                ||
                NamePar11 == "")
            {
                MessageBox.Show(TR.GT("Не выбраны параметры.") + TR.GT(" Выберите параметры в настройках и повторите запуск"));
                // The settings form opens on the tab that holds these names. The handler returns
                // afterwards, so the user has to run the command again.
                f2 = new FrmIOSSetting(doc);
                f2.tabControl1.SelectTab("tabPage3");
                f2.ShowDialog();
                return;
            }


            // Language code that chooses both the family names to load and the names looked up
            // through SuspensionLangHelp.
            string Lan = new HT().GetLan();
            FamilySymbol fsSuspensionRound = null;
            FamilySymbol fsSuspensionRectang = null;
            FamilySymbol fsSuspensionPipe = null;
            // Maps each configured parameter name to a family parameter name, with an empty value
            // for five of them. The map is handed to the loader for the four component families.
            Dictionary<string, string> Pars = new Dictionary<string, string>();
            // Dictionary.Add throws on a repeated key, so two settings holding the same name end
            // in the catch with a message and no model change.
            try
            {
                Pars.Add(NamePar1, "");
                Pars.Add(NamePar2, SuspensionLangHelp.GetNamePar("Наименование", Lan));
                Pars.Add(NamePar3, SuspensionLangHelp.GetNamePar("Обозначение", Lan));
                Pars.Add(NamePar4, SuspensionLangHelp.GetNamePar("Длина", Lan));
                Pars.Add(NamePar5, SuspensionLangHelp.GetNamePar("Масса", Lan));
                Pars.Add(NamePar6, SuspensionLangHelp.GetNamePar("ЕдИзм", Lan));
                Pars.Add(NamePar7, "");
                Pars.Add(NamePar8, "");
                Pars.Add(NamePar9, "");
                Pars.Add(NamePar10, "");
                Pars.Add(NamePar11, SuspensionLangHelp.GetNamePar("Наименование краткое", Lan));
            }
            catch
            {
                MessageBox.Show(TR.GT("Проверьте настройки. Вероятно Вы два раза используете один и тот же параметр."));
                return;
            }

            Family familySuspensionRound = null;
            Family familySuspensionRectang = null;
            // "RU" chooses the Russian-named families and any other code the English-named set.
            // Both branches load the same roles in the same order.
            if (Lan == "RU")
            {
                bool isFind = false;

                // The round hanger family is loaded with a null parameter map, unlike the
                // component families loaded below with Pars.
                familySuspensionRound = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Подвес круглого воздуховода", "OV\\Траверса", null,out isFind, false);

                if (familySuspensionRound != null)
                {
                    // The first type of the round family serves both round ducts and pipes, so
                    // fsSuspensionPipe is always the same type as fsSuspensionRound.
                    fsSuspensionRound = doc.GetElement(familySuspensionRound.GetFamilySymbolIds().First()) as Autodesk.Revit.DB.FamilySymbol;
                    fsSuspensionPipe = doc.GetElement(familySuspensionRound.GetFamilySymbolIds().First()) as Autodesk.Revit.DB.FamilySymbol;
                    // A family type has to be active before NewFamilyInstance can place it.
                    // Activation changes the model, so it gets its own short committed
                    // transaction.
                    using (Autodesk.Revit.DB.Transaction tr = new Autodesk.Revit.DB.Transaction(doc))
                    {
                        tr.Start("MelreRa" + TR.GT(" Активация семейства"));
                        fsSuspensionRound.Activate();
                        tr.Commit();
                    }
                }
                // The first type of the rectangular family is later used for rectangular ducts,
                // cable trays and the shared traverses.
                familySuspensionRectang = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Подвес прямоугольного воздуховода", "OV\\Траверса", null, out isFind, false);

                if (familySuspensionRectang != null)
                {
                    fsSuspensionRectang = doc.GetElement(familySuspensionRectang.GetFamilySymbolIds().First()) as Autodesk.Revit.DB.FamilySymbol;
                    using (Autodesk.Revit.DB.Transaction tr = new Autodesk.Revit.DB.Transaction(doc))
                    {
                        tr.Start("MelreRa" + TR.GT(" Активация семейства"));
                        fsSuspensionRectang.Activate();
                        tr.Commit();
                    }
                }

                // The component families are loaded into the document with the parameter map. The
                // placement below refers only to the round and rectangular hanger types.
                Family familySuspensionRebar = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Подвес_Арматура", "OV\\Траверса", Pars, out isFind, false);
                Family familySuspensionClamp = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Подвес_Хомут", "OV\\Траверса", Pars, out isFind, false);
                Family familySuspensionMounting = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Подвес_Монтажная скоба", "OV\\Траверса", Pars, out isFind, false);
                Family familySuspensionAngle = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Подвес_Уголок", "OV\\Траверса", Pars, out isFind, false);
            }
            else
            {
                bool isFind = false;
                // Same steps as the Russian branch, using the English family names and folder.
                familySuspensionRound = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Round duct suspension", "OV\\Traverse", null,out isFind, false);

                if (familySuspensionRound != null)
                {
                    fsSuspensionRound = doc.GetElement(familySuspensionRound.GetFamilySymbolIds().First()) as Autodesk.Revit.DB.FamilySymbol;
                    fsSuspensionPipe = doc.GetElement(familySuspensionRound.GetFamilySymbolIds().First()) as Autodesk.Revit.DB.FamilySymbol;
                    using (Autodesk.Revit.DB.Transaction tr = new Autodesk.Revit.DB.Transaction(doc))
                    {
                        tr.Start("MelreRa" + TR.GT(" Активация семейства"));
                        fsSuspensionRound.Activate();
                        tr.Commit();
                    }
                }

                // Rectangular family with English names; its first type is activated exactly as in
                // the other branch.
                familySuspensionRectang = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Rectangular duct suspension", "OV\\Traverse", null, out isFind, false);
                if (familySuspensionRectang != null)
                {
                    fsSuspensionRectang = doc.GetElement(familySuspensionRectang.GetFamilySymbolIds().First()) as Autodesk.Revit.DB.FamilySymbol;
                    using (Autodesk.Revit.DB.Transaction tr = new Autodesk.Revit.DB.Transaction(doc))
                    {
                        tr.Start("MelreRa" + TR.GT(" Активация семейства"));
                        fsSuspensionRectang.Activate();
                        tr.Commit();
                    }
                }

                // English-named component families, loaded with the same parameter map as in the
                // other branch.
                Family familySuspensionRebar = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Suspension_Rebar", "OV\\Traverse", Pars, out isFind, false);
                Family familySuspensionClamp = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Suspension_Clamp", "OV\\Traverse", Pars, out isFind, false);
                Family familySuspensionMounting = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Suspension_Mounting bracket", "OV\\Traverse", Pars, out isFind, false);
                Family familySuspensionAngle = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, "BS_Suspension_Angle", "OV\\Traverse", Pars, out isFind, false);
            }
            // Takes the first non-template 3D view whose name matches the chosen text exactly.
            // ReferenceIntersector requires a 3D view that is not a template.
            View3D view3d = (from x in new Autodesk.Revit.DB.FilteredElementCollector(doc).OfClass(typeof(View3D)).WhereElementIsNotElementType().ToElements() where x is View3D && !((View3D)x).IsTemplate && nameView == x.Name select (View3D)x).FirstOrDefault();
            if (view3d == null)
            {
                MessageBox.Show(TR.GT("Не был найден 3D вид для работы!"));
                return;
            }
            // Only the ticked categories among floors, ceilings and roofs become ray targets. With
            // none ticked there is nothing to measure rods against, so the handler stops.
            List<BuiltInCategory> listBIC = new List<BuiltInCategory>();
            if (f1.chbx1.Checked)
            {
                listBIC.Add(BuiltInCategory.OST_Floors);
            }
            if (f1.chbx2.Checked)
            {
                listBIC.Add(BuiltInCategory.OST_Ceilings);
            }
            if (f1.chbx3.Checked)
            {
                listBIC.Add(BuiltInCategory.OST_Roofs);
            }
            if (listBIC.Count == 0)
            {
                MessageBox.Show(TR.GT("Не выбраны категории для поиска пересечений!"));
                return;
            }

            ElementMulticategoryFilter filter = new ElementMulticategoryFilter(listBIC);

            // FindReferenceTarget.All lets a ray hit any geometry of the matching elements.
            // FindReferencesInRevitLinks makes slabs in linked models count as well.
            Autodesk.Revit.DB.ReferenceIntersector referenceIntersector = new Autodesk.Revit.DB.ReferenceIntersector(filter, FindReferenceTarget.All, view3d);
            referenceIntersector.FindReferencesInRevitLinks = true;
            // All hangers are placed inside this transaction. A return inside the using block
            // leaves it uncommitted, and disposing it then rolls back every hanger placed so far.
            using (Autodesk.Revit.DB.Transaction tr = new Autodesk.Revit.DB.Transaction(doc))
            {
            tr.Start("MelreRa" + TR.GT(" Расстановка подвесов"));
            // Every hanger is created as a non-structural family instance.
            Autodesk.Revit.DB.Structure.StructuralType sT = Autodesk.Revit.DB.Structure.StructuralType.NonStructural;

            // When ticked, each run gets its own row of hangers. Otherwise runs crossed by a
            // common perpendicular share one traverse, built in the else branch below.
            if (f1.chbxSeparate.Checked)
            {
                for (int i = 0; i < ListSelectElements.Count; i++)
                {
                    Element el = ListSelectElements[i];
                    RevitLinkInstance rli = ListSelectRLI[i];
                    Document srcDoc = ListSelectDoc[i];
                    Transform t = null;
                    ElementId levelId = ListSelectLevels[i];
                    if (rli != null)
                    {
                        t = rli.GetTotalTransform();
                    }
                    if (el is Autodesk.Revit.DB.Mechanical.Duct)
                    {
                        Autodesk.Revit.DB.Mechanical.Duct dypod = el as Autodesk.Revit.DB.Mechanical.Duct;
                        // End points come back in host coordinates, so linked runs line up with
                        // host levels, views and slabs.
                        XYZ p1 = getPointLine(dypod, rli, 0);
                        XYZ p2 = getPointLine(dypod, rli, 1);
                        // A run whose ends share X and Y is vertical. It gets no hangers, and the
                        // loop moves on to the next run.
                        if (p1.X == p2.X && p1.Y == p2.Y)
                        {
                            continue;
                        }
                        Autodesk.Revit.DB.Line l = Autodesk.Revit.DB.Line.CreateBound(p1, p2);
                        XYZ p3 = l.Direction;
                        // AngleTo returns an unsigned angle from 0 to π, so runs pointing toward
                        // +Y and toward -Y give the same value. The facing check after the first
                        // rotation handles the sign.
                        double angle = p3.AngleTo(XYZ.BasisX);
                        if ((el as Autodesk.Revit.DB.Mechanical.Duct).DuctType.Shape == Autodesk.Revit.DB.ConnectorProfileType.Round) //если круглые воздуховоды
                        {
                            // Diameter in feet. It is used for the rod length, the duct diameter
                            // parameter and the clamp name.
                            double diametr = el.get_Parameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM).AsDouble();
                            {
                                // Points along the run's centre line, spaced by the step and
                                // centred on the run; see gelListPoints.
                                List<XYZ> listPoints = gelListPoints(el as Autodesk.Revit.DB.Mechanical.Duct, shag, rli);


                                // A missing round family is reported only when a round duct needs
                                // it. Returning here also rolls back hangers already placed for
                                // earlier runs.
                                if (fsSuspensionRound == null)
                                {
                                    MessageBox.Show(TR.GT("Не было найдено или скачано семейство подвеса!"));
                                    return;
                                }
                                foreach (XYZ p in listPoints)
                                {
                                    // pt1 lies 10 ft above p, so l1 is a vertical axis through the
                                    // hanger point. Only its direction matters for the rotation.
                                    XYZ pt1 = new XYZ(p.X, p.Y, p.Z + 10);
                                    Autodesk.Revit.DB.Line l1 = Autodesk.Revit.DB.Line.CreateBound(p, pt1);
                                    // The instance is placed on the run's centre line and hosted
                                    // on the level stored for this run.
                                    FamilyInstance familySuspension = doc.Create.NewFamilyInstance(p, fsSuspensionRound, doc.GetElement(levelId), sT);

                                    ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, angle);

                                    // FacingOrientation is the family's Y axis, so the hanger
                                    // is right when its facing is at 90 degrees to the run. This
                                    // holds after the turn above for runs that point toward
                                    // positive Y. In any other case the hanger is turned back by
                                    // twice the angle, which flips the rotation sign for runs that
                                    // point toward negative Y.
                                    double angleR = p3.AngleTo(familySuspension.FacingOrientation) / Math.PI * 180;

                                    if (Math.Round(angleR) == 90)
                                    {

                                    }
                                    else
                                    {
                                        // Worked case with the facing starting along +Y: a run
                                        // toward (1,-1,0) gives 45°. Turning by +45° makes the
                                        // facing run exactly opposite the run, 180°, so the hanger
                                        // is turned by -90° to a net -45°, and the facing ends
                                        // perpendicular to the run.
                                        ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, -angle * 2);
                                    }

                                    // Casts a ray straight up from the hanger point. The nearest
                                    // hit among the chosen categories decides the rod length; with
                                    // no hit, the rod keeps the family's value.
                                    ReferenceWithContext rwc = referenceIntersector.FindNearest(p, new XYZ(0, 0, 1));
                                    if (rwc != null && rwc.GetReference() != null)
                                    {
                                        // Proximity is the distance from p to the hit. Half the
                                        // diameter is taken off so the rod spans from the duct
                                        // top: 3 ft up with a 0.5 ft diameter gives 2.75 ft.
                                        double length1 = rwc.Proximity;
                                        // Each write first checks that the family has the
                                        // parameter, since GetParameters returns an empty list for
                                        // a name it lacks. A family without it is simply left
                                        // unset.
                                        if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).First().Set(length1 - diametr / 2);
                                    }

                                    if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр воздуховода", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр воздуховода", Lan)).First().Set(diametr);
                                    // The rod diameter goes from millimetres to feet; for example,
                                    // 12 mm becomes about 0.0394 ft.
                                    if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр арматуры", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр арматуры", Lan)).First().Set(Convert.ToDouble(diamArmatur)/304.8);
                                    // The clamp name carries the diameter in whole millimetres:
                                    // 0.82 ft times 304.8 is 249.9, which rounds to 250.
                                    if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Наименование хомута", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Наименование хомута", Lan)).First().Set(TR.GT("Хомут Ø") + Convert.ToString(Math.Round(diametr * 304.8)) + TR.GT("мм."));
                                }
                            }
                        } //если круглые воздуховоды

                        if ((el as Autodesk.Revit.DB.Mechanical.Duct).DuctType.Shape == Autodesk.Revit.DB.ConnectorProfileType.Rectangular) //если прямоугольные воздуховоды
                        {
                            // Height and width in feet. They size the hanger and add half the
                            // height to the rod length.
                            double wysota = el.get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).AsDouble();
                            double shirina = el.get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM).AsDouble();

                            {
                                // Points are found the same way as for round ducts, but they get
                                // the rectangular family below.
                                List<XYZ> listPoints = gelListPoints(el as Autodesk.Revit.DB.Mechanical.Duct, shag, rli);


                                // As with round ducts, this check happens only when a rectangular
                                // duct needs the family, and returning rolls back the transaction.
                                if (fsSuspensionRectang == null)
                                {
                                    MessageBox.Show(TR.GT("Не было найдено или скачано семейство подвеса!"));
                                    return;
                                }
                                foreach (XYZ p in listPoints)
                                {
                                    XYZ pt1 = new XYZ(p.X, p.Y, p.Z + 10);
                                    Autodesk.Revit.DB.Line l1 = Autodesk.Revit.DB.Line.CreateBound(p, pt1);
                                    FamilyInstance familySuspension = doc.Create.NewFamilyInstance(p, fsSuspensionRectang, doc.GetElement(levelId), sT);

                                    ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, angle);
                                    // Same facing check and correction as for round ducts, using
                                    // the rectangular family's facing after the first turn.
                                    double angleR = p3.AngleTo(familySuspension.FacingOrientation) / Math.PI * 180;
                                    if (Math.Round(angleR) == 90)
                                    {

                                    }
                                    else
                                        ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, -angle * 2);
                                    ReferenceWithContext rwc = referenceIntersector.FindNearest(p, new XYZ(0, 0, 1));
                                    if (rwc != null && rwc.GetReference() != null)
                                    {
                                        double length1 = rwc.Proximity;
                                        // The rod extends below the centre line by half the height
                                        // plus a fixed 0.08202 ft, which is 25 mm. Proximity 3 ft
                                        // and height 1 ft give 3.582 ft.
                                        if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).First().Set(length1 + 0.08202099737532809 + wysota / 2);
                                    }

                                    // Width and height are written to the hanger's duct-size
                                    // parameters when they exist.
                                    if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Ширина воздуховода", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Ширина воздуховода", Lan)).First().Set(shirina);
                                    if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Высота воздуховода", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Высота воздуховода", Lan)).First().Set(wysota);


                                    // The angle size must hold at least three parts around the
                                    // separator character: height, width and thickness in
                                    // millimetres. For example, 50, 50 and 5 become about 0.164,
                                    // 0.164 and 0.0164 ft.
                                    string[] uholshirvsh = uholok.Split(new char[] { 'х' });
                                    string uhVys = uholshirvsh[0];
                                    string uhShir = uholshirvsh[1];
                                    string uhVsh = uholshirvsh[2];
                                    // LookupParameter returns null for a missing name. Unlike the
                                    // guarded writes above, these four writes require the
                                    // rectangular family to define all four parameters.
                                    familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Высота уголка", Lan)).Set(Convert.ToDouble(uhVys) / 304.8);
                                    familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Ширина уголка", Lan)).Set(Convert.ToDouble(uhShir) / 304.8);
                                    familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Толщина уголка", Lan)).Set(Convert.ToDouble(uhVsh) / 304.8);
                                    familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Диаметр арматуры", Lan)).Set(Convert.ToDouble(diamArmatur) / 304.8);
                                }
                            }
                        }
                    }
                    // Pipes follow the round-duct steps, but use the outer diameter and the round
                    // family's first type.
                    if (el is Autodesk.Revit.DB.Plumbing.Pipe)
                    {
                        Autodesk.Revit.DB.Plumbing.Pipe pipe = el as Autodesk.Revit.DB.Plumbing.Pipe;
                        XYZ p1 = getPointLine(pipe, rli, 0);
                        XYZ p2 = getPointLine(pipe, rli, 1);



                        // The outer diameter sets the rod length and the family's duct diameter
                        // parameter. The insulation thickness is read only to build the clamp name
                        // below.
                        double diametr = el.get_Parameter(BuiltInParameter.RBS_PIPE_OUTER_DIAMETER).AsDouble();
                        double diamez1 = el.get_Parameter(BuiltInParameter.RBS_INSULATION_THICKNESS_FOR_PIPE).AsDouble();


                        // The vertical check comes after both parameters are read, so a vertical
                        // pipe still needs both parameters before it is skipped.
                        if (p1.X == p2.X && p1.Y == p2.Y)
                        {
                            continue;
                        }
                        Autodesk.Revit.DB.Line l = Autodesk.Revit.DB.Line.CreateBound(p1, p2);
                        XYZ p3 = l.Direction;
                        double angle = p3.AngleTo(XYZ.BasisX);

                        {
                            // Hanger points for the pipe, spaced by the same rule as ducts.
                            List<XYZ> listPoints = gelListPoints(el as Autodesk.Revit.DB.Plumbing.Pipe, shag, rli);

                            
                            // Pipes use the round family's first type, so a missing round family
                            // stops pipes as well as round ducts.
                            if (fsSuspensionPipe == null)
                            {
                                MessageBox.Show(TR.GT("Не было найдено или скачано семейство подвеса!"));
                                return;
                            }
                            foreach (XYZ p in listPoints)
                            {
                                XYZ pt1 = new XYZ(p.X, p.Y, p.Z + 10);
                                Autodesk.Revit.DB.Line l1 = Autodesk.Revit.DB.Line.CreateBound(p, pt1);
                                FamilyInstance familySuspension = doc.Create.NewFamilyInstance(p, fsSuspensionPipe, doc.GetElement(levelId), sT);

                                ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, angle);
                                // Same rotation check as for ducts, so hangers on pipes toward -Y
                                // are turned back.
                                double angleR = p3.AngleTo(familySuspension.FacingOrientation) / Math.PI * 180;
                                if (Math.Round(angleR) == 90)
                                {

                                }
                                else
                                    ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, -angle * 2);
                                ReferenceWithContext rwc = referenceIntersector.FindNearest(p, new XYZ(0, 0, 1));
                                if (rwc != null && rwc.GetReference() != null)
                                {
                                    double length1 = rwc.Proximity;
                                    // The rod ends at the pipe top: proximity minus half the outer
                                    // diameter.
                                    if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).First().Set(length1 - diametr / 2);
                                }

                                if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр воздуховода", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр воздуховода", Lan)).First().Set(diametr);
                                if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр арматуры", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр арматуры", Lan)).First().Set(Convert.ToDouble(diamArmatur) / 304.8);
                                // The pipe clamp's name takes its number from the insulation
                                // thickness, rounded to whole millimetres, not from the outer
                                // diameter.
                                if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Наименование хомута", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Наименование хомута", Lan)).First().Set(TR.GT("Хомут Ø") + Convert.ToString(Math.Round(diamez1 * 304.8)) + TR.GT("мм."));
                            }
                        }
                    }
                    // Cable trays follow the rectangular-duct steps and use the rectangular
                    // family, with tray height and width in place of the duct's.
                    if (el is Autodesk.Revit.DB.Electrical.CableTray)
                    {
                        Autodesk.Revit.DB.Electrical.CableTray ct = el as Autodesk.Revit.DB.Electrical.CableTray;
                        XYZ p1 = getPointLine(ct, rli, 0);
                        XYZ p2 = getPointLine(ct, rli, 1);
                        if (p1.X == p2.X && p1.Y == p2.Y)
                        {
                            continue;
                        }
                        Autodesk.Revit.DB.Line l = Autodesk.Revit.DB.Line.CreateBound(p1, p2);
                        XYZ p3 = l.Direction;
                        double angle = p3.AngleTo(XYZ.BasisX);
                        // Tray height and width in feet, from the cable tray's own built-in
                        // parameters.
                        double wysota = el.get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM).AsDouble();
                        double shirina = el.get_Parameter(BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM).AsDouble();

                        List<XYZ> listPoints = gelListPoints(el as Autodesk.Revit.DB.Electrical.CableTray, shag,rli);

                        
                        // Trays need the rectangular family. Returning here rolls back everything
                        // placed so far.
                        if (fsSuspensionRectang == null)
                        {
                            MessageBox.Show(TR.GT("Не было найдено или скачано семейство подвеса!"));
                            return;
                        }
                        foreach (XYZ p in listPoints)
                        {
                            XYZ pt1 = new XYZ(p.X, p.Y, p.Z + 10);
                            Autodesk.Revit.DB.Line l1 = Autodesk.Revit.DB.Line.CreateBound(p, pt1);
                            FamilyInstance familySuspension = doc.Create.NewFamilyInstance(p, fsSuspensionRectang, doc.GetElement(levelId), sT);

                            ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, angle);
                            double angleR = p3.AngleTo(familySuspension.FacingOrientation) / Math.PI * 180;
                            if (Math.Round(angleR) == 90)
                            {

                            }
                            else
                                ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, -angle * 2);
                            ReferenceWithContext rwc = referenceIntersector.FindNearest(p, new XYZ(0, 0, 1));
                            if (rwc != null && rwc.GetReference() != null)
                            {
                                double length1 = rwc.Proximity;
                                // As for rectangular ducts, the rod adds half the tray height and
                                // a fixed 25 mm to the measured distance.
                                if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).First().Set(length1 + 0.08202099737532809 + wysota / 2);
                            }

                            if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Ширина воздуховода", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Ширина воздуховода", Lan)).First().Set(shirina);
                            if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Высота воздуховода", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Высота воздуховода", Lan)).First().Set(wysota);

                            // The same three-part angle size is applied, and the four unguarded
                            // writes again require those parameters in the family.
                            string[] uholshirvsh = uholok.Split(new char[] { 'х' });
                            string uhVys = uholshirvsh[0];
                            string uhShir = uholshirvsh[1];
                            string uhVsh = uholshirvsh[2];
                            familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Высота уголка", Lan)).Set(Convert.ToDouble(uhVys) / 304.8);
                            familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Ширина уголка", Lan)).Set(Convert.ToDouble(uhShir) / 304.8);
                            familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Толщина уголка", Lan)).Set(Convert.ToDouble(uhVsh) / 304.8);
                            familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Диаметр арматуры", Lan)).Set(Convert.ToDouble(diamArmatur) / 304.8);
                        }


                    }
                }
            }
            else
            {
                // Combined mode: builds one common axis across all picked runs and spaces points
                // along it. At each point, the runs crossed by a perpendicular get either a single
                // hanger or one shared traverse.
                List<Curve> listLinesX = new List<Curve>();
                List<Curve> listLinesY = new List<Curve>();
                List<Curve> listLines = new List<Curve>();

                List<Curve> listLinesIntersect = new List<Curve>();
                List<XYZ> lsttest = new List<XYZ>();
                double heigHui = 0;
                double offse0 = 0;
                // Factor for stretching helper lines: each is extended to shirl times its length,
                // centred on the original. A 3 ft line gets 1498.5 ft added at each end, 3000 ft
                // in all.
                double shirl = 1000;
                for (int i = 0; i < ListSelectElements.Count; i++)
                {
                    Element el = ListSelectElements[i];
                    RevitLinkInstance rli = ListSelectRLI[i];
                    Document srcDoc = ListSelectDoc[i];


                    Transform transform = null;
                    ElementId levelId = ListSelectLevels[i];
                    // Every kept element is a duct, pipe or cable tray, all of them MEPCurve, so
                    // this branch runs for each i. That keeps listLinesX indexed like
                    // ListSelectElements, which the ray test below relies on.
                    if (el is MEPCurve)
                    {
                        MEPCurve dypod = el as MEPCurve;
                        XYZ p1 = getPointLine(dypod, rli, 0);
                        XYZ p2 = getPointLine(dypod, rli, 1);
                        Autodesk.Revit.DB.Line linetest = Autodesk.Revit.DB.Line.CreateBound(p1, p2);

                        Autodesk.Revit.DB.Line lx = null;

                        // getZeroLine receives whether the run is linked and the link instance.
                        // The line it returns drives the direction, length and edge offsets below.
                        if (rli == null) lx = new AvoidMEP().getZeroLine(el, false, null);
                        else lx = new AvoidMEP().getZeroLine(el, true, rli);


                        XYZ dire1 = lx.Direction.Normalize();

                        // Extension added at each end; the stretched line lxx is what
                        // getKrainieLines tests against.
                        offse0 = lx.Length * (shirl - 1) / 2;
                        XYZ ptn1 = lx.GetEndPoint(0) - dire1.Multiply(offse0);
                        XYZ ptn2 = lx.GetEndPoint(1) + dire1.Multiply(offse0);
                        Autodesk.Revit.DB.Line lxx = Autodesk.Revit.DB.Line.CreateBound(ptn1, ptn2);


                        // Value from getShirinaCommun; half of it is the sideways shift of each
                        // edge line.
                        double heig = new AvoidMEP().getShirinaCommun(el);

                        XYZ dire = lx.Direction.Normalize();
                        XYZ up = new XYZ(0, 0, 1);
                        // CreateOffset with an upward normal shifts the line sideways in the
                        // horizontal plane. This gives two edge lines at plus and minus half that
                        // value.
                        Autodesk.Revit.DB.Line linet = lx.CreateOffset(heig / 2, up) as Autodesk.Revit.DB.Line;
                        Autodesk.Revit.DB.Line linet1 = lx.CreateOffset(-heig / 2, up) as Autodesk.Revit.DB.Line;
                        listLines.Add(linet);
                        listLines.Add(linet1);
                        listLinesIntersect.Add(lxx);
                        listLinesX.Add(lx);
                        listLinesY.Add(linetest);
                        // Keeps the lower end point of the run and the rise between its ends.
                        if (p2.Z <= p1.Z)
                        {
                            lsttest.Add(p2);
                            heigHui = p1.Z - p2.Z;
                        }
                        else
                        {
                            lsttest.Add(p1);
                            heigHui = p2.Z - p1.Z;
                        }

                    }
                }


                // getKrainieLines picks from the edge lines. Exactly two are required, as the
                // outer boundaries of the group; any other count stops the handler and rolls back
                // the transaction.
                List<Autodesk.Revit.DB.Line> lstX = new AvoidMEP().getKrainieLines(listLines, listLinesIntersect);
                if (lstX.Count != 2)
                {
                    MessageBox.Show(TR.GT("Не получилось найти ось для расположение подвесов!"));
                    return;
                }

                //средняя ось по крайним линиям
                List<XYZ> listStarts = new List<XYZ>();
                List<XYZ> listEnds = new List<XYZ>();
                // The two outer lines are averaged end for end. The second line's end nearer to
                // start0 becomes its start, so a reversed line still averages correctly:
                // (0,0)-(10,0) with (10,2)-(0,2) gives the axis (0,1)-(10,1).
                XYZ start0 = lstX[0].GetEndPoint(0);
                XYZ end0 = lstX[0].GetEndPoint(1);
                listStarts.Add(start0);
                listEnds.Add(end0);
                for (int i = 1; i < lstX.Count; i++)
                {
                    XYZ ps = lstX[i].GetEndPoint(0);
                    XYZ pe = lstX[i].GetEndPoint(1);
                    double distStart = start0.DistanceTo(ps);
                    double distEnd = end0.DistanceTo(ps);
                    if (distStart < distEnd)
                    {
                        listStarts.Add(ps);
                        listEnds.Add(pe);
                    }
                    // When both distances are equal, neither branch adds a point. cnt then stays 1
                    // and the axis is just the first outer line.
                    if (distEnd < distStart)
                    {
                        listStarts.Add(pe);
                        listEnds.Add(ps);
                    }
                }
                int cnt = listStarts.Count;
                // Z is set to 0, so the axis and every crossing found on it lie in the plane Z =
                // 0.
                XYZ axisStart = new XYZ(listStarts.Sum(pt => pt.X) / cnt, listStarts.Sum(pt => pt.Y) / cnt, 0);
                XYZ axisEnd = new XYZ(listEnds.Sum(pt => pt.X) / cnt, listEnds.Sum(pt => pt.Y) / cnt, 0);
                Autodesk.Revit.DB.Line axis = Autodesk.Revit.DB.Line.CreateBound(axisStart, axisEnd);
                XYZ axisDir = axis.Direction.Normalize();
                offse0 = axis.Length * (shirl - 1) / 2;
                // The axis is stretched 1000-fold, so perpendiculars from the end of any run cross
                // it.
                Autodesk.Revit.DB.Line axisLong = Autodesk.Revit.DB.Line.CreateBound(axisStart - axisDir.Multiply(offse0), axisEnd + axisDir.Multiply(offse0));

                //перпендикуляры в концах коммуникаций
                List<Autodesk.Revit.DB.Line> listPerp = new List<Autodesk.Revit.DB.Line>();
                foreach (Autodesk.Revit.DB.Line zl in listLinesX)
                {
                    XYZ zs = zl.GetEndPoint(0);
                    XYZ ze = zl.GetEndPoint(1);
                    // The cross product of the run direction with the up vector is horizontal and
                    // perpendicular to the run.
                    XYZ side = zl.Direction.Normalize().CrossProduct(new XYZ(0, 0, 1));
                    listPerp.Add(Autodesk.Revit.DB.Line.CreateBound(zs + side * 1000, zs + side * -1000));
                    listPerp.Add(Autodesk.Revit.DB.Line.CreateBound(ze + side * 1000, ze + side * -1000));
                }
                List<XYZ> listCross = new List<XYZ>();
                List<double> listCrossX = new List<double>();
                List<double> listCrossY = new List<double>();
                foreach (Autodesk.Revit.DB.Line pl in listPerp)
                {
                    // Each crossing point is collected with its X and Y so that the extremes can
                    // be found.
                    XYZ pc = AvoidMEP.FindIntersectionPoint(axisLong, pl);
                    listCrossX.Add(pc.X);
                    listCrossY.Add(pc.Y);
                    listCross.Add(pc);
                }
                // Extremes are compared in whole millimetres, which hides floating-point noise in
                // the crossing coordinates.
                double minX = Math.Round(listCrossX.Min() * 304.8);
                double minY = Math.Round(listCrossY.Min() * 304.8);
                double maxX = Math.Round(listCrossX.Max() * 304.8);
                double maxY = Math.Round(listCrossY.Max() * 304.8);
                XYZ ptStart = null;
                XYZ ptEnd = null;
                // If the crossings spread along X, the points with least and greatest X become the
                // ends. Otherwise the axis runs along Y, and Y decides. Where several points tie,
                // the last one in the list wins.
                if (maxX != minX)
                {
                    foreach (XYZ pc in listCross)
                    {
                        double rx = Math.Round(pc.X * 304.8);
                        if (rx == minX) ptStart = pc;
                        if (rx == maxX) ptEnd = pc;
                    }
                }
                else
                {
                    foreach (XYZ pc in listCross)
                    {
                        double ry = Math.Round(pc.Y * 304.8);
                        if (ry == minY) ptStart = pc;
                        if (ry == maxY) ptEnd = pc;
                    }
                }
                // lineAxis reaches from the outermost run end at one side to the outermost at the
                // other, so it covers every picked run.
                Autodesk.Revit.DB.Line lineAxis = Autodesk.Revit.DB.Line.CreateBound(ptStart, ptEnd);

                //точки подвесов по оси
                List<XYZ> listAxisPoints = new List<XYZ>();
                // Same spacing rule as gelListPoints: 10 ft with a 4 ft step gives 2 steps and 1
                // ft left at each end, so points at 1, 5 and 9 ft.
                double lengthAxis = lineAxis.Length;
                double countSteps = Math.Floor(lengthAxis / shag);
                double hAxis = (lengthAxis - countSteps * shag) / 2;
                if (countSteps == 0)
                {
                    hAxis = lengthAxis / 2;
                }
                // b is a normalized parameter from 0 to 1 along lineAxis.
                double bAxis = hAxis / lengthAxis;
                listAxisPoints.Add(lineAxis.Evaluate(bAxis, true));
                for (int i = 0; i < countSteps; i++)
                {
                    bAxis += shag / lengthAxis;
                    listAxisPoints.Add(lineAxis.Evaluate(bAxis, true));
                }

                // Each axis point yields the runs crossed by its perpendicular, and then one
                // hanger or one traverse.
                foreach (XYZ pa in listAxisPoints)
                {
                    List<XYZ> listPt = new List<XYZ>();
                    List<Element> listEl = new List<Element>();
                    List<RevitLinkInstance> listRli = new List<RevitLinkInstance>();
                    List<ElementId> listLev = new List<ElementId>();
                    XYZ norm = lineAxis.Direction.Normalize();
                    XYZ sideAxis = norm.CrossProduct(new XYZ(0, 0, 1));
                    // Two horizontal rays, 1000 ft each, go to either side of the axis point,
                    // perpendicular to the axis.
                    Autodesk.Revit.DB.Line ray1 = Autodesk.Revit.DB.Line.CreateBound(pa, pa + sideAxis * 1000);
                    Autodesk.Revit.DB.Line ray2 = Autodesk.Revit.DB.Line.CreateBound(pa, pa + sideAxis * -1000);
                    foreach (Autodesk.Revit.DB.Line ray in new Autodesk.Revit.DB.Line[] { ray1, ray2 })
                    {
                        for (int j = 0; j < listLinesX.Count; j++)
                        {
                            Element elj = ListSelectElements[j];
                            // The detailed result exposes overlap points. The first one is taken
                            // as the spot where the ray meets the run's line.
                            CurveIntersectResult res = ray.Intersect(listLinesX[j], CurveIntersectResultOption.Detailed);
                            List<CurveOverlapPoint> overlaps = res.GetOverlaps().ToList();
                            if (res.Result == SetComparisonResult.Overlap && res != null && overlaps.Count > 0)
                            {
                                // A run hit by both rays is counted once. The four local lists
                                // grow together and stay parallel.
                                if (!listEl.Contains(elj))
                                {
                                    listPt.Add(overlaps[0].Point);
                                    listEl.Add(elj);
                                    listRli.Add(ListSelectRLI[j]);
                                    listLev.Add(ListSelectLevels[j]);
                                }
                            }
                        }
                    }

                    //одна коммуникация
                    if (listPt.Count == 1)
                    {
                        // With a single run crossed, one hanger is placed the same way as in
                        // separate mode, but at this axis point only.
                        Element el1 = listEl[0];
                        XYZ pt0 = listPt[0];
                        RevitLinkInstance rli1 = listRli[0];
                        ElementId levelId1 = listLev[0];
                        if (el1 is Autodesk.Revit.DB.Mechanical.Duct)
                        {
                            Autodesk.Revit.DB.Mechanical.Duct duct = el1 as Autodesk.Revit.DB.Mechanical.Duct;
                            XYZ p1 = getPointLine(duct, rli1, 0);
                            XYZ p2 = getPointLine(duct, rli1, 1);
                            // Vertical runs, with equal X and Y at both ends, get nothing.
                            if (p1.X != p2.X || p1.Y != p2.Y)
                            {
                                Autodesk.Revit.DB.Line l = Autodesk.Revit.DB.Line.CreateBound(p1, p2);
                                XYZ p3 = l.Direction;
                                double angle = p3.AngleTo(XYZ.BasisX);
                                if (duct.DuctType.Shape == Autodesk.Revit.DB.ConnectorProfileType.Round)
                                {
                                    double diametr = duct.get_Parameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM).AsDouble();
                                    if (fsSuspensionRound == null)
                                    {
                                        MessageBox.Show(TR.GT("Не было найдено или скачано семейство подвеса!"));
                                        return;
                                    }
                                    // Projecting the crossing onto the 3D run line lifts it to the
                                    // run's centre height.
                                    XYZ p = l.Project(pt0).XYZPoint;
                                    XYZ pt1 = new XYZ(p.X, p.Y, p.Z + 10);
                                    Autodesk.Revit.DB.Line l1 = Autodesk.Revit.DB.Line.CreateBound(p, pt1);
                                    // The hanger is hosted on the level stored for this run.
                                    FamilyInstance familySuspension = doc.Create.NewFamilyInstance(p, fsSuspensionRound, doc.GetElement(levelId1), sT);
                                    ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, angle);
                                    double angleR = p3.AngleTo(familySuspension.FacingOrientation) / Math.PI * 180;
                                    if (Math.Round(angleR) == 90)
                                    {

                                    }
                                    else
                                        ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, -angle * 2);
                                    // The rod length again comes from the nearest hit straight up,
                                    // minus the duct radius.
                                    ReferenceWithContext rwc = referenceIntersector.FindNearest(p, new XYZ(0, 0, 1));
                                    if (rwc != null && rwc.GetReference() != null)
                                    {
                                        double length1 = rwc.Proximity;
                                        if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).First().Set(length1 - diametr / 2);
                                    }
                                    if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр воздуховода", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр воздуховода", Lan)).First().Set(diametr);
                                    if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр арматуры", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр арматуры", Lan)).First().Set(Convert.ToDouble(diamArmatur) / 304.8);
                                    if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Наименование хомута", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Наименование хомута", Lan)).First().Set(TR.GT("Хомут Ø") + Convert.ToString(Math.Round(diametr * 304.8)) + TR.GT("мм."));
                                }
                                if (duct.DuctType.Shape == Autodesk.Revit.DB.ConnectorProfileType.Rectangular)
                                {
                                    double wysota = duct.get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).AsDouble();
                                    double shirina = duct.get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM).AsDouble();
                                    if (fsSuspensionRectang == null)
                                    {
                                        MessageBox.Show(TR.GT("Не было найдено или скачано семейство подвеса!"));
                                        return;
                                    }
                                    // Same projection for the rectangular duct. The rod length
                                    // then adds half the height and 25 mm.
                                    XYZ p = l.Project(pt0).XYZPoint;
                                    XYZ pt1 = new XYZ(p.X, p.Y, p.Z + 10);
                                    Autodesk.Revit.DB.Line l1 = Autodesk.Revit.DB.Line.CreateBound(p, pt1);
                                    FamilyInstance familySuspension = doc.Create.NewFamilyInstance(p, fsSuspensionRectang, doc.GetElement(levelId1), sT);
                                    ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, angle);
                                    double angleR = p3.AngleTo(familySuspension.FacingOrientation) / Math.PI * 180;
                                    if (Math.Round(angleR) == 90)
                                    {

                                    }
                                    else
                                        ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, -angle * 2);
                                    ReferenceWithContext rwc = referenceIntersector.FindNearest(p, new XYZ(0, 0, 1));
                                    if (rwc != null && rwc.GetReference() != null)
                                    {
                                        double length1 = rwc.Proximity;
                                        if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).First().Set(length1 + 0.08202099737532809 + wysota / 2);
                                    }
                                    if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Ширина воздуховода", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Ширина воздуховода", Lan)).First().Set(shirina);
                                    if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Высота воздуховода", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Высота воздуховода", Lan)).First().Set(wysota);
                                    // Needs the same three-part angle size as separate mode, and
                                    // the four unguarded writes need those parameters.
                                    string[] uholshirvsh = uholok.Split(new char[] { 'х' });
                                    string uhVys = uholshirvsh[0];
                                    string uhShir = uholshirvsh[1];
                                    string uhVsh = uholshirvsh[2];
                                    familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Высота уголка", Lan)).Set(Convert.ToDouble(uhVys) / 304.8);
                                    familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Ширина уголка", Lan)).Set(Convert.ToDouble(uhShir) / 304.8);
                                    familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Толщина уголка", Lan)).Set(Convert.ToDouble(uhVsh) / 304.8);
                                    familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Диаметр арматуры", Lan)).Set(Convert.ToDouble(diamArmatur) / 304.8);
                                }
                            }
                        }
                        // A single pipe takes the round family's first type, and its clamp name
                        // again comes from the insulation thickness.
                        if (el1 is Autodesk.Revit.DB.Plumbing.Pipe)
                        {
                            Autodesk.Revit.DB.Plumbing.Pipe pipe = el1 as Autodesk.Revit.DB.Plumbing.Pipe;
                            XYZ p1 = getPointLine(pipe, rli1, 0);
                            XYZ p2 = getPointLine(pipe, rli1, 1);
                            double diametr = pipe.get_Parameter(BuiltInParameter.RBS_PIPE_OUTER_DIAMETER).AsDouble();
                            double diamez1 = pipe.get_Parameter(BuiltInParameter.RBS_INSULATION_THICKNESS_FOR_PIPE).AsDouble();
                            if (p1.X != p2.X || p1.Y != p2.Y)
                            {
                                Autodesk.Revit.DB.Line l = Autodesk.Revit.DB.Line.CreateBound(p1, p2);
                                XYZ p3 = l.Direction;
                                double angle = p3.AngleTo(XYZ.BasisX);
                                if (fsSuspensionPipe == null)
                                {
                                    MessageBox.Show(TR.GT("Не было найдено или скачано семейство подвеса!"));
                                    return;
                                }
                                // The crossing is projected onto the pipe's line to get the hanger
                                // point at pipe height.
                                XYZ p = l.Project(pt0).XYZPoint;
                                XYZ pt1 = new XYZ(p.X, p.Y, p.Z + 10);
                                Autodesk.Revit.DB.Line l1 = Autodesk.Revit.DB.Line.CreateBound(p, pt1);
                                FamilyInstance familySuspension = doc.Create.NewFamilyInstance(p, fsSuspensionPipe, doc.GetElement(levelId1), sT);
                                ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, angle);
                                double angleR = p3.AngleTo(familySuspension.FacingOrientation) / Math.PI * 180;
                                if (Math.Round(angleR) == 90)
                                {

                                }
                                else
                                    ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, -angle * 2);
                                ReferenceWithContext rwc = referenceIntersector.FindNearest(p, new XYZ(0, 0, 1));
                                if (rwc != null && rwc.GetReference() != null)
                                {
                                    double length1 = rwc.Proximity;
                                    if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).First().Set(length1 - diametr / 2);
                                }
                                if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр воздуховода", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр воздуховода", Lan)).First().Set(diametr);
                                if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр арматуры", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр арматуры", Lan)).First().Set(Convert.ToDouble(diamArmatur) / 304.8);
                                if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Наименование хомута", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Наименование хомута", Lan)).First().Set(TR.GT("Хомут Ø") + Convert.ToString(Math.Round(diamez1 * 304.8)) + TR.GT("мм."));
                            }
                        }
                        // A single cable tray is handled like a rectangular duct, with tray height
                        // and width.
                        if (el1 is Autodesk.Revit.DB.Electrical.CableTray)
                        {
                            Autodesk.Revit.DB.Electrical.CableTray ct = el1 as Autodesk.Revit.DB.Electrical.CableTray;
                            XYZ p1 = getPointLine(ct, rli1, 0);
                            XYZ p2 = getPointLine(ct, rli1, 1);
                            if (p1.X != p2.X || p1.Y != p2.Y)
                            {
                                Autodesk.Revit.DB.Line l = Autodesk.Revit.DB.Line.CreateBound(p1, p2);
                                XYZ p3 = l.Direction;
                                double angle = p3.AngleTo(XYZ.BasisX);
                                double wysota = ct.get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM).AsDouble();
                                double shirina = ct.get_Parameter(BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM).AsDouble();
                                if (fsSuspensionRectang == null)
                                {
                                    MessageBox.Show(TR.GT("Не было найдено или скачано семейство подвеса!"));
                                    return;
                                }
                                // Tray hanger point projected onto the tray line; the rod then
                                // adds half the tray height and 25 mm.
                                XYZ p = l.Project(pt0).XYZPoint;
                                XYZ pt1 = new XYZ(p.X, p.Y, p.Z + 10);
                                Autodesk.Revit.DB.Line l1 = Autodesk.Revit.DB.Line.CreateBound(p, pt1);
                                FamilyInstance familySuspension = doc.Create.NewFamilyInstance(p, fsSuspensionRectang, doc.GetElement(levelId1), sT);
                                ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, angle);
                                double angleR = p3.AngleTo(familySuspension.FacingOrientation) / Math.PI * 180;
                                if (Math.Round(angleR) == 90)
                                {

                                }
                                else
                                    ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, -angle * 2);
                                ReferenceWithContext rwc = referenceIntersector.FindNearest(p, new XYZ(0, 0, 1));
                                if (rwc != null && rwc.GetReference() != null)
                                {
                                    double length1 = rwc.Proximity;
                                    if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).First().Set(length1 + 0.08202099737532809 + wysota / 2);
                                }
                                if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Ширина воздуховода", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Ширина воздуховода", Lan)).First().Set(shirina);
                                if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Высота воздуховода", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Высота воздуховода", Lan)).First().Set(wysota);
                                string[] uholshirvsh = uholok.Split(new char[] { 'х' });
                                string uhVys = uholshirvsh[0];
                                string uhShir = uholshirvsh[1];
                                string uhVsh = uholshirvsh[2];
                                familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Высота уголка", Lan)).Set(Convert.ToDouble(uhVys) / 304.8);
                                familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Ширина уголка", Lan)).Set(Convert.ToDouble(uhShir) / 304.8);
                                familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Толщина уголка", Lan)).Set(Convert.ToDouble(uhVsh) / 304.8);
                                familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Диаметр арматуры", Lan)).Set(Convert.ToDouble(diamArmatur) / 304.8);
                            }
                        }
                    }

                    //общая траверса для нескольких коммуникаций
                    if (listPt.Count > 1)
                    {
                        // Several runs at one axis point share one traverse under the lowest of
                        // them, spanning the group's outer edges.
                        List<double> listX = new List<double>();
                        List<double> listY = new List<double>();
                        for (int k = 0; k < listPt.Count; k++)
                        {
                            listX.Add(listPt[k].X);
                            listY.Add(listPt[k].Y);
                        }
                        // Centre of the bounding box of the crossing points in plan. It later
                        // defines where the traverse sits across the runs.
                        double centerX = (listX.Max() + listX.Min()) / 2;
                        double centerY = (listY.Max() + listY.Min()) / 2;
                        // zMin ends as the lowest run bottom, so the traverse passes under every
                        // run at this point.
                        double zMin = 0;
                        bool isFirst = true;
                        for (int k = 0; k < listPt.Count; k++)
                        {
                            XYZ ptk = listPt[k];
                            Element elk = listEl[k];
                            RevitLinkInstance rlik = listRli[k];
                            // zBottom stays 0 for a vertical run or for a duct that is neither
                            // round nor rectangular, and that 0 still takes part in the minimum.
                            double zBottom = 0;
                            if (elk is Autodesk.Revit.DB.Mechanical.Duct)
                            {
                                Autodesk.Revit.DB.Mechanical.Duct ductk = elk as Autodesk.Revit.DB.Mechanical.Duct;
                                XYZ p1 = getPointLine(ductk, rlik, 0);
                                XYZ p2 = getPointLine(ductk, rlik, 1);
                                if (p1.X != p2.X || p1.Y != p2.Y)
                                {
                                    Autodesk.Revit.DB.Line lk = Autodesk.Revit.DB.Line.CreateBound(p1, p2);
                                    if (ductk.DuctType.Shape == Autodesk.Revit.DB.ConnectorProfileType.Round)
                                    {
                                        double diametr = ductk.get_Parameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM).AsDouble();
                                        // The bottom is the centre Z at the crossing minus the
                                        // radius: a centre at 9 ft with a 1 ft diameter gives 8.5
                                        // ft.
                                        zBottom = lk.Project(ptk).XYZPoint.Z - diametr / 2;
                                    }
                                    if (ductk.DuctType.Shape == Autodesk.Revit.DB.ConnectorProfileType.Rectangular)
                                    {
                                        double wysota = ductk.get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).AsDouble();
                                        if (fsSuspensionRectang == null)
                                        {
                                            MessageBox.Show(TR.GT("Не было найдено или скачано семейство подвеса!"));
                                            return;
                                        }
                                        zBottom = lk.Project(ptk).XYZPoint.Z - wysota / 2;
                                    }
                                }
                            }
                            if (elk is Autodesk.Revit.DB.Plumbing.Pipe)
                            {
                                Autodesk.Revit.DB.Plumbing.Pipe pipek = elk as Autodesk.Revit.DB.Plumbing.Pipe;
                                XYZ p1 = getPointLine(pipek, rlik, 0);
                                XYZ p2 = getPointLine(pipek, rlik, 1);
                                double diametr = pipek.get_Parameter(BuiltInParameter.RBS_PIPE_OUTER_DIAMETER).AsDouble();
                                if (p1.X != p2.X || p1.Y != p2.Y)
                                {
                                    Autodesk.Revit.DB.Line lk = Autodesk.Revit.DB.Line.CreateBound(p1, p2);
                                    if (fsSuspensionPipe == null)
                                    {
                                        MessageBox.Show(TR.GT("Не было найдено или скачано семейство подвеса!"));
                                        return;
                                    }
                                    zBottom = lk.Project(ptk).XYZPoint.Z - diametr / 2;
                                }
                            }
                            if (elk is Autodesk.Revit.DB.Electrical.CableTray)
                            {
                                Autodesk.Revit.DB.Electrical.CableTray ctk = elk as Autodesk.Revit.DB.Electrical.CableTray;
                                XYZ p1 = getPointLine(ctk, rlik, 0);
                                XYZ p2 = getPointLine(ctk, rlik, 1);
                                double wysota = ctk.get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM).AsDouble();
                                if (p1.X != p2.X || p1.Y != p2.Y)
                                {
                                    Autodesk.Revit.DB.Line lk = Autodesk.Revit.DB.Line.CreateBound(p1, p2);
                                    // A cable tray here is checked against the pipe type before
                                    // its bottom is measured.
                                    if (fsSuspensionPipe == null)
                                    {
                                        MessageBox.Show(TR.GT("Не было найдено или скачано семейство подвеса!"));
                                        return;
                                    }
                                    zBottom = lk.Project(ptk).XYZPoint.Z - wysota / 2;
                                }
                            }
                            // The first bottom seeds the minimum, so zMin never keeps its starting
                            // 0 unless a run yields 0.
                            if (isFirst)
                            {
                                zMin = zBottom;
                                isFirst = false;
                            }
                            else
                            {
                                if (zBottom < zMin) zMin = zBottom;
                            }
                        }

                        // Edge lines are rebuilt for the runs crossed at this point only, so the
                        // traverse width fits just this group.
                        List<Curve> listLinesT = new List<Curve>();
                        List<Curve> listLinesTIntersect = new List<Curve>();
                        for (int k = 0; k < listEl.Count; k++)
                        {
                            Element elk = listEl[k];
                            RevitLinkInstance rlik = listRli[k];
                            if (elk is MEPCurve)
                            {
                                Autodesk.Revit.DB.Line lx = null;
                                if (rlik == null) lx = new AvoidMEP().getZeroLine(elk, false, null);
                                else lx = new AvoidMEP().getZeroLine(elk, true, rlik);
                                XYZ dire1 = lx.Direction.Normalize();
                                offse0 = lx.Length * (shirl - 1) / 2;
                                XYZ ptn1 = lx.GetEndPoint(0) - dire1.Multiply(offse0);
                                XYZ ptn2 = lx.GetEndPoint(1) + dire1.Multiply(offse0);
                                Autodesk.Revit.DB.Line lxx = Autodesk.Revit.DB.Line.CreateBound(ptn1, ptn2);
                                double heig = new AvoidMEP().getShirinaCommun(elk);
                                XYZ up = new XYZ(0, 0, 1);
                                listLinesT.Add(lx.CreateOffset(heig / 2, up) as Autodesk.Revit.DB.Line);
                                listLinesT.Add(lx.CreateOffset(-heig / 2, up) as Autodesk.Revit.DB.Line);
                                listLinesTIntersect.Add(lxx);
                            }
                        }
                        // Exactly two outer edges are needed again. Failing stops the whole
                        // handler and rolls back every hanger placed so far.
                        List<Autodesk.Revit.DB.Line> lstT = new AvoidMEP().getKrainieLines(listLinesT, listLinesTIntersect);
                        if (lstT.Count != 2)
                        {
                            MessageBox.Show(TR.GT("Не получилось найти ось для расположение подвесов!"));
                            return;
                        }
                        XYZ center0 = new XYZ(centerX, centerY, 0);
                        // Traverse width: the distances from the plan centre, at Z = 0, to the two
                        // outer lines, added together.
                        double shir1 = lstT[0].Distance(center0) + lstT[1].Distance(center0);
                        // Midpoint between the feet of the centre's projections onto the outer
                        // lines. The traverse is inserted there at height zMin.
                        XYZ p4 = (lstT[0].Project(center0).XYZPoint + lstT[1].Project(center0).XYZPoint) / 2;
                        XYZ in1 = new XYZ(p4.X, p4.Y, zMin);

                        if (fsSuspensionRectang == null)
                        {
                            MessageBox.Show(TR.GT("Не было найдено или скачано семейство подвеса!"));
                            return;
                        }
                        // The traverse is turned by the angle of the first outer line, then put
                        // right with the same facing check as the single hangers.
                        double angle = lstT[0].Direction.AngleTo(XYZ.BasisX);
                        XYZ pt1 = new XYZ(in1.X, in1.Y, in1.Z + 10);
                        Autodesk.Revit.DB.Line l1 = Autodesk.Revit.DB.Line.CreateBound(in1, pt1);
                        // The traverse is hosted on the level of the first run crossed at this
                        // point.
                        FamilyInstance familySuspension = doc.Create.NewFamilyInstance(in1, fsSuspensionRectang, doc.GetElement(listLev[0]), sT);

                        ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, angle);
                        double angleR = lstT[0].Direction.AngleTo(familySuspension.FacingOrientation) / Math.PI * 180;
                        if (Math.Round(angleR) == 90)
                        {

                        }
                        else
                            ElementTransformUtils.RotateElement(doc, familySuspension.Id, l1, -angle * 2);
                        ReferenceWithContext rwc = referenceIntersector.FindNearest(in1, new XYZ(0, 0, 1));
                        if (rwc != null && rwc.GetReference() != null)
                        {
                            double length1 = rwc.Proximity;
                            // The traverse already sits at the lowest bottom, so the rod is the
                            // measured distance plus the fixed 25 mm, without any half-height.
                            if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Длина арматуры", Lan)).First().Set(length1 + 0.08202099737532809);
                        }

                        if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Ширина воздуховода", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Ширина воздуховода", Lan)).First().Set(shir1);
                        // Height 0 is written to the duct height parameter when the family has it.
                        if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Высота воздуховода", Lan)).Count != 0) familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Высота воздуховода", Lan)).First().Set(0);

                        string[] uholshirvsh = uholok.Split(new char[] { 'х' });
                        string uhVys = uholshirvsh[0];
                        string uhShir = uholshirvsh[1];
                        string uhVsh = uholshirvsh[2];
                        familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Высота уголка", Lan)).Set(Convert.ToDouble(uhVys) / 304.8);
                        familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Ширина уголка", Lan)).Set(Convert.ToDouble(uhShir) / 304.8);
                        familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Толщина уголка", Lan)).Set(Convert.ToDouble(uhVsh) / 304.8);
                        familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Диаметр арматуры", Lan)).Set(Convert.ToDouble(diamArmatur) / 304.8);

                        //добавление поддержек
                        if (f1.chbxPrigimSkoba.Checked)
                        {
                            // i1 numbers bracket slots and i2 numbers clamp slots. Each starts at
                            // 1 and advances after every support written, even when the family
                            // lacks that numbered parameter.
                            int i1 = 1;
                            int i2 = 1;
                            for (int k = 0; k < listPt.Count; k++)
                            {
                                XYZ ptopor = listPt[k];
                                Element elnd = listEl[k];
                                RevitLinkInstance rlind = listRli[k];

                                // Supports are only added for pipes; ducts and trays are skipped
                                // here.
                                if (elnd is Autodesk.Revit.DB.Plumbing.Pipe)
                                {

                                    Autodesk.Revit.DB.Plumbing.Pipe pipend = elnd as Autodesk.Revit.DB.Plumbing.Pipe;
                                    XYZ p1nd = getPointLine(pipend, rlind, 0);
                                    XYZ p2nd = getPointLine(pipend, rlind, 1);

                                    double diametrnd = elnd.get_Parameter(BuiltInParameter.RBS_PIPE_OUTER_DIAMETER).AsDouble();
                                    double diamez1nd = elnd.get_Parameter(BuiltInParameter.RBS_INSULATION_THICKNESS_FOR_PIPE).AsDouble();


                                    if (p1nd.X == p2nd.X && p1nd.Y == p2nd.Y)
                                    {
                                        continue;
                                    }
                                    Autodesk.Revit.DB.Line lnd = Autodesk.Revit.DB.Line.CreateBound(p1nd, p2nd);
                                    XYZ ptax = lnd.Project(ptopor).XYZPoint;

                                    // The pipe rests on the traverse when half its outer diameter
                                    // equals its axis height above zMin, both rounded up to whole
                                    // millimetres. A 0.328 ft pipe with its axis 0.164 ft up gives
                                    // 50 and 50, so it gets a bracket.
                                    if (Math.Ceiling(diametrnd / 2 * 304.8) == Math.Ceiling((ptax.Z - zMin) * 304.8))
                                    {
                                        double rasnd = 0;
                                        double angle12 = 0;
                                        // Horizontal distance to the traverse insertion point is
                                        // measured only when the X or Y differs at millimetre
                                        // resolution. Otherwise the distance and angle stay 0.
                                        if (Math.Ceiling(ptax.X * 304.8) != Math.Ceiling(in1.X * 304.8) || Math.Ceiling(ptax.Y * 304.8) != Math.Ceiling(in1.Y * 304.8))
                                        {
                                            Autodesk.Revit.DB.Line linend = Autodesk.Revit.DB.Line.CreateBound(new XYZ(ptax.X, ptax.Y, 0), new XYZ(in1.X, in1.Y, 0));
                                            rasnd = linend.Length;
                                            // angle12 is AngleTo scaled by 360/π and rounded. It
                                            // is 0 only when the direction from pipe to traverse
                                            // matches the traverse facing.
                                            angle12 = Math.Round(linend.Direction.AngleTo(familySuspension.FacingOrientation) / Math.PI * 360);
                                        }

                                        double smes = 0;
                                        // The offset runs from the traverse edge: width 2 ft with
                                        // a 0.4 ft distance gives 1.4 ft when angle12 is 0, and
                                        // 0.6 ft otherwise.
                                        if (angle12 == 0) smes = shir1 / 2 + rasnd; else smes = shir1 / 2 - rasnd;
                                        // Numbered parameter names are the looked-up base name
                                        // followed by the slot number, such as base plus "1".
                                        if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Монтажная скоба", Lan) + Convert.ToString(i1)).Count != 0) familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Монтажная скоба", Lan) + Convert.ToString(i1)).Set(1);
                                        if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Смещение монтажной скобы", Lan) + Convert.ToString(i1)).Count != 0) familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Смещение монтажной скобы", Lan) + Convert.ToString(i1)).Set(smes);
                                        if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр монтажной скобы", Lan) + Convert.ToString(i1)).Count != 0) familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Диаметр монтажной скобы", Lan) + Convert.ToString(i1)).Set(diametrnd);
                                        // The bracket name carries the insulation thickness in
                                        // millimetres, not rounded, unlike the clamp names.
                                        if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Имя монтажной скобы", Lan) + Convert.ToString(i1)).Count != 0) familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Имя монтажной скобы", Lan) + Convert.ToString(i1)).Set(TR.GT("Прижимная скоба Ø") + Convert.ToString(diamez1nd * 304.8));

                                        i1++;
                                    }
                                    else
                                    {

                                        // A pipe that does not rest on the traverse gets a clamp
                                        // and rod only when that option is ticked; otherwise it
                                        // gets nothing.
                                        if (f1.chbxShpilkaHomul.Checked)
                                        {
                                            // Height of the pipe axis above the traverse bottom,
                                            // written as the distance to the clamp axis.
                                            double salver = ptax.Z - zMin;
                                            double rasnd = 0;
                                            double angle12 = 0;
                                            if (Math.Ceiling(ptax.X * 304.8) != Math.Ceiling(in1.X * 304.8) || Math.Ceiling(ptax.Y * 304.8) != Math.Ceiling(in1.Y * 304.8))
                                            {
                                                // This branch measures from the crossing point
                                                // itself, while the bracket branch measures from its
                                                // projection onto the pipe.
                                                Autodesk.Revit.DB.Line linend = Autodesk.Revit.DB.Line.CreateBound(new XYZ(ptopor.X, ptopor.Y, 0), new XYZ(in1.X, in1.Y, 0));
                                                rasnd = linend.Length;
                                                angle12 = Math.Round(linend.Direction.AngleTo(familySuspension.FacingOrientation) / Math.PI * 360);
                                            }

                                            double smes = 0;
                                            if (angle12 == 0) smes = shir1 / 2 + rasnd; else smes = shir1 / 2 - rasnd;
                                            if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Хомут и шпилька", Lan) + Convert.ToString(i2)).Count != 0) familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Хомут и шпилька", Lan) + Convert.ToString(i2)).Set(1);
                                            if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Смещение хомута и шпильки", Lan) + Convert.ToString(i2)).Count != 0) familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Смещение хомута и шпильки", Lan) + Convert.ToString(i2)).Set(smes);
                                            if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Диаметр хомута", Lan) + Convert.ToString(i2)).Count != 0) familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Диаметр хомута", Lan) + Convert.ToString(i2)).Set(diametrnd);
                                            if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Наименование хомута", Lan) + Convert.ToString(i2)).Count != 0) familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Наименование хомута", Lan) + Convert.ToString(i2)).Set(TR.GT("Хомут Ø") + Convert.ToString(Math.Round(diamez1nd * 304.8)) + TR.GT("мм."));
                                            // Writes the clamp axis distance from salver into the
                                            // numbered slot.
                                            if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Расстояние до оси хомута", Lan) + Convert.ToString(i2)).Count != 0) familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Расстояние до оси хомута", Lan) + Convert.ToString(i2)).Set(salver);

                                            i2++;
                                        }

                                    }

                                }
                            }
                        }

                        //добавление опор на разных отметках
                        if (f1.chbxSeveralLevels.Checked)
                        {
                            // Supports at other heights consider only ducts and cable trays among
                            // the runs crossed here.
                            List<Element> lstNP = new List<Element>();
                            List<XYZ> lstPointP = new List<XYZ>();
                            List<RevitLinkInstance> lstRLIP = new List<RevitLinkInstance>();
                            List<ElementId> lstELIDP = new List<ElementId>();
                            for (int k = 0; k < listPt.Count; k++)
                            {
                                XYZ ptopor = listPt[k];
                                Element elnd = listEl[k];
                                RevitLinkInstance rlind = listRli[k];
                                ElementId levelIdnd = listLev[k];
                                if (elnd is Autodesk.Revit.DB.Mechanical.Duct || elnd is Autodesk.Revit.DB.Electrical.CableTray)
                                {
                                    lstNP.Add(elnd);
                                    lstPointP.Add(ptopor);
                                    lstRLIP.Add(rlind);
                                    lstELIDP.Add(levelIdnd);
                                }

                            }
                            // At least two such runs are needed; a single one never gets an extra
                            // support.
                            if (lstNP.Count > 1)
                            {
                                List<double> lstPointPzn = new List<double>();
                                // Traverse insertion height read back from the placed instance.
                                // All extra supports are offset from it.
                                double zCent = (familySuspension.Location as LocationPoint).Point.Z;
                                for (int k = 0; k < lstNP.Count; k++)
                                {
                                    XYZ ptopor = lstPointP[k];
                                    MEPCurve elnd = lstNP[k] as MEPCurve;
                                    RevitLinkInstance rlind = lstRLIP[k];
                                    XYZ p1nd = getPointLine(elnd, rlind, 0);
                                    XYZ p2nd = getPointLine(elnd, rlind, 1);
                                    double diametrnd = 0;

                                    if (elnd is Autodesk.Revit.DB.Mechanical.Duct)
                                    {
                                        Autodesk.Revit.DB.Mechanical.Duct duct121 = elnd as Autodesk.Revit.DB.Mechanical.Duct;
                                        // A rectangular duct uses its height and a round one its
                                        // diameter. Any other shape keeps 0, so its bottom is its
                                        // centre.
                                        if (duct121.DuctType.Shape == Autodesk.Revit.DB.ConnectorProfileType.Rectangular) diametrnd = elnd.get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).AsDouble();
                                        if (duct121.DuctType.Shape == Autodesk.Revit.DB.ConnectorProfileType.Round) diametrnd = elnd.get_Parameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM).AsDouble();
                                        if (p1nd.X == p2nd.X && p1nd.Y == p2nd.Y)
                                        {
                                            continue;
                                        }
                                        Autodesk.Revit.DB.Line lnd = Autodesk.Revit.DB.Line.CreateBound(p1nd, p2nd);
                                        double salver1 = lnd.Project(ptopor).XYZPoint.Z - diametrnd / 2;
                                        // Each bottom is added once. An exact repeat is skipped,
                                        // and so is a bottom that rounds to the traverse height in
                                        // millimetres, since the traverse already carries it.
                                        if (!lstPointPzn.Contains(salver1) && Math.Round(zCent * 304.8) != Math.Round(salver1 * 304.8)) lstPointPzn.Add(salver1);
                                    }
                                    if (elnd is Autodesk.Revit.DB.Electrical.CableTray)
                                    {
                                        diametrnd = elnd.get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM).AsDouble();
                                        if (p1nd.X == p2nd.X && p1nd.Y == p2nd.Y)
                                        {
                                            continue;
                                        }
                                        Autodesk.Revit.DB.Line lnd = Autodesk.Revit.DB.Line.CreateBound(p1nd, p2nd);
                                        double salver1 = lnd.Project(ptopor).XYZPoint.Z - diametrnd / 2;
                                        if (!lstPointPzn.Contains(salver1) && Math.Round(zCent * 304.8) != Math.Round(salver1 * 304.8)) lstPointPzn.Add(salver1);
                                    }

                                }
                                if (lstPointPzn.Count > 0)
                                {
                                    // Extra supports fill numbered slots from 2 upward; slot 1 is
                                    // not written here.
                                    int i3 = 2;
                                    foreach (double salvar in lstPointPzn)
                                    {
                                        // Offset of the support from the traverse: a bottom at 9
                                        // ft with the traverse at 8 ft gives +1 ft.
                                        double neww = salvar - zCent;
                                        if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Смещение опоры", Lan) + Convert.ToString(i3)).Count != 0) familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Смещение опоры", Lan) + Convert.ToString(i3)).Set(neww);
                                        if (familySuspension.GetParameters(SuspensionLangHelp.GetNamePar("Опора", Lan) + Convert.ToString(i3)).Count != 0) familySuspension.LookupParameter(SuspensionLangHelp.GetNamePar("Опора", Lan) + Convert.ToString(i3)).Set(1);
                                        i3++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Commits every hanger, traverse and support placed in either mode as one undoable
            // change.
            tr.Commit();
            }
            // Puts the original shared parameter file back when it was swapped. This line is
            // reached only if the handler runs to its end.
            if (isDown) doc.Application.SharedParametersFilename = oldFOP;
            return;
        }
        /// <summary>
        /// Returns hanger points along a run's location line, in host coordinates. There are
        /// floor(length / step) + 1 points, step apart, with the leftover split evenly at both
        /// ends. A 12 ft run with a 5 ft step gives points at 1, 6 and 11 ft.
        /// </summary>
        private List<XYZ> gelListPoints(Autodesk.Revit.DB.MEPCurve d, double shag, Autodesk.Revit.DB.RevitLinkInstance rli)
        {
            Autodesk.Revit.DB.Line line1 = null;
            // For a linked run, both ends pass through the link's total transform, so the points
            // match the host model.
            if (rli != null)
            {
                Autodesk.Revit.DB.Transform transform = rli.GetTotalTransform();
                XYZ p1x = transform.OfPoint((d.Location as LocationCurve).Curve.GetEndPoint(0));
                XYZ p2x = transform.OfPoint((d.Location as LocationCurve).Curve.GetEndPoint(1));
                line1 = Autodesk.Revit.DB.Line.CreateBound(p1x, p2x);
            }
            else
            {
                XYZ p1 = (d.Location as LocationCurve).Curve.GetEndPoint(0);
                XYZ p2 = (d.Location as LocationCurve).Curve.GetEndPoint(1);
                line1 = Autodesk.Revit.DB.Line.CreateBound(p1, p2);
            }

            List<XYZ> lst = new List<XYZ>();

            double length = line1.Length;
            // Number of whole steps that fit in the run.
            double i0 = Math.Floor(length / shag);
            double i1 = i0 * shag;
            // Half of the leftover length is the distance from the start to the first point.
            double h = (length - i1) / 2;
            // A run shorter than one step gets a single point at its middle.
            if (i0 == 0)
            {
                h = length / 2;
            }
            double b = h / length;
            XYZ pr1 = line1.Evaluate(b, true);
            lst.Add(pr1);
            // The last parameter is (length − h) / length, so every Evaluate call stays within 0
            // to 1.
            for (int i = 0; i < i0; i++)
            {
                double s = shag / length;
                b += s;
                XYZ pr = line1.Evaluate(b, true);
                lst.Add(pr);


            }
            return lst;
        }
        /// <summary>
        /// Returns end k, 0 or 1, of an element's location curve in host coordinates. The element
        /// must have a curve location.
        /// </summary>
        private XYZ getPointLine(Element el, RevitLinkInstance rli, int k)
        {
            XYZ p1 = null;

            if (rli == null) p1 = (el.Location as LocationCurve).Curve.GetEndPoint(k);

            else
            {
                // A linked element's point passes through the link's total transform, which places
                // link geometry in the host model.
                Autodesk.Revit.DB.Transform transform = rli.GetTotalTransform();

                p1 = transform.OfPoint((el.Location as LocationCurve).Curve.GetEndPoint(k));
            }
            return p1;
        }

    }
}
