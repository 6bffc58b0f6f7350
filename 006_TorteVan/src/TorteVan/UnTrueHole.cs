/*
 * Revit external command that withdraws the current user's discipline agreement from the holes
 * chosen in the document. Execute checks the licence, where a rejected code shows the activation
 * dialog and fails, then records a usage statistic, resolves the user's role and name, and
 * collects the holes. All holes are then changed inside one transaction. UnAgreeHoles allows the
 * change only when the name recorded for the role matches the current user or is listed in
 * BaseUsers.ConnectUsers; it then clears that role's flag and storage fields, appends to the
 * history, refreshes the stored geometry and writes the log. For a hole in a chain, the user is
 * asked whether to process the rest of that chain too.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace TorteVan
{
     [TransactionAttribute(TransactionMode.Manual)]
    public class UnTrueHole : IExternalCommand
    {
        /// <summary>
        /// Set by Execute and read later by UnAgreeHoles, whose WriteAllLogs call uses doc, so
        /// Execute must run before it.
        /// </summary>
        private Autodesk.Revit.UI.UIDocument uidoc;
        private Autodesk.Revit.DB.Document doc;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            uidoc = uiApp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiApp.Application;
            doc = uidoc.Document;

            string plug = "TorteVan";
            int kod = Torrefen.LicWorker.IsLicValid(plug);
            // Only codes 1, -1, 2 and 3 pass; for example, kod = -1 continues, while kod = 0 opens
            // the activation dialog and the command returns Failed.
            if (Math.Abs(kod) != 1 & kod != 2 & kod != 3)
            {
                Torrefen.FActivateN fact = new Torrefen.FActivateN(plug);
                fact.ShowDialog();
                fact.Dispose();
                return Result.Failed;
            }

            // One usage record is saved per run, dated today with a count of 1, before any role
            // check.
            ElriBex.StatPlugin stat = new ElriBex.StatPlugin();
            stat.dat = DateTime.Now.Date;
            stat.cnt = 1;
            stat.pluginname = "6.Отверстия: Согласование отверстий";
            ElriBex.DBStat.SaveStatPlugin(stat);

            //проверяем роль пользователя
            string workuser;
            string userName;
            // When the role check fails, the command ends as Succeeded with no transaction and no
            // changes.
            if (!HelperHoles.CheckUser(out workuser, out userName, true))
            {
                return Result.Succeeded;
            }
            // Taken once, so every history line written in this run carries the same timestamp.
            string curDate = DateTime.Now.ToString();

            //определяем листы и элементы
            int typeanswer;
            List<FamilyInstance> elems = HelperHoles.GetHoles(out typeanswer, uidoc);
            // A typeanswer of 1 ends the command before any transaction is opened.
            if (typeanswer == 1)
            {
                return Result.Succeeded;
            }

            // Holds the ids of chain members already handled after a Yes answer, so later
            // iterations over elems skip them instead of changing them twice. After a No, nothing
            // is added, so the other members are still handled on their own when the loop reaches
            // them, and may prompt again.
            List<ElementId> alreadyPocess = new List<ElementId>();

            // A single transaction covers every hole, so all changes are committed together at the
            // end.
            using (Transaction t = new Transaction(doc))
            {
                t.Start("TorteVan" + TR.GT(" Снятие согласования с отверстий"));

                foreach (Element hole in elems)
                {
                    if (alreadyPocess.Contains(hole.Id))
                        continue;

                    // Runs before the chain check, so the chosen hole is handled whatever the
                    // answer to the prompt.
                    UnAgreeHoles(hole, workuser, curDate, userName);

                    // Built after UnAgreeHoles, so it reads the hole in its updated state,
                    // including its chain membership.
                    HoleInfoClass hi = new HoleInfoClass(hole);
                    if (hi.isElementInChain)
                    {
                        DialogResult dr = MessageBox.Show(TR.GT("Обрабатываемое отверстие входит в шахту, снять согласование с остальных?"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.YesNo);
                        if (dr == DialogResult.Yes)
                        {
                            // Each chain member goes through the same permission checks as the
                            // chosen hole, so a member agreed by another user only shows the
                            // refusal message.
                            foreach (Element hole_chain in hi.ListElemsChain)
                            {
                                UnAgreeHoles(hole_chain, workuser, curDate, userName);
                                alreadyPocess.Add(hole_chain.Id);
                            }
                        }
                    }
                }
                t.Commit();

            }
            return Result.Succeeded;
        }

        public void UnAgreeHoles(Element Hole, string workuser, string curDate, string userName)
        {
            // Elements that are not hole families are skipped without a message.
            if (HelperHoles.CheckIsFamilyHole(Hole))
            {
                Autodesk.Revit.DB.FamilyInstance fi = Hole as Autodesk.Revit.DB.FamilyInstance;

                HoleInfoClass hi = new HoleInfoClass(fi);
                bool typeChange = false;
                bool connectLead = false;
                string curworkusername = "";
                // The recorded agreeing user is chosen by role and upper-cased, so the comparison
                // below ignores case; a role that matches none of the three leaves the name empty.
                if (workuser == HoleConstants.architektor) curworkusername = hi.ARUser.ToUpper();
                if (workuser == HoleConstants.konstruktor) curworkusername = hi.KRUser.ToUpper();
                if (workuser == HoleConstants.ingener) curworkusername = hi.IOSUser.ToUpper();

                // An empty recorded name means no agreement exists for this role, so nothing is
                // changed.
                if (string.IsNullOrEmpty(curworkusername))
                {
                    MessageBox.Show(TR.GT("Отверстие ранее никто не согласовывал!"));
                }
                else
                {
                    // A user may withdraw the agreement if it was recorded under their own name,
                    // or if the recorded name is one of BaseUsers.ConnectUsers; in that second
                    // case connectLead marks the action as taken on that user's behalf.
                    if (userName.ToUpper() == curworkusername || BaseUsers.ConnectUsers.Contains(curworkusername))
                    {
                        typeChange = true;
                        if(BaseUsers.ConnectUsers.Contains(curworkusername)) connectLead=true;
                    }
               
                    // Only the flag parameter of the caller's own role is reset; the flags of the
                    // other disciplines remain.
                    if (typeChange)
                    {
                        //change a procedure
                        if (workuser == HoleConstants.architektor) Hole.LookupParameter(HoleConstants.holeAgreeAR).Set(0);
                        if (workuser == HoleConstants.konstruktor) Hole.LookupParameter(HoleConstants.holeAgreeKR).Set(0);
                        if (workuser == HoleConstants.ingener) Hole.LookupParameter(HoleConstants.holeAgreeMEP).Set(0);
                        
                        // The schema comes from HelperHoles here rather than from CreateEntity,
                        // and it is used without a null check.
                        Schema shema = HelperHoles.GetInfoSchemaHole(fi);
                        Entity ent_geom = Hole.GetEntity(shema);
                        Autodesk.Revit.DB.ExtensibleStorage.Field field_story = shema.GetField(HoleConstants.holeESStory);
                        string hist = ent_geom.Get<System.String>(field_story);
                        string strinfo = "";

                        string operation = TR.GT(" снял согласование с отверстия ");
                        // Example: when the recorded name is in ConnectUsers, the logged operation
                        // ends with "on behalf of" followed by that recorded name.
                        if (connectLead)
                            operation = operation + " " + TR.GT("от лица") + " " + curworkusername;

                        //История
                        if (string.IsNullOrEmpty(hist)) strinfo = curDate + " " + userName + " (" + workuser + ") " + operation;
                        else strinfo = hist + "\r\n" + curDate + " " + userName + " (" + workuser + ") " + operation;
                        ent_geom.Set<System.String>(field_story, strinfo);

                        // For the caller's role, four fields are cleared: the user name, the
                        // agreement flag and their Back counterparts; the other roles' fields are
                        // not touched.
                        if (workuser == HoleConstants.architektor)
                        {
                            //change a user name
                            Autodesk.Revit.DB.ExtensibleStorage.Field field_userWB = shema.GetField(HoleConstants.holeESARUser);
                            ent_geom.Set<System.String>(field_userWB, "");

                            //change a user agree
                            Autodesk.Revit.DB.ExtensibleStorage.Field field_userWBAgree = shema.GetField(HoleConstants.holeESARUserAgree);
                            ent_geom.Set<int>(field_userWBAgree, 0);

                            //change a user Back name
                            Autodesk.Revit.DB.ExtensibleStorage.Field field_userWBBack = shema.GetField(HoleConstants.holeESARUserBack);
                            ent_geom.Set<System.String>(field_userWBBack, "");

                            //change a user Back agree
                            Autodesk.Revit.DB.ExtensibleStorage.Field field_userWBAgreeBack = shema.GetField(HoleConstants.holeESARUserAgreeBack);
                            ent_geom.Set<int>(field_userWBAgreeBack, 0);
                        }

                        if (workuser == HoleConstants.konstruktor)
                        {
                            //change a user name
                            Autodesk.Revit.DB.ExtensibleStorage.Field field_userKNS = shema.GetField(HoleConstants.holeESKRUser);
                            ent_geom.Set<System.String>(field_userKNS, "");

                            //change a user agree
                            Autodesk.Revit.DB.ExtensibleStorage.Field field_userKNSAgree = shema.GetField(HoleConstants.holeESKRUserAgree);
                            ent_geom.Set<int>(field_userKNSAgree, 0);

                            Autodesk.Revit.DB.ExtensibleStorage.Field field_userKNSBack = shema.GetField(HoleConstants.holeESKRUserBack);
                            ent_geom.Set<System.String>(field_userKNSBack, "");

                            Autodesk.Revit.DB.ExtensibleStorage.Field field_userKNSAgreeBack = shema.GetField(HoleConstants.holeESKRUserAgreeBack);
                            ent_geom.Set<int>(field_userKNSAgreeBack, 0);
                        }

                        if (workuser == HoleConstants.ingener)
                        {
                            //change a user name
                            Autodesk.Revit.DB.ExtensibleStorage.Field field_userIOS = shema.GetField(HoleConstants.holeESIOSUser);
                            ent_geom.Set<System.String>(field_userIOS, "");

                            //change a user agree
                            Autodesk.Revit.DB.ExtensibleStorage.Field field_userIOSAgree = shema.GetField(HoleConstants.holeESIOSUserAgree);
                            ent_geom.Set<int>(field_userIOSAgree, 0);

                            Autodesk.Revit.DB.ExtensibleStorage.Field field_userIOSBack = shema.GetField(HoleConstants.holeESIOSUserBack);
                            ent_geom.Set<System.String>(field_userIOSBack, "");

                            Autodesk.Revit.DB.ExtensibleStorage.Field field_userIOSAgreeBack = shema.GetField(HoleConstants.holeESIOSUserAgreeBack);
                            ent_geom.Set<int>(field_userIOSAgreeBack, 0);
                        }

                        // Written before ChangeGeomCharacters because that method reads the entity
                        // afresh and saves it itself; when it works on the same schema, saving
                        // here first means it reads the cleared fields and the new history,
                        // instead of this older copy later overwriting its geometry.
                        Hole.SetEntity(ent_geom);

                        //заполнить характеристики геометрии сохранённого элемента
                        ChangeHole.ChangeGeomCharacters(Hole as Autodesk.Revit.DB.FamilyInstance);

                        //запись истории
                        WriteAllLog.WriteAllLogs(Hole, doc, operation);
                    }
                    else
                    {
                        // The refusal names the user whose agreement blocks the change.
                        MessageBox.Show(TR.GT("Вы не можете снять согласование с отверстия, т.к. его ранее согласовал пользователь ") + curworkusername);
                    }

                }
            }
        }
    }
}
