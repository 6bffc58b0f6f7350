/*
 * Implements a Revit external command that marks the openings returned by HelperHoles.GetHoles as
 * agreed on behalf of the current user's discipline. Execute checks the licence, records a usage
 * statistic and gets the user's role and name through HelperHoles.CheckUser. It then agrees each
 * opening inside one manual transaction. AgreeHoles sets the role's agreement parameter, appends a
 * line to the history kept in the opening's extensible-storage entity and fills the role's name
 * and flag fields, then calls the geometry update and the log writer. When an opening belongs to a
 * chain (shaft), the user may agree the whole chain at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Torrefen;
using System.Security.Principal;
using ElriBex;


namespace TorteVan
{
    /// <summary>
    /// Manual mode is needed because Execute opens its own Transaction around all edits.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]

    public class TrueHole : IExternalCommand
    {
        // текущий UIDocument (интерфейс), из него можно получить Document
        UIDocument uidoc;
        // текущий Document
        Document doc;

        /// <summary>
        /// Согласование добавленных отверстий
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            // текущий UIDocument (интерфейс), из него можно получить Document
            uidoc = uiApp.ActiveUIDocument;
            // Текущее приложение Revit
            Autodesk.Revit.ApplicationServices.Application app = uiApp.Application;
            // текущий Document; Document (Документ) — проект или семейство, открытый в Revit.
            doc = uidoc.Document;
            #region Лицензия
            string folderName = "TorteVan";
            // Licence result: 1 and -1 pass the first test, and 2 and 3 pass the inner one. Any
            // other value, for example 0 or -2, shows the activation form and ends the command
            // with Failed before any model change.
            int lic = LicWorker.IsLicValid(folderName);
            if (Math.Abs(lic) != 1)
            {
                if (lic != 2 && lic != 3)
                {
                    FActivateN form1_0 = new FActivateN(folderName);
                    form1_0.ShowDialog();
                    form1_0.Dispose();
                    return Result.Failed;
                }
            }
            #endregion
            #region СТАТИСТИКА
            // A usage record dated today with a count of 1 is saved on every run that passes the
            // licence check, even when the user check or the hole list later stops the command.
            StatPlugin statpl = new StatPlugin();
            statpl.dat = DateTime.Now.Date;
            statpl.cnt = 1;
            statpl.pluginname = "6.Отверстия: Согласование отверстий";
            DBStat.SaveStatPlugin(statpl);
            #endregion
            // CheckUser supplies the role string that AgreeHoles compares with the HoleConstants
            // roles and the name written into the history. A false result ends the command as
            // Succeeded without opening a transaction.
            if (!HelperHoles.CheckUser(out string architektor, out string userName, true))
                return Result.Succeeded;
            // интерфейс, для фильтрации выбранных обьектов
            ISelectionFilter selFilter = new HoleSelectionFilter(doc);

            Selection sel = uidoc.Selection;
            ICollection<ElementId> selectElementIds = sel.GetElementIds();

            List<Element> selectedFamilyOfSapliwki = new List<Element>();

            // Taken once, so every opening agreed in this run carries the same timestamp in its
            // history.
            string curDate = DateTime.Now.ToString();

            //список отверстий
            List<FamilyInstance> Holes = HelperHoles.GetHoles(out int exeption, uidoc);
            // Ids of chain members already agreed through the shaft prompt, so the outer loop
            // skips them instead of agreeing them twice and asking again.
            List<ElementId> HolesHandled = new List<ElementId>();
            // exeption equal to 1 ends the command before the transaction starts, leaving the
            // model unchanged.
            if (exeption == 1) return Result.Succeeded;
            using (Transaction t = new Transaction(doc))
            {
                // All agreements share this single transaction, so they are committed together and
                // undone as one step.
                t.Start("TorteVan" + TR.GT(" Принятие отверстий"));

                //перебором согласовываем отверстия
                foreach (Element head in Holes)
                {
                    if (HolesHandled.Contains(head.Id))
                        continue;
                    AgreeHoles(head, architektor, curDate, userName);

                    HoleInfoClass hic = new HoleInfoClass(head);
                    if(hic.isElementInChain)
                    {
                        // Only a Yes answer agrees and records the chain members. On No they are
                        // left to the loop, which may ask again when it reaches another member of
                        // the same chain.
                        if(MessageBox.Show(TR.GT("Обрабатываемое отверстие входит в шахту, согласовать остальные?"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.YesNo)== DialogResult.Yes)
                        {
                            foreach(Element el in hic.ListElemsChain)
                            {
                                AgreeHoles(el, architektor, curDate, userName);
                                HolesHandled.Add(el.Id);
                            }
                        }
                    }
                }
                t.Commit();
            }
            return Result.Succeeded;
        }

        /// <summary>
        /// Needs an open transaction and the doc field set by Execute, because it changes
        /// parameters and storage and passes doc to the log writer. It silently skips elements that
        /// are not family instances, types without the filter parameter, and types whose value is
        /// null or lacks HoleConstants.filterHole.
        /// </summary>
        public void AgreeHoles(Element Hole, string workuser, string curDate, string userName)
        {
            if (Hole is FamilyInstance)
            {
                FamilyInstance fi = Hole as FamilyInstance;
                FamilySymbol s = fi.Symbol;
                if (s.GetParameters(HoleConstants.nameFilterPar).Count != 0)
                {
                    string nameHole = s.GetParameters(HoleConstants.nameFilterPar).FirstOrDefault().AsString();
                    if (nameHole != null && nameHole.Contains(HoleConstants.filterHole))
                    {
                        // The role decides which agreement parameter becomes 1. A role matching
                        // none of the three constants sets no parameter, yet the history line
                        // below is still appended and saved.
                        if (workuser == HoleConstants.architektor) fi.LookupParameter(HoleConstants.holeAgreeAR).Set(1);
                        if (workuser == HoleConstants.konstruktor) fi.LookupParameter(HoleConstants.holeAgreeKR).Set(1);
                        if (workuser == HoleConstants.ingener) fi.LookupParameter(HoleConstants.holeAgreeMEP).Set(1);
                        /*Обновление Истории*/
                        Schema schem = HelperHoles.GetInfoSchemaHole(fi);
                        Entity ent = Hole.GetEntity(schem);

                        Field fieldHistory = schem.GetField(HoleConstants.holeESStory);
                        // History grows by one line per agreement. Empty history becomes just the
                        // new line; otherwise the result is the old text, a CRLF, then the new
                        // line, e.g. "A" becomes "A\r\n<date> <name> (<role>) ...".
                        string getHistory = ent.Get<string>(fieldHistory);
                        String curHistory = "";
                        if (string.IsNullOrEmpty(getHistory)) curHistory = curDate + " " + userName + " (" + workuser + ") " + TR.GT(" согласовал отверстие ");
                        else curHistory = getHistory + "\r\n" + curDate + " " + userName + " (" + workuser + ") " + TR.GT(" согласовал отверстие ");
                        ent.Set<string>(fieldHistory, curHistory);

                        if (workuser == HoleConstants.architektor)
                        {
                            /*заполнение ФИО согласовавшего аитектора*/
                            Field fieldUserAgreeAR = schem.GetField(HoleConstants.holeESARUser);
                            ent.Set<string>(fieldUserAgreeAR, userName);
                            Field fieldAgreeAR = schem.GetField(HoleConstants.holeESARUserAgree);
                            ent.Set<int>(fieldAgreeAR, 1);

                            // The same name and flag are also written to the matching Back fields,
                            // here and in the two role branches below, so both copies hold
                            // identical values after agreement.
                            Field fieldUserAgreeARBack = schem.GetField(HoleConstants.holeESARUserBack);
                            ent.Set<string>(fieldUserAgreeARBack, userName);
                            Field fieldAgreeARBack = schem.GetField(HoleConstants.holeESARUserAgreeBack);
                            ent.Set<int>(fieldAgreeARBack, 1);
                        }

                        if (workuser == HoleConstants.konstruktor)
                        {
                            /*заполнение ФИО согласовавшего конструктора*/
                            Field fieldUserAgreeKR = schem.GetField(HoleConstants.holeESKRUser);
                            ent.Set<string>(fieldUserAgreeKR, userName);
                            Field fieldAgreeKR = schem.GetField(HoleConstants.holeESKRUserAgree);
                            ent.Set<int>(fieldAgreeKR, 1);


                            Field fieldUserAgreeKRBack = schem.GetField(HoleConstants.holeESKRUserBack);
                            ent.Set<string>(fieldUserAgreeKRBack, userName);
                            Field fieldAgreeKRBack = schem.GetField(HoleConstants.holeESKRUserAgreeBack);
                            ent.Set<int>(fieldAgreeKRBack, 1);
                        }

                        if (workuser == HoleConstants.ingener)
                        {
                            /*заполнение ФИО согласовавшего инженера*/
                            Field fieldUserAgreeMEP = schem.GetField(HoleConstants.holeESIOSUser);
                            ent.Set<string>(fieldUserAgreeMEP, userName);
                            Field fieldAgreeMEP = schem.GetField(HoleConstants.holeESIOSUserAgree);
                            ent.Set<int>(fieldAgreeMEP, 1);


                            Field fieldUserAgreeMEPBack = schem.GetField(HoleConstants.holeESIOSUserBack);
                            ent.Set<string>(fieldUserAgreeMEPBack, userName);
                            Field fieldAgreeMEPBack = schem.GetField(HoleConstants.holeESIOSUserAgreeBack);
                            ent.Set<int>(fieldAgreeMEPBack, 1);
                        }

                        // GetEntity returned a copy, so without SetEntity none of the field
                        // changes above would be stored on the element.
                        Hole.SetEntity(ent);
                        // The geometry update and the log entry run only for openings that passed
                        // the filters above, once per call.
                        ChangeHole.ChangeGeomCharacters(Hole as FamilyInstance);

                        WriteAllLog.WriteAllLogs(Hole, doc, TR.GT(" согласовал отверстие "));
                    }
                }
            }
        }
    }

}
