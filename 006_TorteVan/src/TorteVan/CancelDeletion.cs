/*
 * Removes the "for deletion" status from the selected holes, optionally across a whole chain.
 * Execute runs the same license check, usage record and user check as the comment command, then
 * processes every selected hole inside one transaction opened in Execute itself.
 * CancelDeletionMain clears the status only when the stored name of the user who set it matches
 * the current user name or appears in BaseUsers.ConnectUsers. Each cleared hole is written to both
 * the full log and the main log.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using ElriBex;
using Torrefen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TorteVan
{
    [Transaction(TransactionMode.Manual)]
    public class CancelDeletion : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;
        private List<FamilyInstance> Holes = new List<FamilyInstance>();
        string workuser;
        public Result Execute(
        ExternalCommandData commandData,
        ref string message,
        ElementSet elements)
        {


            var ui_app = commandData.Application;
            uidoc = ui_app.ActiveUIDocument;
            var app = ui_app.Application;
            doc = uidoc.Document;

            

            string n22 = "TorteVan";
            var IsValid = LicWorker.IsLicValid(n22);
            // Accepts only the results 1, -1, 2 and 3; any other value shows the activation form
            // and returns Failed.
            if (System.Math.Abs(IsValid) != 1 && IsValid != 2 && IsValid != 3)
            {
                FActivateN FActivateN = new FActivateN(n22);
                FActivateN.ShowDialog();
                FActivateN.Dispose();
                return Autodesk.Revit.UI.Result.Failed;
            }

            StatPlugin StatPlugin = new StatPlugin
            {
                dat = DateTime.Now.Date,
                cnt = 1,
                pluginname = "6.Отверстия: Добавить комментарий в отверстии"
            };
            DBStat.SaveStatPlugin(StatPlugin);


            if (!HelperHoles.CheckUser(out workuser, out string userName, true))
            {
                return Result.Succeeded;
            }
            Holes = HelperHoles.GetHoles(out int flagError, uidoc);
            if (flagError == 1) return Result.Succeeded;
            // Records chain members already processed so that later loop passes skip them; only
            // members of a confirmed chain are added here.
            List<ElementId> IdsAlreadyInWork = new List<ElementId>();
            // Unlike AddComment, there is no form, so every change happens here in a single
            // transaction that is committed even if no hole qualified.
            using (Transaction transaction = new Transaction(doc))
            {
                transaction.Start(n22 + TR.GT(" Отмена удаления отверстия"));
                foreach (Element Hole in Holes)
                {
                    if (!IdsAlreadyInWork.Contains(Hole.Id))
                    {
                        HoleInfoClass holeInfoClass = new HoleInfoClass(Hole);
                        CancelDeletionMain(Hole, workuser);
                        if (holeInfoClass.isElementInChain)
                        {
                            // Answering No leaves the other chain members unmarked, so each of
                            // them that is also selected is handled and prompts on its own pass.
                            if (MessageBox.Show(TR.GT("Обрабатываемое отверстие входит в шахту, отменить удаление остальных?"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                foreach (FamilyInstance instance in holeInfoClass.ListElemsChain)
                                {
                                    CancelDeletionMain(instance, workuser);
                                    IdsAlreadyInWork.Add(instance.Id);
                                }
                            }
                        }
                    }
                }
                transaction.Commit();
            }
            return Result.Succeeded;
        }

        public void CancelDeletionMain(Element Hole, string workuser)
        {
            // Anything that is not a hole family instance is ignored, so the cast below is used
            // only for instances that passed this check.
            if (HelperHoles.CheckIsFamilyHole(Hole))
            {
                FamilyInstance FI = Hole as FamilyInstance;
                string userName = BaseUsers.GetUserName();
                string currentDateTime = DateTime.Now.ToString();
                HoleInfoClass holeInfo = new HoleInfoClass(Hole);
                if (holeInfo != null)
                {
                    // Holes without the deletion flag are left unchanged and produce no message.
                    if (holeInfo.holeForDelete)
                    {
                        string IOSUserBack = holeInfo.IOSUserBack;
                        // The stored name is upper-cased before the comparison, so userName
                        // matches only if it is already upper case; for example, a stored "ivanov"
                        // matches a userName of "IVANOV".
                        if (IOSUserBack.ToUpper()==userName || BaseUsers.ConnectUsers.Contains(IOSUserBack.ToUpper()))
                        {
                            // Setting the parameter to 0 clears the flag, and the entity read by
                            // HoleInfoClass is written back alongside it.
                            FI.LookupParameter(HoleConstants.holeForwardDelete).Set(0);
                            FI.SetEntity(holeInfo.ent);
                            bool connIng = false;
                            // connIng is true whenever the stored name is in ConnectUsers, even if
                            // it also equals userName, so the log then names that user as the one
                            // acted for.
                            if (BaseUsers.ConnectUsers.Contains(IOSUserBack.ToUpper())) connIng = true;
                            string stringOper = TR.GT(" снял статус отверстия 'На удаление' ");
                            if(connIng)stringOper = stringOper + " " + TR.GT("от лица") + " " + holeInfo.IOSUserBack;
                            WriteAllLog.WriteAllLogs(FI, doc, stringOper);
                            WriteAllLog.WriteMainLog(FI, doc, stringOper);
                        }
                        else
                        {
                            // The hole stays marked for deletion; the message names the user who
                            // set the status, and the loop goes on with the other holes.
                            string na = TR.GT("Отверстие на удаление поставил пользователь ") + IOSUserBack.ToUpper() + ". Снять этот статус может только этот инженер!";
                            System.Windows.Forms.MessageBox.Show(na);
                        }
                    }
                }
            }
        }
    }
}
