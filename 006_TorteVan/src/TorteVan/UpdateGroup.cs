/*
 * Re-synchronises a group of hole family instances in the current model with the holes of a chosen
 * linked model. Execute checks the licence, logs usage and shows a form whose OK button runs
 * Ok_Click. That handler inserts the model as a link, ungroups the existing group named after the
 * link's title, deletes its type and commits. A second transaction reads the link holes,
 * optionally narrows them in CustomUpdate, and lets MainWork pair, update, copy and delete holes
 * and build a new group. The link type is deleted at the end, so the link exists only while the
 * command runs, and fields carry the document, link, transform and workset between these steps.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using ElriBex;
using Torrefen;
using Newtonsoft.Json;
using GARDELIX;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TorteVan
{
    // Обновление группы

    [Autodesk.Revit.Attributes.Transaction(TransactionMode.Manual)]
    public class UpdateGroup : Autodesk.Revit.UI.IExternalCommand
    {
        private Autodesk.Revit.UI.UIDocument uidoc;
        /// <summary>
        /// Host document, assigned in Execute and used by Ok_Click, MainWork and hn, so Execute
        /// must run before any of them.
        /// </summary>
        private Document doc;
        /// <summary>
        /// Main form; its OK button is wired to Ok_Click, and its checkboxes and combobox steer the
        /// whole update.
        /// </summary>
        public FrmUpdateGroup f1;
        /// <summary>
        /// Holes read from the link with the link's total transform; CustomUpdate may narrow it
        /// before MainWork pairs each entry.
        /// </summary>
        public List<HoleFamilyInfo> ListHoleFamilyInfoFromLink;
        /// <summary>
        /// Holes that were members of the old group; empty when no group with the link's title
        /// exists, in which case every link hole is copied in anew.
        /// </summary>
        public List<HoleFamilyInfo> ListHoleFamilyInfoFromModel;
        public Document linkDoc;
        /// <summary>
        /// Link instance inserted by Ok_Click; its transform places copied holes, and its type is
        /// deleted at the end of the second transaction.
        /// </summary>
        public RevitLinkInstance rli;
        private ProgressBarForm pgf;

        /// <summary>
        /// Total transform of the link instance, passed to the helper that reads link hole data.
        /// </summary>
        private Autodesk.Revit.DB.Transform tr;

        /// <summary>
        /// Filter dialog shown only for a custom update; CustomUpdate reads its controls after it
        /// closed with OK.
        /// </summary>
        private FrmCustomUpdateGroup f2;
        /// <summary>
        /// Workset of the old group, reapplied to the new group and its type; stays null when the
        /// document has no user worksets or no old group exists.
        /// </summary>
        private Autodesk.Revit.DB.Workset ws = null;
        /// <summary>
        /// Remembers whether the old group was pinned, so the replacement group is pinned again.
        /// </summary>
        bool pinGroup = false;


        /// <summary>
        /// Shows the main form modally and returns Succeeded however it is closed; the real work
        /// runs in Ok_Click while the dialog is open. An invalid licence shows the activation form
        /// and returns Failed instead.
        /// </summary>
        public Autodesk.Revit.UI.Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            Autodesk.Revit.UI.UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;

            #region Блок лицензирования и сбора статистики

            string prj = "TorteVan";

            // Only the results 1, -1, 2 and 3 count as valid; any other value opens the activation
            // dialog.
            int licPrp = LicWorker.IsLicValid(prj);
            if (Math.Abs(licPrp) != 1 && licPrp != 2 && licPrp != 3)
            {
                FActivateN fact = new FActivateN(prj);
                fact.ShowDialog();
                fact.Dispose();
                return Result.Failed;
            }
            #region Сбор статистики
            // One usage record per run, dated to the current day without the time.
            StatPlugin insStatPlugin = new StatPlugin();
            insStatPlugin.dat = DateTime.Now.Date;
            insStatPlugin.cnt = 1;
            insStatPlugin.pluginname = "6.Отверстия: Обновление группы отверстий";
            DBStat.SaveStatPlugin(insStatPlugin);
            #endregion
            #endregion

            f1 = new FrmUpdateGroup(doc);

            // Wired before ShowDialog, since ShowDialog blocks until the form closes.
            f1.btnOk.Click += Ok_Click;

            f1.ShowDialog();
            return Autodesk.Revit.UI.Result.Succeeded;
        }

        /// <summary>
        /// Runs the update in two transactions: the first ungroups the old holes and removes the
        /// old group type, the second reads link holes, applies filters and rebuilds the group.
        /// </summary>
        private void Ok_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(f1.tbxPathModel.Text))
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Не была выбрана модель!"));
                return;
            }
            string path = f1.tbxPathModel.Text;
            using (Autodesk.Revit.DB.Transaction tr1 = new Autodesk.Revit.DB.Transaction(doc))
            {
                tr1.Start("TorteVan" + TR.GT(" Обновление группы"));

                // Shared coordinates are the default; origin-to-origin placement is chosen only
                // when the combobox text equals the localised option.
                ImportPlacement ip = ImportPlacement.Shared;
                if (f1.cbxFormatWork.Text == TR.GT("От базовой точки до базовой"))
                    ip = ImportPlacement.Origin;

                rli = UpdateGroupHelp.InsertRLI(path, doc, ip);

                // Returning inside the using block disposes the started transaction without a
                // commit, so Revit rolls it back.
                if (rli == null)
                    return;

                linkDoc = rli.GetLinkDocument();

                tr = rli.GetTotalTransform();

                // The filter dialog is shown before the group is ungrouped, so a cancel leaves the
                // model as it was: the open transaction is rolled back with the inserted link.
                if (f1.rbtCustomUpdate.Checked)
                {
                    f2 = new FrmCustomUpdateGroup(UpdateGroupHelp.GetAllInfoHoleFamilyInfo(linkDoc, tr));
                    if (f2.ShowDialog() != DialogResult.OK)
                        return;
                }

                // The old group is found by the link document's title, the same name MainWork
                // gives the new group type.
                Autodesk.Revit.DB.Group gr = UpdateGroupHelp.GetGroup(doc, linkDoc.Title);

                pinGroup = false;

                if (gr != null && gr.Pinned)
                    pinGroup = true;

                ElementId typeId = null;

                List<ElementId> ListElFromGroup = new List<ElementId>();

                ListHoleFamilyInfoFromModel = new List<HoleFamilyInfo>();

                // Read before ungrouping, while the group element still exists; with no group, ws
                // ends up null.
                TryGetElementWorkset(doc, gr, out ws);

                if (gr != null)
                {
                    // Only family instance members are kept; other members are ungrouped but not
                    // tracked.
                    ListElFromGroup = gr.GetMemberIds().Where(x => doc.GetElement(x) is FamilyInstance).Select(x => x).ToList();
                    // Ungrouping keeps the members in the model so they can be updated in place
                    // instead of recreated.
                    gr.UngroupMembers();

                    typeId = gr.GetTypeId();

                    List<FamilyInstance> ListAllHoles = UpdateGroupHelp.ListAllHoles(doc);

                    // Restricts the document's holes to former group members, so holes outside the
                    // group are left alone.
                    ListAllHoles = ListAllHoles.Where(x => ListElFromGroup.Contains(x.Id)).ToList();

                    ListHoleFamilyInfoFromModel = ListAllHoles.Select(x => new HoleFamilyInfo(x, null)).ToList();

                    // Removes the old group type; MainWork later creates a new group type under
                    // the link's title.
                    if (typeId != null)
                        doc.Delete(typeId);
                }

                // The first transaction is committed so that the ungrouping and the type deletion
                // are in place before the link holes are read.
                doc.Regenerate();
                tr1.Commit();

                #region 2-я транзакция


                // A committed Revit transaction object can be started again, here for the second
                // phase.
                tr1.Start("TorteVan" + TR.GT(" Обновление группы"));


                // Read again after the commit; for a custom update this list is then narrowed by
                // the dialog choices.
                ListHoleFamilyInfoFromLink = UpdateGroupHelp.GetAllInfoHoleFamilyInfo(linkDoc, tr);

                if (f1.rbtCustomUpdate.Checked)
                    CustomUpdate();

                MainWork();


                // Deleting the link type also removes the inserted link instance, so only the
                // copied and updated holes remain.
                doc.Delete(doc.GetElement(rli.GetTypeId()).Id);
                tr1.Commit();

                #endregion
            }
        }

        /// <summary>
        /// Pairs each link hole with a model hole, first by the link UniqueId stored on the model
        /// hole, then by equal rounded point. Paired model holes get type, position and parameters
        /// updated, unpaired link holes are copied in, unpaired model holes are deleted, and the
        /// result is grouped under the link's title. Must run inside an open transaction.
        /// </summary>
        private void MainWork()
        {
            double elevation = SetElevation.GetElevBTP(doc);
            List<LevelInfoForSearchPoint> LevelInfosAll = LevelInfoForSearchPoint.GetAllInfosLevels(doc);
            FamilySymbol typeRound;
            FamilySymbol typeRoundGor;
            FamilySymbol typeRectVert;
            FamilySymbol typeRectGor;
            int ownMarkPlate;

            // Loads the four hole family types used when a paired hole has to change shape or
            // orientation.
            HelperHoles.GelHoleFamiliesForWork(doc, out typeRectVert, out typeRound, out typeRoundGor, out typeRectGor, out ownMarkPlate, false);

            CopyPasteOptions copPasOpt = new CopyPasteOptions();

            pgf = new ProgressBarForm();
            pgf.customProgressBar1.Minimum = 0;
            // One progress step per link hole.
            pgf.customProgressBar1.Maximum = ListHoleFamilyInfoFromLink.Count;

            pgf.Text = TR.GT("Обработка отверстий");

            int cntProgress = 0;

            pgf.Show();

            // Parameter names saved by the parameter selection form as one string joined by "###";
            // empty pieces are dropped, so an empty setting gives an empty list.
            List<string> ListNamesSelectedParam = new Config("").Read("FrmSelectParameters", "").Split(new string[] { "###" }, StringSplitOptions.RemoveEmptyEntries).ToList();

            List<HoleFamilyInfo> ListHolesForRemoveFromModel = new List<HoleFamilyInfo>();

            foreach (HoleFamilyInfo linkHole in ListHoleFamilyInfoFromLink)
            {
                // First match: the link element's UniqueId stored on the model hole.
                HoleFamilyInfo modelHole = ListHoleFamilyInfoFromModel.Where(x => x.guidLinkElem == linkHole.hole.UniqueId).FirstOrDefault();

                if (modelHole == null)
                {
                    // Fallback match: exact equality of all three rounded coordinates.
                    modelHole = ListHoleFamilyInfoFromModel.Where(x => x.pointRound.X == linkHole.pointRound.X &&
                                                                        x.pointRound.Y == linkHole.pointRound.Y &&
                                                                        x.pointRound.Z == linkHole.pointRound.Z).FirstOrDefault();
                }

                if (modelHole != null)
                {
                    // When the shape differs, the symbol is switched to the type matching the link
                    // hole's shape and location; combinations outside rect/round and vert/gor keep
                    // the old type, and failures are ignored.
                    if (modelHole.holeInfoClass.typeHoleForm != linkHole.holeInfoClass.typeHoleForm)
                    {
                        try
                        {
                            if (linkHole.holeInfoClass.typeHoleForm == typeHoleByForm.rect && linkHole.holeInfoClass.typeHoleLoc == typeHoleLocation.vert)
                                modelHole.holeInfoClass.hole.Symbol = typeRectVert;
                            if (linkHole.holeInfoClass.typeHoleForm == typeHoleByForm.round && linkHole.holeInfoClass.typeHoleLoc == typeHoleLocation.vert)
                                modelHole.holeInfoClass.hole.Symbol = typeRound;
                            if (linkHole.holeInfoClass.typeHoleForm == typeHoleByForm.rect && linkHole.holeInfoClass.typeHoleLoc == typeHoleLocation.gor)
                                modelHole.holeInfoClass.hole.Symbol = typeRectGor;
                            if (linkHole.holeInfoClass.typeHoleForm == typeHoleByForm.round && linkHole.holeInfoClass.typeHoleLoc == typeHoleLocation.gor)
                                modelHole.holeInfoClass.hole.Symbol = typeRoundGor;
                        }
                        catch { }
                    }
                    // A model hole is paired with only one link hole; a second link hole resolving
                    // to the same model hole stays unpaired and is later copied in as a new hole.
                    if (ListHolesForRemoveFromModel.Contains(modelHole))
                        continue;
                    else
                        ListHolesForRemoveFromModel.Add(modelHole);

                    // The checkbox state and selected parameter names go to the update helper
                    // together with the base elevation, levels, link instance and workset.
                    UpdateGroupHelp.UpdateLocAndParams(linkHole, modelHole, ListNamesSelectedParam, f1.chbxUpdateParams.Checked,
                        elevation, LevelInfosAll, rli, ws);

                    // The two-way reference marks both sides as paired; the copy, group and delete
                    // lists below are all built from holeFromLink being null or not.
                    linkHole.holeFromLink = modelHole.hole;

                    modelHole.holeFromLink = linkHole.hole;

                    // Writes the pairing onto the model hole through the helper, tagged with
                    // pluginName.HoleLinkStory.
                    UpdateGroupHelp.WriteSchema(modelHole.hole, linkHole.hole, pluginName.HoleLinkStory);
                }
                cntProgress++;
                pgf.customProgressBar1.Value = cntProgress;
            }
            pgf.Close();

            // Если в связанном файле есть отверстия, которые сгенирировались - сделаем их копии в основном файле под загружаемыми
            List<HoleFamilyInfo> ListHoleFamilyInfoFromLinkWithoutIntersect = ListHoleFamilyInfoFromLink.Where(x => x.holeFromLink == null).ToList();

            List<HoleFamilyInfo> ListNewHolesForAdd = new List<HoleFamilyInfo>();

            if (ListHoleFamilyInfoFromLinkWithoutIntersect.Count != 0)
            {
                // Copies all unpaired link holes in one call, placed with the link's total
                // transform; each returned id is wrapped so its rounded point can be compared.
                ListNewHolesForAdd = ElementTransformUtils.CopyElements(linkDoc, ListHoleFamilyInfoFromLinkWithoutIntersect.Select(x => x.hole.Id).ToList(), doc, rli.GetTotalTransform(), copPasOpt).Cast<ElementId>()
                .ToList().Select(x => new HoleFamilyInfo((FamilyInstance)doc.GetElement(x), null)).ToList();

                foreach (HoleFamilyInfo linkHole in ListHoleFamilyInfoFromLinkWithoutIntersect)
                {
                    // Copies are matched back to their source link hole by rounded point, since
                    // the returned ids carry no reference to the source ids.
                    HoleFamilyInfo newHole = ListNewHolesForAdd.Where(x => x.pointRound.X == linkHole.pointRound.X &&
                                                                        x.pointRound.Y == linkHole.pointRound.Y &&
                                                                        x.pointRound.Z == linkHole.pointRound.Z).FirstOrDefault();
                    if (newHole != null)
                    {
                        linkHole.holeFromLink = newHole.hole;

                        newHole.holeFromLink = linkHole.hole;

                        UpdateGroupHelp.WriteSchema(newHole.hole, linkHole.hole, pluginName.HoleLinkStory);
                    }
                }
            }

            // Holes for the new group: model holes that found a partner plus every copied hole,
            // even one whose source was not matched by point.
            List<HoleFamilyInfo> ListHolesForGroup = ListHoleFamilyInfoFromModel.Where(x => x.holeFromLink != null).ToList();

            ListHolesForGroup.AddRange(ListNewHolesForAdd.ToArray());

            // Отверстия без пары из ссылки под удаление
            List<HoleFamilyInfo> ListHoleFamilyInfoFromModelForDelete = ListHoleFamilyInfoFromModel.Where(x => x.holeFromLink == null).ToList();

            // Model holes with no partner are deleted, including those whose link hole was removed
            // by the custom filters; e.g. an old group with holes A, B and C whose link holes
            // match only A and B loses C.
            if (ListHoleFamilyInfoFromModelForDelete.Count > 0)
                doc.Delete(ListHoleFamilyInfoFromModelForDelete.Select(x => x.hole.Id).ToList());

            if (ListHolesForGroup.Count != 0)
            {
                // Regenerates so deletions and moves are settled before grouping.
                doc.Regenerate();

                List<ElementId> ListIdHolesForGroup = ListHolesForGroup.Select(x => x.hole.Id).ToList();
                Autodesk.Revit.DB.Group NewGroup = doc.Create.NewGroup(ListIdHolesForGroup) as Autodesk.Revit.DB.Group;
                // Naming the type after the link title lets the next run find this group again.
                NewGroup.GroupType.Name = linkDoc.Title;

                if (ws != null)
                {
                    try
                    {
                        // Assigns the old workset to both the group instance and its type; any
                        // error is swallowed, leaving the default workset.
                        Parameter pmrk = NewGroup.get_Parameter(BuiltInParameter.ELEM_PARTITION_PARAM);
                        pmrk.Set(ws.Id.IntegerValue);
                        Parameter pmrkType = NewGroup.Document.GetElement(NewGroup.GetTypeId()).get_Parameter(BuiltInParameter.ELEM_PARTITION_PARAM);
                        pmrkType.Set(ws.Id.IntegerValue);
                    }
                    catch
                    { }
                }

                try
                {
                    // Restores the pin of the old group; failures are ignored.
                    if (pinGroup)
                        NewGroup.Pinned = true;
                }
                catch { }
            }
        }

        /// <summary>
        /// Wraps an element of the host document as a HoleFamilyInfo; an element that is not a
        /// FamilyInstance is passed on as null.
        /// </summary>
        private HoleFamilyInfo hn(ElementId x)
        {
            return new HoleFamilyInfo(doc.GetElement(x) as FamilyInstance, null);
        }

        /// <summary>
        /// Narrows ListHoleFamilyInfoFromLink by each checked dialog filter in turn, so the filters
        /// combine as AND. Link holes removed here are not paired, so MainWork deletes their model
        /// counterparts.
        /// </summary>
        private void CustomUpdate()
        {
            if (f2.chbxUpdateFullAgreedHoles.Checked)
            {
                // Keeps only holes agreed by all three disciplines.
                ListHoleFamilyInfoFromLink = ListHoleFamilyInfoFromLink.Where(x => x.holeInfoClass.ARUserAgree && x.holeInfoClass.KRUserAgree && x.holeInfoClass.IOSUserAgree).ToList();
            }
            if (!f2.chbxUpdateDeletionHoles.Checked)
            {
                // Unless holes for deletion are included, holes flagged for deletion are dropped.
                ListHoleFamilyInfoFromLink = ListHoleFamilyInfoFromLink.Where(x => !x.holeInfoClass.holeForDelete).ToList();
            }
            if (f2.chbxUpdateByRazdelTask.Checked)
            {
                List<string> ListSelectedMarksRazdels = f2.chlbxMarksTasks.CheckedItems.Cast<string>().ToList();
                // The regex keeps the text before the first " -", e.g. "AB - walls" becomes "AB",
                // which is compared with markaRazdels.
                ListSelectedMarksRazdels = ListSelectedMarksRazdels.Select(s => Regex.Match(s, @"^(.*?) -").Groups[1].Value).ToList(); // обрезка до пробела

                ListHoleFamilyInfoFromLink = ListHoleFamilyInfoFromLink.Where(x => ListSelectedMarksRazdels.Contains(x.holeInfoClass.markaRazdels)).ToList();
            }
            if (f2.chbxUpdateByRazdelConstr.Checked)
            {
                List<string> ListSelectedMarksConstr = f2.chlbxMarksConstr.CheckedItems.Cast<string>().ToList();
                ListSelectedMarksConstr = ListSelectedMarksConstr.Select(s => Regex.Match(s, @"^(.*?) -").Groups[1].Value).ToList(); // обрезка до пробела

                // Same trimming as above, compared with holeTask instead.
                ListHoleFamilyInfoFromLink = ListHoleFamilyInfoFromLink.Where(x => ListSelectedMarksConstr.Contains(x.holeInfoClass.holeTask)).ToList();
            }

            // Each hole must satisfy every grid row; rows lacking a parameter name or condition
            // are skipped, and with no rows the list is left unchanged.
            if (f2.chbxWithParameters.Checked)
            {
                if (f2.dgv2.Rows.Count > 0)
                {
                    List<HoleFamilyInfo> ListHoleFamilyInfoIncludeParameters = new List<HoleFamilyInfo>();
                    foreach (HoleFamilyInfo h in ListHoleFamilyInfoFromLink)
                    {
                        ElemAndParams k = new ElemAndParams(h.hole, new List<string>());

                        bool agree = true;

                        for (int i = 0; i < f2.dgv2.Rows.Count; i++)
                        {
                            string namePar = HelpWorkDGV.GetValueFromDGV(f2.dgv2.Rows[i].Cells["dgwNameParameter"].Value);
                            string uslovie = HelpWorkDGV.GetValueFromDGV(f2.dgv2.Rows[i].Cells["uslovie"].Value);

                            // A non-empty custom value overrides the value column.
                            string modelValue = HelpWorkDGV.GetValueFromDGV(f2.dgv2.Rows[i].Cells["customValue"].Value);

                            string value = string.Empty;
                            value = value = HelpWorkDGV.GetValueFromDGV(f2.dgv2.Rows[i].Cells["value"].Value);

                            if (!string.IsNullOrEmpty(modelValue))
                                value = modelValue;

                            if (!string.IsNullOrEmpty(namePar) && !string.IsNullOrEmpty(uslovie))
                            {
                                // A failing row sets agree to false; later rows are still
                                // evaluated but cannot restore it.
                                if (!AgreeUslovie(h.hole, namePar, uslovie, value))
                                    agree = false;
                            }
                        }

                        if (agree)
                            ListHoleFamilyInfoIncludeParameters.Add(h);
                    }
                    ListHoleFamilyInfoFromLink = ListHoleFamilyInfoIncludeParameters.ToList();
                }
            }
        }

        /// <summary>
        /// True only for a non-null, workshared document that has at least one user workset.
        /// </summary>
        public bool HasWorksets(Document doc)
        {
            if (doc == null)
                return false;

            if (!doc.IsWorkshared)
                return false;

            FilteredWorksetCollector wsfilter = new FilteredWorksetCollector(doc);
            wsfilter.OfKind(WorksetKind.UserWorkset);
            return wsfilter.Any();
        }

        /// <summary>
        /// Reads the element's workset id from its ELEM_PARTITION_PARAM and looks it up in the
        /// workset table; the out value is null whenever false is returned, e.g. for a null element
        /// when no old group exists.
        /// </summary>
        public bool TryGetElementWorkset(Document doc, Element element, out Autodesk.Revit.DB.Workset workset)
        {
            workset = null;
            if (HasWorksets(doc))
            {
                if (doc == null || element == null)
                    return false;

                if (!doc.IsWorkshared)
                    return false;

                Autodesk.Revit.DB.Parameter param = element.get_Parameter(BuiltInParameter.ELEM_PARTITION_PARAM);
                if (param == null)
                    return false;

                int worksetId = param.AsInteger();
                WorksetId workId = new WorksetId(worksetId);
                workset = doc.GetWorksetTable().GetWorkset(workId);
                if (workset == null)
                    return false;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Tests one grid row against the element's parameter value as text from ParameterInfoNew;
        /// the condition string is compared with the localised names of Cond. Returns true as soon
        /// as the parameter satisfies it, and false when no parameter of that name exists on the
        /// element or its type, even for NoValue.
        /// </summary>
        private static bool AgreeUslovie(Element el, string namePar, string uslovie, string value)
        {
            bool exit = false;
            List<Parameter> Params = GetParameters(el, namePar, el.Document);
            if (Params.Count > 0)
            {
                foreach (Parameter p in Params)
                {
                    string param = ParameterInfoNew.GetValueParam(p);

                    if (uslovie == CondHelp.LocStr(Cond.Equals))
                    {
                        if (value == param)
                            return true;
                    }
                    if (uslovie == CondHelp.LocStr(Cond.NotEquals))
                    {
                        if (value != param)
                            return true;
                    }
                    if (uslovie == CondHelp.LocStr(Cond.Contains))
                    {
                        if (param.Contains(value))
                            return true;
                    }
                    if (uslovie == CondHelp.LocStr(Cond.NotContains))
                    {
                        if (!param.Contains(value))
                            return true;
                    }

                    // Numeric conditions need both texts to parse as double in the current
                    // culture; e.g. "150" Greater "100" is true, while "abc" fails every numeric
                    // condition.
                    if (uslovie == CondHelp.LocStr(Cond.Greater))
                    {
                        double p0;
                        double val;
                        if (double.TryParse(param, out p0) && double.TryParse(value, out val))
                        {
                            if (p0 > val)
                                return true;
                        }
                    }
                    if (uslovie == CondHelp.LocStr(Cond.GreaterOrEqual))
                    {
                        double p0;
                        double val;
                        if (double.TryParse(param, out p0) && double.TryParse(value, out val))
                        {
                            if (p0 >= val)
                                return true;
                        }
                    }
                    if (uslovie == CondHelp.LocStr(Cond.Less))
                    {
                        double p0;
                        double val;
                        if (double.TryParse(param, out p0) && double.TryParse(value, out val))
                        {
                            if (p0 < val)
                                return true;
                        }
                    }
                    if (uslovie == CondHelp.LocStr(Cond.LessOrEqual))
                    {
                        double p0;
                        double val;
                        if (double.TryParse(param, out p0) && double.TryParse(value, out val))
                        {
                            if (p0 <= val)
                                return true;
                        }
                    }

                    if (uslovie == CondHelp.LocStr(Cond.HasValue))
                    {
                        if (!string.IsNullOrEmpty(param))
                            return true;
                    }
                    if (uslovie == CondHelp.LocStr(Cond.NoValue))
                    {
                        if (string.IsNullOrEmpty(param))
                            return true;
                    }
                    if (uslovie == CondHelp.LocStr(Cond.StartsWith))
                    {
                        if (param.StartsWith(value))
                            return true;
                    }
                    if (uslovie == CondHelp.LocStr(Cond.NotStartsWith))
                    {
                        if (!param.StartsWith(value))
                            return true;
                    }
                    if (uslovie == CondHelp.LocStr(Cond.EndsWith))
                    {
                        if (param.EndsWith(value))
                            return true;
                    }
                    if (uslovie == CondHelp.LocStr(Cond.NotEndsWith))
                    {
                        if (!param.EndsWith(value))
                            return true;
                    }
                }
            }

            return exit;
        }


        /// <summary>
        /// Returns the first parameter with the given name on the element, else on its type; null
        /// if neither has it.
        /// </summary>
        public static Parameter GetParameter(Element el, string nameParm, Document doc)
        {
            Parameter par = null;
            if (el.GetParameters(nameParm).Count > 0)
            {
                par = (el.GetParameters(nameParm).First());
                if (el != null)
                {
                    if (el.GetParameters(nameParm).Count != 0)
                        par = el.GetParameters(nameParm).First();
                }
            }

            else
            {
                if (el.GetTypeId() != null && doc.GetElement(el.GetTypeId()) != null)
                {
                    Element elType = doc.GetElement(el.GetTypeId());
                    if (elType.GetParameters(nameParm).Count != 0)
                        par = elType.GetParameters(nameParm).First();
                }
            }

            return par;
        }

        /// <summary>
        /// Same lookup as GetParameter but returning a list of at most one parameter, with the
        /// instance parameter taking precedence; empty when the element is null or the name is
        /// found on neither instance nor type.
        /// </summary>
        public static List<Parameter> GetParameters(Element el, string nameParm, Document doc)
        {
            List<Parameter> Params = new List<Parameter>();
            if (el != null)
            {
                if (el.GetParameters(nameParm).Count != 0)
                {
                    Parameter par = el.GetParameters(nameParm).First();
                    Params.Add(par);
                }
                else
                {
                    if (el.GetTypeId() != null && doc.GetElement(el.GetTypeId()) != null)
                    {
                        Element elType = doc.GetElement(el.GetTypeId());
                        if (elType.GetParameters(nameParm).Count != 0)
                        {
                            Parameter par = elType.GetParameters(nameParm).First();
                            Params.Add(par);
                        }
                    }
                }
            }
            return Params;
        }
    }
}
