/*
 * Lets an architect or structural engineer agree to delete selected holes, tracking the other
 * role's consent in each hole's extensible storage. Execute applies the same license, statistic
 * and role checks as the acceptance command, then passes each hole to AgreeDeleteMain in one
 * transaction, and also each chain member when the user agrees. That method refuses while the
 * engineers' back-agreement flag is still 1. Otherwise it marks the current role as withdrawn and
 * deletes the hole once the other role has withdrawn too or the stored names allow it. If not,
 * AddStrory appends a history line and the user is told who must confirm. The deletes use the doc
 * field that Execute sets.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static TorteVan.HelperHoles;


namespace TorteVan

{
    [Transaction(TransactionMode.Manual)]

    public class AgreeDelete : IExternalCommand
    {

        private UIDocument uidoc;
        private Autodesk.Revit.DB.Document doc;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // доступ и список отверстий
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;
            //Лицензия
            string nameprog = "TorteVan";
            int lv = Torrefen.LicWorker.IsLicValid(nameprog);
            // Same license check: only 1, -1, 2 and 3 continue; other values show activation and
            // return Failed.
            if (Math.Abs(lv) != 1 && lv != 2 && lv != 3)
            {
                Torrefen.FActivateN fActivateN = new Torrefen.FActivateN(nameprog);
                fActivateN.ShowDialog();
                fActivateN.Dispose();
                return Result.Failed;
            }

            //Статистика
            ElriBex.StatPlugin statPlugin = new ElriBex.StatPlugin();
            statPlugin.dat = DateTime.Now.Date;
            statPlugin.cnt = 1;
            statPlugin.pluginname = "6.Отверстия: Согласовать удаление";
            ElriBex.DBStat.SaveStatPlugin(statPlugin);

            //проверка на пользователя
            if (!CheckUser(out string workuser, out string userName, true)) return Result.Succeeded;
            if (workuser == HoleConstants.architektor || workuser == HoleConstants.konstruktor)
            {
                var holes = GetHoles(out int error, uidoc);
                // Error 1 or an empty hole list ends the command without opening a transaction.
                if (error == 1) return Result.Succeeded;
                if (holes.Count() > 0)
                {
                    // Ids of chain members already handled through the chain prompt, so the outer
                    // loop skips them.
                    List<ElementId> CheckHoles = new List<ElementId>();
                    using (Transaction t = new Transaction(doc))
                    {
                        t.Start( $"{nameprog}" +TR.GT( " Согласование удаления отверстий"));
                        foreach (FamilyInstance hole in holes)
                        {
                            if (!CheckHoles.Contains(hole.Id))
                            {
                                // Built before AgreeDeleteMain, which may delete the hole, so the
                                // chain flag and members are read while the element still exists.
                                HoleInfoClass holeInfo = new HoleInfoClass(hole);
                                AgreeDeleteMain(hole, userName, workuser, out error);
                                // A hole the engineer has not yet removed stops the run; what was
                                // done for the holes before it is committed.
                                if (error == 1) { t.Commit(); return Result.Succeeded; }
                                if (holeInfo.isElementInChain)
                                {
                                    if (MessageBox.Show(TR.GT("Обрабатываемое отверстие входит в шахту, согласовать удаление остальных?"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                                    {
                                        foreach (FamilyInstance e in holeInfo.ListElemsChain)
                                        {
                                            AgreeDeleteMain(e, userName, workuser, out error);
                                            if (error == 1) { t.Commit(); return Result.Succeeded; }
                                            CheckHoles.Add(e.Id);
                                        }

                                    }
                                }
                            }
                        }
                        t.Commit();
                    }
                }
                return Result.Succeeded;
            }
            else
            {
                MessageBox.Show(TR.GT("Плагин доступен только для архитекторов и конструкторов"), TR.GT("Сообщение"));
                return Result.Succeeded;
            }
        }
        /// <summary>
        /// Error becomes 1 only when the hole is refused because of the engineer flag; every other
        /// path, including keeping the hole and recording history, leaves it at 0.
        /// </summary>
        public void AgreeDeleteMain(FamilyInstance Hole, string userName, string workuser, out int error)
        {
            error = 0;
            var curSchema = HelperHoles.GetInfoSchemaHole(Hole);
            if (curSchema is null)  curSchema = CreateEntity.CreateEntityHole(Hole);
            Autodesk.Revit.DB.ExtensibleStorage.Entity curEntityHole = Hole.GetEntity(curSchema);
            // The engineer flag starts at 1, so when its field cannot be read (missing field or
            // failing Get) the hole is refused as if the engineer had not removed it yet.
            int agreeIo = 1;
            int agreeAr = 1;
            int agreeKr = 1;
            try
            {
                var fieldARAgreeBack = curSchema.GetField(HoleConstants.holeESIOSUserAgreeBack);
                agreeIo = curEntityHole.Get<int>(fieldARAgreeBack);
            }
            catch { }
            if (agreeIo == 1)
            {
                MessageBox.Show(TR.GT("Отверстие с id ") + Hole.Id + " " + TR.GT(" сперва должен удалить инженер"), TR.GT("Сообщение"));
                error = 1;
                return;
            }
            else
            {
                //Если удаляет архитектор
                if (workuser == HoleConstants.architektor)
                {
                    // The stored structural user name; an unreadable field leaves "", which takes
                    // part in the name match below.
                    string userKR = "";
                    var fieldKRUser = curSchema.GetField(HoleConstants.holeESKRUser);
                    try
                    {
                        userKR = curEntityHole.Get<string>(fieldKRUser);
                    }
                    catch { }
                    string userKRAgree = "";
                    var fieldKRUserAgree = curSchema.GetField(HoleConstants.holeESKRUserAgree);
                    try
                    {
                        userKRAgree = curEntityHole.Get<string>(fieldKRUserAgree);
                    }
                    catch { }
                    // The architect's withdrawal is written and saved before the delete decision,
                    // so it stays on the hole even when the hole is kept. Trace: the architect
                    // runs first, the AR back flag becomes 0 and the hole stays; later the
                    // structural engineer runs, reads AR back flag 0 and deletes it.
                    var fieldARUserBack = curSchema.GetField(HoleConstants.holeESARUserBack);
                    curEntityHole.Set<string>(fieldARUserBack, userName);
                    var fieldARAgreeBack = curSchema.GetField(HoleConstants.holeESARUserAgreeBack);
                    curEntityHole.Set<int>(fieldARAgreeBack, 0);
                    Hole.SetEntity(curEntityHole);
                    var fieldKRAgreeBack = curSchema.GetField(HoleConstants.holeESKRUserAgreeBack);
                    agreeKr = curEntityHole.Get<int>(fieldKRAgreeBack);
                    var fieldKRBack = curSchema.GetField(HoleConstants.holeESKRUserBack);
                    string userKRBack = curEntityHole.Get<string>(fieldKRBack);
                    // If the uppercased structural back user is in BaseUsers.ConnectUsers, the
                    // hole is deleted at once.
                    if (BaseUsers.ConnectUsers.Contains(userKRBack.ToUpper()))
                    {
                        doc.Delete(Hole.Id);
                        return;
                    }
                    else if ((agreeKr == 0 || userName == userKR.ToUpper()) || userName == userKRBack.ToUpper()) doc.Delete(Hole.Id);
                    else
                    {
                        // The hole is kept: the history records the request and the message names
                        // the structural back user who must confirm.
                        AddStrory(Hole, curSchema, curEntityHole, workuser, userName);
                        string mes = TR.GT("Для полного удаления отверстия необходимо, чтобы конструктор ") + userKRBack + TR.GT(" подтвердил удаление");
                        MessageBox.Show(mes);
                    }

                }
                //Если удаляет конструктор
                if (workuser == HoleConstants.konstruktor)
                {
                    string userAR = "";
                    var fieldARUser = curSchema.GetField(HoleConstants.holeESARUser);
                    try
                    {
                        userAR = curEntityHole.Get<string>(fieldARUser);
                    }
                    catch { }
                    string userARAgree = "";
                    var fieldARUserAgree = curSchema.GetField(HoleConstants.holeESARUserAgree);
                    try
                    {
                        userARAgree = curEntityHole.Get<string>(fieldARUserAgree);
                    }
                    catch { }
                    // Mirrors the architect branch with the roles swapped: the structural
                    // withdrawal is saved first, then the architect's back user, back flag and
                    // user name decide the delete.
                    var fieldKRUserBack = curSchema.GetField(HoleConstants.holeESKRUserBack);
                    curEntityHole.Set<string>(fieldKRUserBack, userName);
                    var fieldKRAgreeBack = curSchema.GetField(HoleConstants.holeESKRUserAgreeBack);
                    curEntityHole.Set<int>(fieldKRAgreeBack, 0);
                    Hole.SetEntity(curEntityHole);
                    var fieldARAgreeBack = curSchema.GetField(HoleConstants.holeESARUserAgreeBack);
                    agreeAr = curEntityHole.Get<int>(fieldARAgreeBack);
                    var fieldARBack = curSchema.GetField(HoleConstants.holeESARUserBack);
                    string userARBack = curEntityHole.Get<string>(fieldARBack);
                    if (BaseUsers.ConnectUsers.Contains(userARBack.ToUpper()))
                    { doc.Delete(Hole.Id); }
                    else if ((agreeAr == 0 || userName == userAR.ToUpper()) || userName == userARBack.ToUpper()) doc.Delete(Hole.Id);
                    else
                    {
                        AddStrory(Hole, curSchema, curEntityHole, workuser, userName);
                        string mes = TR.GT("Для полного удаления отверстия необходимо, чтобы архитектор ") + userARBack + TR.GT(" подтвердил удаление");
                        MessageBox.Show(mes);
                    }

                }
            }
        }
        /// <summary>
        /// Appends one history line to the note field of ent and saves the entity on the element.
        /// An empty or null note gives only the new line; otherwise the line follows "\r\n". The
        /// entity passed in already holds the withdrawal fields, so they are stored again with the
        /// note.
        /// </summary>
        public void AddStrory(Element Hole, Autodesk.Revit.DB.ExtensibleStorage.Schema sch, Autodesk.Revit.DB.ExtensibleStorage.Entity ent, string workuser, string userName)
        {
            string data = DateTime.Now.ToString();
            var fieldNote = sch.GetField(HoleConstants.holeESStory);
            var note = ent.Get<string>(fieldNote);
            string newNote = "";
            if (String.IsNullOrEmpty(note))
                newNote = data + " " + userName + " (" + workuser + ") " + TR.GT(" согласовал удаление отверстия ");
            else newNote = note + "\r\n" + data + " " + userName + " (" + workuser + ") " + TR.GT(" согласовал удаление отверстие ");
            ent.Set<string>(fieldNote, newNote);
            Hole.SetEntity(ent);
        }
    }

}
