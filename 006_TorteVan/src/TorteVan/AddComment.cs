/*
 * Appends a comment typed by the user to the history kept in the extensible storage of the
 * selected hole instances. Execute runs the license check, records a usage entry, confirms the
 * working user, collects the holes and shows FrmAddComment. The model is changed only in Ok_Click,
 * which runs while that modal form is open and reads its text box through f1. All edits share one
 * transaction, and for a hole that belongs to a chain the user can extend the comment to the whole
 * chain.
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
using System.Security.Principal;
using System.Reflection;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace TorteVan
{
    [Transaction(TransactionMode.Manual)]
    public class AddComment : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;
        /// <summary>
        /// Filled in Execute and read later by Ok_Click, so Execute must run before the button is
        /// pressed.
        /// </summary>
        private List<FamilyInstance> Holes = new List<FamilyInstance>();
        /// <summary>
        /// Kept as a field so AddCommentHoles can read the comment text from tbx1; it is set only
        /// in Execute.
        /// </summary>
        public FrmAddComment f1;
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
            // Only the results 1, -1, 2 and 3 let the command go on; for example, 0 or 4 opens the
            // activation form, and the command ends as Failed.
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
                pluginname = "6.Отверстия: Добавить комментарий в отверстие"
            };
            DBStat.SaveStatPlugin(StatPlugin);


            // If the user check fails, the command ends as Succeeded without changing the model.
            if (!HelperHoles.CheckUser(out workuser, out string userName, true))
            {
                return Result.Succeeded;
            }
            Holes = HelperHoles.GetHoles(out int flagError, uidoc);
            if (flagError == 1) return Result.Succeeded;
            f1 = new FrmAddComment();
            // Nothing is edited here: if the form closes without Ok being pressed, the handler
            // never runs and the model stays unchanged.
            f1.btnOk.Click += Ok_Click;


            f1.ShowDialog();
            return Result.Succeeded;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // Holds the ids of chain members already commented, so a selected hole that was
            // handled through an earlier chain is skipped when the loop reaches it.
            List<ElementId> IdsAlreadyInWork = new List<ElementId>();
            // Revit allows model changes only inside an open transaction; committing once makes
            // all comments a single undo step.
            using (Transaction transaction = new Transaction(doc))
            {
                transaction.Start("TorteVan" + TR.GT(" Добавить комментарий в отверстия"));
                foreach (Element Hole in Holes)
                {
                    if (!IdsAlreadyInWork.Contains(Hole.Id))
                    {
                        HoleInfoClass holeInfoClass = new HoleInfoClass(Hole);
                        AddCommentHoles(Hole, workuser);
                        if (holeInfoClass.isElementInChain)
                        {
                            // If the user answers No, the chain members are not recorded, so any
                            // of them that are also selected get their own comment and their own
                            // prompt later.
                            if (MessageBox.Show(TR.GT("Обрабатываемое отверстие входит в шахту, добавить комментарий в другие отверстия?"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                foreach (FamilyInstance instance in holeInfoClass.ListElemsChain)
                                {
                                    AddCommentHoles(instance, workuser);
                                    IdsAlreadyInWork.Add(instance.Id);
                                }
                            }
                        }
                    }
                }
                transaction.Commit();
            }
        }

        public void AddCommentHoles(Element Hole, string workuser)
        {
            if (Hole is FamilyInstance)
            {
                FamilyInstance FI = Hole as FamilyInstance;
                FamilySymbol FamilySymbol = FI.Symbol;
                if ( FamilySymbol.GetParameters(HoleConstants.nameFilterPar).Count != 0)
                {
                    // Only symbols whose filter parameter contains HoleConstants.filterHole are
                    // treated as holes; a null value or any other family is skipped without a
                    // message.
                    string Par = FamilySymbol.GetParameters(HoleConstants.nameFilterPar).FirstOrDefault().AsString();
                    if (Par != null && Par.Contains(HoleConstants.filterHole))
                    {
                        string userName = BaseUsers.GetUserName();
                        string currentDateTime = DateTime.Now.ToString();
                        Schema schema = HelperHoles.GetInfoSchemaHole(FI);
                        Entity ent = Hole.GetEntity(schema);
                        Field field = schema.GetField(HoleConstants.holeESStory);
                        string valueOldStory = ent.Get<string>(field);
                        string valueNewStory = "";
                        string stringOper = TR.GT(" добавил комментарий ");
                        // The first entry is a single line: time, user name, (work user),
                        // operation, (text). Later entries follow a line break, and the comment
                        // text goes on a further line of its own.
                        if(string.IsNullOrEmpty(valueOldStory))valueNewStory = currentDateTime + " " + userName + " (" + workuser + ") " + stringOper + " (" + f1.tbx1.Text + " )";
                        else valueNewStory = valueOldStory + "\r\n" + currentDateTime + " " + userName + " (" + workuser + ") " + stringOper + "\r\n (" + f1.tbx1.Text + " )";
                        ent.Set<string>(field, valueNewStory);
                        // Writing the entity back stores the new history on the element; this
                        // relies on the transaction opened in Ok_Click.
                        Hole.SetEntity(ent);

                        WriteAllLog.WriteAllLogs(Hole, doc, stringOper);
                    }
                }
            }
        }
    }
}
