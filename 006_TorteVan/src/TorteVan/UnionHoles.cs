/*
 * Merges selected holes into new combined holes, treating vertical and horizontal holes as
 * separate groups. Execute runs the license, usage and user checks, then takes the current
 * selection or, if nothing is selected, lets the user pick holes through HoleSelectionFilter. It
 * wraps each hole in a HoleInfoClass and then a HoleInfoForUnion, and calls UnionHolesMethod
 * inside one transaction. UnionHolesMethod produces at most one new hole per location group
 * through UnionHoleHelper, appends a history line to each new hole, passes it to
 * ChangeHole.ChangeGeomCharacters, logs it and finally selects the new holes.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using ElriBex;
using Torrefen;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Windows.Forms;

namespace TorteVan
{
    [Transaction(TransactionMode.Manual)]
    public class UnionHoles : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;
        string workuser;
        /// <summary>
        /// Set by CheckUser in Execute and read by UnionHolesMethod for the history text, so
        /// Execute has to run first.
        /// </summary>
        string userName;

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
            // Only 1, -1, 2 and 3 pass; any other result opens the activation form and returns
            // Failed.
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
                pluginname = "6.Отверстия: Объединение отверстий"
            };
            DBStat.SaveStatPlugin(StatPlugin);


            if (!HelperHoles.CheckUser(out workuser, out userName, true))
            {
                return Result.Succeeded;
            }
            ISelectionFilter selectionFilter = new HoleSelectionFilter(doc);
            Selection sel = uidoc.Selection;
            var selIds = sel.GetElementIds();
            List<Element> Holes = new List<Element>();
            // An existing selection is taken as it is, without the hole filter; the filter only
            // restricts interactive picking.
            if (selIds.Count == 0)
            {
                IList<Reference> selectedElementsReference = null;
                try
                {
                    // PickObjects throws when the user cancels picking, so the catch treats any
                    // exception as "nothing chosen" and ends the command without changes.
                    selectedElementsReference = uidoc.Selection.
                    PickObjects(ObjectType.Element, selectionFilter, TR.GT("Выберите отверстия"));
                }
                catch
                {
                    MessageBox.Show(TR.GT(TR.GT("Не выбраны отверстия")));
                    return Result.Succeeded;
                }
                foreach (Reference oneRef in selectedElementsReference)
                {
                    Element el = doc.GetElement(oneRef);
                    if (el != null) Holes.Add(el);
                }
            }
            else
            {
                foreach (ElementId elId in selIds)
                {
                    Element el = doc.GetElement(elId);
                    if (el != null) Holes.Add(el);
                }
            }

            // The transaction is committed even when UnionHolesMethod returns early, in which case
            // it holds no changes.
            using (Transaction transaction = new Transaction(doc))
            {
                transaction.Start(n22 + TR.GT(" Объединение отверстий"));
                // A single settings object is shared by every HoleInfoForUnion built below.
                SettingForUnionHole SettingForUnionHole = new SettingForUnionHole(0, 0, true);
                List<HoleInfoClass> listHolesClass = Holes.Select(x => new HoleInfoClass(x)).ToList().Where(x => x != null).ToList();

                List<HoleInfoForUnion> ListHolesForUnion = listHolesClass.Select(x => new HoleInfoForUnion(x, SettingForUnionHole)).ToList();
                // With an empty list, the delete question and family lookup in UnionHolesMethod
                // are skipped entirely.
                if (ListHolesForUnion.Count != 0) UnionHolesMethod(ListHolesForUnion, workuser);

                transaction.Commit();
            }
            return Result.Succeeded;
        }

        public void UnionHolesMethod(List<HoleInfoForUnion> ListHolesForUnion, string workuser)
        {
            bool newHoleNeededDelete = false;
            // The answer is passed to both union calls, so the old holes are either deleted in
            // both groups or kept in both.
            if (MessageBox.Show(TR.GT("Удалить старые отверстия?"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.YesNo) == DialogResult.Yes) newHoleNeededDelete = true;
            HelperHoles.GelHoleFamiliesForWork(
                doc,
                out FamilySymbol HoleFamilyWall,
                out FamilySymbol HoleFamilySize,
                out FamilySymbol HoleFamilyOpening,
                out FamilySymbol HoleFamilyDesign,
                out int flagError,
                true);
            List<LevelInfoForSearchPoint> CashPoints = LevelInfoForSearchPoint.GetAllInfosLevels(doc);
            // If the required families are not found, no hole is merged; the level cache built
            // above is simply discarded.
            if (flagError == 1)
            {
                return;
            }
            string currentDateTime = DateTime.Now.ToString();
            List<FamilyInstance> UnionHoles = new List<FamilyInstance>();


            // A group is merged only if it has two or more holes; for example, 3 vertical and 1
            // horizontal hole give one new vertical hole and leave the horizontal one untouched.
            // Holes of any other location type are never merged.
            List<HoleInfoForUnion> ListVertHoles = ListHolesForUnion.Where(x => x.holeInfoClass.typeHoleLoc == typeHoleLocation.vert).ToList();
            if (ListVertHoles.Count > 1)
            {
                // Vertical holes are rebuilt with the wall family, while horizontal holes below
                // use the design family.
                HoleInfoForUnion newHoleVert = UnionHoleHelper.UnionListVertHoles(ListVertHoles, CashPoints, HoleFamilyWall, newHoleNeededDelete, true, true);
                if (newHoleVert != null)
                {
                    var hole = newHoleVert.holeInfoClass.hole;
                    if (hole != null) UnionHoles.Add(hole);
                }
            }

            List<HoleInfoForUnion> ListGorHoles = ListHolesForUnion.Where(x => x.holeInfoClass.typeHoleLoc == typeHoleLocation.gor).ToList();
            if (ListGorHoles.Count > 1)
            {
                HoleInfoForUnion newHoleGor = UnionHoleHelper.UnionListGorHoles(ListGorHoles, CashPoints, HoleFamilyDesign, newHoleNeededDelete);
                if (newHoleGor != null)
                {
                    var hole = newHoleGor.holeInfoClass.hole;
                    if (hole != null)
                    {
                        if (hole != null) UnionHoles.Add(hole);
                    }
                }

            }
            // Only the holes created by the union get a history line; unlike a user comment, it
            // has no free text.
            foreach (FamilyInstance instance in UnionHoles)
            {

                Schema schema = HelperHoles.GetInfoSchemaHole(instance);
                Entity ent = instance.GetEntity(schema);
                Field field = schema.GetField(HoleConstants.holeESStory);
                string valueOldStory = ent.Get<string>(field);
                string valueNewStory = "";
                string stringOper = TR.GT(" объединение ранее созданных отверстий ");
                if (string.IsNullOrEmpty(valueOldStory)) valueNewStory = currentDateTime + " " + userName + " (" + workuser + ") " + stringOper;
                else valueNewStory = valueOldStory + "\r\n" + currentDateTime + " " + userName + " (" + workuser + ") " + stringOper;
                ent.Set<string>(field, valueNewStory);
                instance.SetEntity(ent);
                ChangeHole.ChangeGeomCharacters(instance);

                WriteAllLog.WriteAllLogs(instance, doc, stringOper);
            }
            if (UnionHoles.Count > 0)
            {
                // Selecting the new holes lets the user see the result right away; the previous
                // selection is replaced.
                uidoc.Selection.SetElementIds(UnionHoles.Select(x => x.Id).ToList());
            }
        }
    } // class
} // namespace
