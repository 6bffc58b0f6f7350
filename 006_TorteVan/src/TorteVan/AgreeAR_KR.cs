/*
 * Lets an architect or structural engineer accept selected holes for both roles at once. Execute
 * checks a license value, saves a usage statistic and checks the user's role, then takes the holes
 * from GetHoles and passes each to AgreeHolesAR_KR inside one transaction. When a hole belongs to
 * a chain (shaft), the user may accept the whole chain, and those ids are remembered so the loop
 * does not handle them again. AgreeHolesAR_KR marks the task parameter by role, sets both
 * agreement parameters, and fills the hole's extensible-storage entity with a history line, the
 * current user and agreement flags. It reads the doc field that Execute sets, so Execute must run
 * first.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Torrefen;
using static TorteVan.HelperHoles;

namespace TorteVan

{
    /// <summary>
    /// Manual mode is needed because Execute opens and commits its own Transaction, and every
    /// change made by AgreeHolesAR_KR happens inside it.
    /// </summary>
    [Transaction(TransactionMode.Manual)]

    public class AgreeAR_KR : IExternalCommand

    {
        /// <summary>
        /// Both fields are set at the start of Execute; AgreeHolesAR_KR passes doc to the log call,
        /// so they stay null until Execute has run.
        /// </summary>
        private UIDocument uidoc;
        private Autodesk.Revit.DB.Document doc;
        /// <summary>
        /// Согласование отверстий за роли АР и КР
        /// </summary>

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)

        {
            // доступ и список отверстий
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;
            //Лицензия
            
            string nameprog = "TorteVan";
            // Only the results 1, -1, 2 and 3 let the command continue; any other value, for
            // example 0 or 4, opens the activation dialog and returns Failed before the model is
            // touched.
            int lv = LicWorker.IsLicValid(nameprog);
            if (Math.Abs(lv) != 1 && lv != 2 && lv != 3)
            {
                Torrefen.FActivateN fActivateN = new Torrefen.FActivateN(nameprog);
                fActivateN.ShowDialog();
                fActivateN.Dispose();
                return Result.Failed;
            }

            //Статистика
            ElriBex.StatPlugin statPlugin = new ElriBex.StatPlugin();
            // One record with count 1 and today's date (time part dropped) is saved on every
            // launch that passes the license check, including runs later refused because of the
            // role.
            statPlugin.dat = DateTime.Now.Date;
            statPlugin.cnt = 1;
            statPlugin.pluginname = "6.Отверстия: Согласование АР за КР";
            ElriBex.DBStat.SaveStatPlugin(statPlugin);

            //проверка на пользователя
            if (!CheckUser(out string workuser, out string userName, true)) return Result.Succeeded;
            if (workuser == HoleConstants.architektor || workuser == HoleConstants.konstruktor)
            {
                // Error 1 ends the command before any transaction is opened, so nothing is
                // changed.
                var holes = GetHoles(out int error, uidoc);
                if (error == 1) return Result.Succeeded;
                // Ids of chain members already accepted through the chain prompt. Example:
                // selection [A, B] with A and B in one shaft; A is accepted, the user answers Yes,
                // A and B are accepted and their ids stored, so B is skipped when the loop reaches
                // it. With No, B is handled on its own and the question is asked again.
                List<ElementId> CheckHoles = new List<ElementId>();
                using (Transaction t = new Transaction(doc))
                {
                    // Every hole of this run is changed inside this one transaction; if an
                    // exception escapes before Commit, the using block disposes the uncommitted
                    // transaction and Revit rolls back all its changes.
                    t.Start( $"{nameprog}" + TR.GT(" Принятие отверстий"));
                    foreach (Element hole in holes)
                    {
                        if (!CheckHoles.Contains(hole.Id))
                        {
                            // The selected hole is accepted before the chain question, so it stays
                            // accepted even when the user answers No.
                            AgreeHolesAR_KR(hole, workuser);
                            // Built after the acceptance; its chain flag and member list decide
                            // whether the other holes of the shaft are offered.
                            HoleInfoClass holeInfo = new HoleInfoClass(hole);
                            if (holeInfo.isElementInChain)
                            {
                                if (MessageBox.Show(TR.GT("Обрабатываемое отверстие входит в шахту, согласовать остальные?"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    foreach (Element e in holeInfo.ListElemsChain)
                                    {
                                        AgreeHolesAR_KR(e, workuser);
                                        CheckHoles.Add(e.Id);
                                    }
                                }
                            }
                        }
                    }
                    t.Commit();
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
        /// Changes only family instances whose type has the filter parameter with text containing
        /// filterHole; anything else is left unchanged without a message. Execute passes only the
        /// architect or structural role as workuser.
        /// </summary>
        public void AgreeHolesAR_KR(Element Hole, string workuser)
        {
            if (Hole is FamilyInstance)
            {
                FamilyInstance hole = Hole as FamilyInstance;
                FamilySymbol holeType = hole.Symbol;
                if (holeType.GetParameters(HoleConstants.nameFilterPar).Count() != 0)
                {
                    // The count check above guarantees FirstOrDefault returns a parameter here;
                    // AsString may still return null, which is treated as no filter text.
                    string str = holeType.GetParameters(HoleConstants.nameFilterPar).FirstOrDefault().AsString();
                    if (str != null && str.Contains(HoleConstants.filterHole))
                    {
                        // The task parameter gets the mark of the role that accepted, while both
                        // agreement parameters below are set to 1 whatever the role.
                        if (workuser == HoleConstants.architektor) hole.LookupParameter(HoleConstants.holeTask).Set(HoleConstants.markaAr);
                        if (workuser == HoleConstants.konstruktor) hole.LookupParameter(HoleConstants.holeTask).Set(HoleConstants.markaKr);
                        hole.LookupParameter(HoleConstants.holeAgreeKR).Set(1);
                        hole.LookupParameter(HoleConstants.holeAgreeAR).Set(1);
                        //получаем имя пользователя
                        string userName = BaseUsers.GetUserName();
                        // Current-culture timestamp that starts the history line.
                        string data = DateTime.Now.ToString();
                        // Searches the schemas the element holds entities for and takes the first
                        // one named holeESname.
                        var guids = Hole.GetEntitySchemaGuids();
                        Autodesk.Revit.DB.ExtensibleStorage.Schema curSchema = null;
                        if (guids.Count > 0)
                        {
                            for (int i = 0; i < guids.Count; i++)
                            {
                                if (Autodesk.Revit.DB.ExtensibleStorage.Schema.Lookup(guids[i]).SchemaName == HoleConstants.holeESname)
                                {
                                    curSchema = Autodesk.Revit.DB.ExtensibleStorage.Schema.Lookup(guids[i]);
                                    break;
                                }
                            }
                        }
                        // With no matching schema on the element, CreateEntity.CreateEntityHole
                        // supplies one, and GetEntity then reads the entity for it.
                        if (curSchema is null) curSchema = CreateEntity.CreateEntityHole(Hole);
                        Autodesk.Revit.DB.ExtensibleStorage.Entity curEntityHole = Hole.GetEntity(curSchema);
                        var fieldNote = curSchema.GetField(HoleConstants.holeESStory);
                        // The history grows by one line per acceptance. Example: note "L1" becomes
                        // "L1\r\n<time> <user> (<role>) ..."; a null or empty note gives just the
                        // new line with no leading break.
                        var note = curEntityHole.Get<string>(fieldNote);
                        var newNote = "";
                        if (workuser == HoleConstants.architektor)
                        {
                            if (String.IsNullOrEmpty(note)) newNote = data + " " + userName + " (" + workuser + ") " + TR.GT(" согласовал отверстие за конструктора ");
                            else newNote = note + "\r\n" + data + " " + userName + " (" + workuser + ") " + TR.GT(" согласовал отверстие за конструктора ");
                        }
                        if (workuser == HoleConstants.konstruktor)
                        {
                            if (String.IsNullOrEmpty(note)) newNote = data + " " + userName + " (" + workuser + ") " + TR.GT(" согласовал отверстие за архитектора ");
                            else newNote = note + "\r\n" + data + " " + userName + " (" + workuser + ") " + TR.GT(" согласовал отверстие за архитектора ");
                        }
                        curEntityHole.Set<string>(fieldNote, newNote);
                        // делаем отметки
                        if (workuser == HoleConstants.architektor)
                        {
                            var fieldKR = curSchema.GetField(HoleConstants.holeESKRUser);
                            curEntityHole.Set<string>(fieldKR, userName);
                            var fieldAR = curSchema.GetField(HoleConstants.holeESARUser);
                            curEntityHole.Set<string>(fieldAR, userName);
                            var fieldARBack = curSchema.GetField(HoleConstants.holeESARUserBack);
                            curEntityHole.Set<string>(fieldARBack, userName);
                            var fieldARAgreeBack = curSchema.GetField(HoleConstants.holeESARUserAgreeBack);
                            curEntityHole.Set<int>(fieldARAgreeBack, 1);
                            var fieldKRAgree = curSchema.GetField(HoleConstants.holeESKRUserAgree);
                            curEntityHole.Set<int>(fieldKRAgree, 1);
                            var fieldARAgree = curSchema.GetField(HoleConstants.holeESARUserAgree);
                            curEntityHole.Set<int>(fieldARAgree, 1);
                            var fieldKRBack = curSchema.GetField(HoleConstants.holeESKRUserBack);
                            curEntityHole.Set<string>(fieldKRBack, userName);
                            var fieldKRAgreeBack = curSchema.GetField(HoleConstants.holeESKRUserAgreeBack);
                            curEntityHole.Set<int>(fieldKRAgreeBack, 1);
                        }
                        if (workuser == HoleConstants.konstruktor)
                        {
                            var fieldKR = curSchema.GetField(HoleConstants.holeESKRUser);
                            curEntityHole.Set<string>(fieldKR, userName);
                            var fieldAR = curSchema.GetField(HoleConstants.holeESARUser);
                            curEntityHole.Set<string>(fieldAR, userName);
                            var fieldARBack = curSchema.GetField(HoleConstants.holeESARUserBack);
                            curEntityHole.Set<string>(fieldARBack, userName);
                            var fieldARAgreeBack = curSchema.GetField(HoleConstants.holeESARUserAgreeBack);
                            curEntityHole.Set<int>(fieldARAgreeBack, 1);
                            var fieldKRAgree = curSchema.GetField(HoleConstants.holeESKRUserAgree);
                            curEntityHole.Set<int>(fieldKRAgree, 1);
                            var fieldARAgree = curSchema.GetField(HoleConstants.holeESARUserAgree);
                            curEntityHole.Set<int>(fieldARAgree, 1);
                            var fieldKRBack = curSchema.GetField(HoleConstants.holeESKRUserBack);
                            curEntityHole.Set<string>(fieldKRBack, userName);
                            var fieldKRAgreeBack = curSchema.GetField(HoleConstants.holeESKRUserAgreeBack);
                            curEntityHole.Set<int>(fieldKRAgreeBack, 1);
                        }
                        //записываем данные в REVIT модель
                        Hole.SetEntity(curEntityHole);
                        //Запись в лог
                        WriteAllLog.WriteAllLogs(Hole, doc, TR.GT(" согласовал отверстие за архитектора/конструктора "));
                        //Перерисовка отверстия для отображения принятия за другую роль
                        ChangeHole.ChangeGeomCharacters(Hole as FamilyInstance);
                    }
                }
            }
        }
    }
}
