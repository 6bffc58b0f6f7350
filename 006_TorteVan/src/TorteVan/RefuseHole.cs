/*
 * Revit external command that withdraws approval from holes ("refusing" them). Execute checks the
 * licence, records a usage statistic, checks the user's role, collects the holes and opens a form;
 * the form's OK button drives Ok_Click, which refuses each hole inside one transaction. The
 * document, role, hole list and form are kept in fields so the click handler and RefuseHoles can
 * use them after Execute has set them. RefuseHoles resets the approval parameters, appends an
 * entry to a history kept in extensible storage, clears the stored approver names and flags, and
 * writes a log entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;

namespace TorteVan
{
    /// <summary>
    /// Manual mode means Revit opens no transaction for the command, so Ok_Click opens and commits
    /// its own.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class RefuseHole : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;
        /// <summary>
        /// Role name that CheckUser fills in; RefuseHoles compares it with the three role constants
        /// and writes it into the history text.
        /// </summary>
        private string workuser;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;

            string plugName = "TorteVan";

            var licRet = Torrefen.LicWorker.IsLicValid(plugName);
            // Licence results -1, 1, 2 and 3 pass; any other result shows the activation form and
            // ends the command as failed.
            if (Math.Abs(licRet) != 1 && licRet != 2 && licRet != 3)
            {
                var f = new Torrefen.FActivateN(plugName);
                f.ShowDialog();
                f.Dispose();
                return Result.Failed;
            }
            //статистика 
            var bc = new ElriBex.StatPlugin();
            // The usage record is today's date (time dropped) with a count of 1 under this
            // command's name.
            bc.dat = DateTime.Now.Date;
            bc.cnt = 1;
            bc.pluginname = "6.Отверстия: Отказать в отверстии";
            ElriBex.DBStat.SaveStatPlugin(bc);

            //основной код плагина 

            if (HelperHoles.CheckUser(out workuser, out _, true))
            {
                Holes = HelperHoles.GetHoles(out int ret, uidoc);
                // When GetHoles reports 1 through ret, the command ends before the form is
                // created.
                if (ret == 1) return Result.Succeeded;
                f1 = new FrmRefuseHole();
                // The handler is attached before ShowDialog, so refusals run while the modal form
                // is open.
                f1.btnOk.Click += Ok_Click;
                f1.ShowDialog();
            }
            return Result.Succeeded;
        }
        /// <summary>
        /// Its tbx1 text is the reason written into each history entry, so RefuseHoles can only run
        /// after this form exists.
        /// </summary>
        public FrmRefuseHole f1;
        private List<FamilyInstance> Holes = new List<FamilyInstance>();
        private void Ok_Click(object sender, EventArgs e)
        {
            // Ids of shaft members already refused through a chain, so they are skipped when they
            // come up later in Holes.
            List<ElementId> holeChanged = new List<ElementId>();

            using (Transaction t = new Transaction(doc))
            {
                // All refusals from one click, chain members included, are committed together as
                // one undo step.
                t.Start("TorteVan" + TR.GT(" Отказ от отверстия"));
                foreach (var Hole in Holes)
                {
                    if (!holeChanged.Contains(Hole.Id))
                    {
                        HoleInfoClass holeClass = new HoleInfoClass(Hole);
                        RefuseHoles(Hole, workuser);
                        // For each hole in a chain that has not been handled, the user is asked
                        // whether to refuse the rest of the chain; answering No refuses only this
                        // hole.
                        if (holeClass.isElementInChain == true)
                        {
                            if (System.Windows.Forms.MessageBox.Show(TR.GT("Обрабатываемое отверстие входит в шахту, согласовать отказ от остальных?"), TR.GT("ВНИМАНИЕ!"), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                            {
                                foreach (var h in holeClass.ListElemsChain)
                                {
                                    RefuseHoles(h, workuser);
                                    holeChanged.Add(h.Id);
                                }
                            }
                        }
                    }
                }
                t.Commit();
            }
        }

        public void RefuseHoles(Element Hole, string workuser)
        {
            if (Hole is FamilyInstance)
            {
                FamilyInstance familyInstance = Hole as FamilyInstance;
                FamilySymbol tipeSymbolFIng = familyInstance.Symbol;
                // Only types that have the filter parameter are handled; of the parameters with
                // that name, the first one's string must contain the hole marker.
                if (tipeSymbolFIng.GetParameters(HoleConstants.nameFilterPar).Count != 0)
                {
                    string parName = tipeSymbolFIng.GetParameters(HoleConstants.nameFilterPar).FirstOrDefault().AsString();
                    if (parName != null && parName.Contains(HoleConstants.filterHole))
                    {
                        // The three instance approval parameters are zeroed only for a known role;
                        // any other role still gets a history entry.
                        if (workuser == HoleConstants.architektor || workuser == HoleConstants.konstruktor || workuser == HoleConstants.ingener)
                        {
                            familyInstance.LookupParameter(HoleConstants.holeAgreeAR).Set(0);
                            familyInstance.LookupParameter(HoleConstants.holeAgreeKR).Set(0);
                            familyInstance.LookupParameter(HoleConstants.holeAgreeMEP).Set(0);
                        }
                        string userName = BaseUsers.GetUserName();
                        // The timestamp uses the current culture's default date and time format.
                        string timeNow = DateTime.Now.ToString();
                        IList<Guid> guidsES = Hole.GetEntitySchemaGuids();
                        Schema schema = null;
                        if (guidsES.Count != 0)
                        {
                            // Finds the schema attached to the hole whose name matches the hole
                            // schema; if none matches, a new one is created and attached by
                            // CreateEntityHole.
                            for (int i = 0; i < guidsES.Count; i++)
                            {
                                if (Schema.Lookup(guidsES[i]).SchemaName == HoleConstants.holeESname)
                                {
                                    schema = Schema.Lookup(guidsES[i]);
                                    break;
                                }
                            }
                        }
                        if (schema == null) schema = CreateEntity.CreateEntityHole(Hole);
                        Entity entity = Hole.GetEntity(schema);
                        Field fieldStory = schema.GetField(HoleConstants.holeESStory);
                        string fieldStoryData = entity.Get<string>(fieldStory);
                        string stringStoryclear = "";
                        // The first entry is "time user (role) refused (reason )". Later entries
                        // follow the old text after a line break, with the reason on a line of its
                        // own. For example, two refusals give two lines for the first and three
                        // for the second.
                        if (string.IsNullOrEmpty(fieldStoryData)) stringStoryclear = timeNow + " " + userName + " (" + workuser + ") " + TR.GT(" отказался от отверстия ") + " (" + f1.tbx1.Text + " )";
                        else stringStoryclear = fieldStoryData + "\r\n" + timeNow + " " + userName + " (" + workuser + ") " + TR.GT(" отказался от отверстия ") + "\r\n (" + f1.tbx1.Text + " )";
                        entity.Set<string>(fieldStory, stringStoryclear);
                        // All three role branches clear the same six fields (the approver name and
                        // approval flag of each discipline) and differ only in order; any other
                        // role leaves them as they are.
                        if (workuser == HoleConstants.architektor)
                        {
                            Field fieldAR = schema.GetField(HoleConstants.holeESARUser);
                            entity.Set<string>(fieldAR, "");
                            Field fieldARagree = schema.GetField(HoleConstants.holeESARUserAgree);
                            entity.Set<int>(fieldARagree, 0);

                            Field fieldKR = schema.GetField(HoleConstants.holeESKRUser);
                            entity.Set<string>(fieldKR, "");
                            Field fieldKRagree = schema.GetField(HoleConstants.holeESKRUserAgree);
                            entity.Set<int>(fieldKRagree, 0);

                            Field fieldINSUser = schema.GetField(HoleConstants.holeESIOSUser);
                            entity.Set<string>(fieldINSUser, "");
                            Field fieldINSUserAgree = schema.GetField(HoleConstants.holeESIOSUserAgree);
                            entity.Set<int>(fieldINSUserAgree, 0);
                        }
                        if (workuser == HoleConstants.konstruktor)
                        {
                            Field fieldKR = schema.GetField(HoleConstants.holeESKRUser);
                            entity.Set<string>(fieldKR, "");
                            Field fieldKRagree = schema.GetField(HoleConstants.holeESKRUserAgree);
                            entity.Set<int>(fieldKRagree, 0);

                            Field fieldAR = schema.GetField(HoleConstants.holeESARUser);
                            entity.Set<string>(fieldAR, "");
                            Field fieldARagree = schema.GetField(HoleConstants.holeESARUserAgree);
                            entity.Set<int>(fieldARagree, 0);

                            Field fieldINSUser = schema.GetField(HoleConstants.holeESIOSUser);
                            entity.Set<string>(fieldINSUser, "");
                            Field fieldINSUserAgree = schema.GetField(HoleConstants.holeESIOSUserAgree);
                            entity.Set<int>(fieldINSUserAgree, 0);
                        }
                        if (workuser == HoleConstants.ingener)
                        {
                            Field fieldINSUser = schema.GetField(HoleConstants.holeESIOSUser);
                            entity.Set<string>(fieldINSUser, "");
                            Field fieldINSUserAgree = schema.GetField(HoleConstants.holeESIOSUserAgree);
                            entity.Set<int>(fieldINSUserAgree, 0);

                            Field fieldAR = schema.GetField(HoleConstants.holeESARUser);
                            entity.Set<string>(fieldAR, "");
                            Field fieldARagree = schema.GetField(HoleConstants.holeESARUserAgree);
                            entity.Set<int>(fieldARagree, 0);

                            Field fieldKR = schema.GetField(HoleConstants.holeESKRUser);
                            entity.Set<string>(fieldKR, "");
                            Field fieldKRagree = schema.GetField(HoleConstants.holeESKRUserAgree);
                            entity.Set<int>(fieldKRagree, 0);
                        }
                        // Changes made to an Entity are stored on the element only when it is set
                        // back here.
                        Hole.SetEntity(entity);
                        // The log entry is written inside the caller's open transaction, after the
                        // storage update.
                        WriteAllLog.WriteAllLogs(Hole, doc, TR.GT(" отказался от отверстия "));
                    }
                }
            }
        }
    }
}
