/*
 * Runs shaft-opening operations inside Revit's API context. A form stores a request in the
 * FormRequest and raises the external event, and Execute takes that request and sends it to one of
 * five handlers. The InputData overloads fill the fields those handlers read, so they have to be
 * called before the event is raised. The form's ListAllHoleInfos is the shared list of shaft
 * members. Handlers that change membership clear the chain schema on the affected holes, rewrite
 * the chain on the remaining valid holes, and refresh the form's table inside one transaction.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Windows;
using DataGridView = System.Windows.Forms.DataGridView;
using DataGridViewCellEventArgs = System.Windows.Forms.DataGridViewCellEventArgs;
using ComboBox = System.Windows.Forms.ComboBox;


namespace TorteVan
{
    public class RequestHandlerShaftOpenings : IExternalEventHandler
    {

        private Document doc;

        private UIApplication UIapp;

        private FormRequest m_request = new FormRequest();

        public FormRequest Request
        {
            get { return m_request; }
        }

        private HolesManager _cm;

        public string GetName()
        {
            return "Painter External Event";
        }

        private List<ElementId> ListIds;
        private bool isSeeInThreeD;
        private FrmShaftOpenings f1;

        private List<string> ListSelectedLevels;
        List<Element> ListElems;

        private bool PostCommandStarted;

        /// <summary>
        /// Stores the document and application in fields before dispatching, because the handlers
        /// open their transactions on doc. A request value that matches no case does nothing.
        /// </summary>
        public void Execute(UIApplication uiapp)
        {
            UIDocument uidoc = uiapp.ActiveUIDocument;

            doc = uidoc.Document;

            UIapp = uiapp;

            switch ((RequestHandlerShaft)Request.Take())
            {
                case RequestHandlerShaft.Select:
                    {
                        HandleRequest1(uidoc);
                        break;
                    }
                case RequestHandlerShaft.DeleteFromShaft:
                    {
                        HandleRequest2(uidoc);
                        break;
                    }
                case RequestHandlerShaft.AddToShaft:
                    {
                        HandleRequest3(uidoc);
                        break;
                    }
                case RequestHandlerShaft.DeleteShaft:
                    {
                        HandleRequest4(uidoc);
                        break;
                    }
                case RequestHandlerShaft.CopyToNewLevel:
                    {
                        HandleRequest5(uidoc);
                        break;
                    }

            }
        }

        /// <summary>
        /// Sets the ids and the 3D flag that only the Select request reads.
        /// </summary>
        public void InputData(List<ElementId> _ListIds, bool _isSeeInThreeD)
        {
            this.ListIds = _ListIds;
            this.isSeeInThreeD = _isSeeInThreeD;
        }

        public void InputData(FrmShaftOpenings _f1)
        {
            this.f1 = _f1;
        }

        /// <summary>
        /// Sets the level names and elements that the CopyToNewLevel request reads, along with the
        /// form.
        /// </summary>
        public void InputData(List<string> _ListSelectedLevels, List<Element> _ListElems, FrmShaftOpenings _f1)
        {
            this.ListSelectedLevels = _ListSelectedLevels;
            this.ListElems = _ListElems;
            this.f1 = _f1;
        }

        void HandleRequest1(UIDocument uidoc)
        {

            // Brings the main Revit window to the front before the selection changes.
            Util.SetForegroundWindow(ComponentManager.ApplicationWindow);
            using (Transaction t = new Transaction(doc))
            {
                t.Start("TorteVan" + TR.GT(" Отображение отверстий"));
                // Both branches set the selection. Only the 3D option also posts Zoom To Fit, and
                // Revit runs that command after this handler returns.
                if (!isSeeInThreeD)
                    uidoc.Selection.SetElementIds(ListIds);
                else
                {
                    uidoc.Selection.SetElementIds(ListIds);
                    RevitCommandId commandId = RevitCommandId.LookupPostableCommandId(PostableCommand.ZoomToFit);
                    uidoc.Application.PostCommand(commandId);
                }
                t.Commit();
            }

        }

        void HandleRequest2(UIDocument uidoc)
        {
            // Each selected grid row carries its HoleInfoClass in Tag, so the selected rows are
            // the holes to remove from the shaft.
            List<HoleInfoClass> listDataForDelete = f1.dgv1.SelectedRows.Cast<DataGridViewRow>()
            .Select(r => (HoleInfoClass)r.Tag)
            .ToList();

            List<ElementId> ListIdsForDelete = listDataForDelete.Select(x => x.elId).ToList();


            if (listDataForDelete.Count > 0)
            {
                using (Transaction t = new Transaction(doc))
                {
                    t.Start("TorteVan" + TR.GT(" Удаление отверстий из шахты"));

                    // Keeps the members whose ids are not being removed. For example, with members
                    // A, B and C and only B selected, A and C remain.
                    List<HoleInfoClass> ListAllHoleInfos = f1.ListAllHoleInfos.Where(x => !ListIdsForDelete.Contains(x.elId)).ToList();

                    foreach (HoleInfoClass itemHoleInfoClass in listDataForDelete)
                    {
                        if (itemHoleInfoClass.hole.IsValidObject)
                            WriteAllLog.ClearChainSchema(itemHoleInfoClass.hole);
                    }

                    // Drops members whose hole is no longer a valid object, then rewrites the
                    // chain on the holes that are left so they stay linked without the removed
                    // ones.
                    ListAllHoleInfos = ListAllHoleInfos.Where(x => x.hole.IsValidObject).ToList();
                    List<Element> ListElems = ListAllHoleInfos.Select(x => (Element)x.hole).ToList();
                    HelperCopyByLevels.WriteGuidsChainInElem(ListElems);

                    f1.ListAllHoleInfos = ListAllHoleInfos;
                    f1.UpdateTable();
                    t.Commit();

                }

            }

        }

        void HandleRequest3(UIDocument uidoc)
        {
            int errorCount;
            List<FamilyInstance> fiHoles = HelperHoles.GetHoles(out errorCount, uidoc);

            List<HoleInfoClass> ListFiHoleInfos = fiHoles.Select(x => new HoleInfoClass(x)).ToList();
            
            // The first shaft member is the reference; an empty shaft takes the first new hole
            // instead, and with neither there is nothing to add.
            HoleInfoClass fiFirst = f1.ListAllHoleInfos.FirstOrDefault() ?? ListFiHoleInfos.FirstOrDefault();
            if (fiFirst == null) return;

            typeHoleLocation typeLok = fiFirst.typeHoleLoc;
            typeHoleByForm typeForm = fiFirst.typeHoleForm;


            // Every new hole must match the reference's location type and form. A single mismatch
            // shows a message and adds nothing.
            var ValidateListHoles = ListFiHoleInfos.Where(x => x.typeHoleForm != typeForm || x.typeHoleLoc != typeLok).Count();

            if (ValidateListHoles != 0)
            {
                MessageBox.Show(TR.GT("В шахту можно добавлять только одинаковые типы отверстий!"));
                return;
            }

            // Rectangular holes need exactly the same width a and height h as the reference. Round
            // holes need the same diameter d.
            if (fiFirst.typeHoleForm == typeHoleByForm.rect)
            {
                double shirina = fiFirst.a;
                double vysota = fiFirst.h;

                var ValidateListHolesWidth = ListFiHoleInfos.Where(x => x.a != shirina || x.h != vysota).Count();

                if (ValidateListHolesWidth != 0)
                {
                    MessageBox.Show(TR.GT("Отверстия не соответствуют по размерам!"));
                    return;
                }
            }

            if (fiFirst.typeHoleForm == typeHoleByForm.round)
            {
                double diam = fiFirst.d;

                var ValidateListHolesWidth = ListFiHoleInfos.Where(x => x.d != diam).Count();

                if (ValidateListHolesWidth != 0)
                {
                    MessageBox.Show(TR.GT("Отверстия не соответствуют по размерам!"));
                    return;
                }
            }


            // These are the levels the shaft already occupies. A new hole on any of these levels
            // stops the whole addition and names that level.
            List<ElementId> ListHolesIds = f1.ListAllHoleInfos.Select(x => x.level.Id).ToList();

            foreach (HoleInfoClass itemHoleInfoClass in ListFiHoleInfos)
            {
                if (ListHolesIds.Contains(itemHoleInfoClass.level.Id))
                {
                    MessageBox.Show(TR.GT("В шахте уже есть отверстие на уровне ") + itemHoleInfoClass.level.Name);
                    return;
                }
            }


            // Holes located vertically must also share the same height above their level.
            if (fiFirst.typeHoleLoc == typeHoleLocation.vert)
            {
                double height = fiFirst.heightFromLevel;

                var ValidateListHolesHeigth = ListFiHoleInfos.Where(x => x.heightFromLevel != height).Count();

                if (ValidateListHolesHeigth != 0)
                {
                    MessageBox.Show(TR.GT("Отверстия не соответствуют по отметке!"));
                    return;
                }
            }

            using (Transaction t = new Transaction(doc))
            {
                t.Start("TorteVan" + TR.GT(" Добавление отверстий в шахту"));

                // The chain is cleared on all current members and then rewritten over the enlarged
                // list, so every valid member ends up with the same new chain.
                foreach (HoleInfoClass itemHoleInfoClass in f1.ListAllHoleInfos)
                {
                    if (itemHoleInfoClass.hole.IsValidObject)
                        WriteAllLog.ClearChainSchema(itemHoleInfoClass.hole);

                }

                // Fresh HoleInfoClass objects are built from fiHoles here, not reused from the
                // validation list.
                List<HoleInfoClass> ListFiHoleInfo = fiHoles.Select(x => new HoleInfoClass(x)).ToList();

                f1.ListAllHoleInfos.AddRange(ListFiHoleInfo.ToArray());

                List<Element> ListElems = f1.ListAllHoleInfos.Where(x=>x.hole.IsValidObject).Select(x=>(Element)x.hole).ToList();
                
                HelperCopyByLevels.WriteGuidsChainInElem(ListElems);

                // The list cannot be empty at this point. Either it already had members, or it was
                // empty and fiFirst came from the new holes that were just appended.
                f1.UpdateInfo(f1.ListAllHoleInfos.FirstOrDefault().hole);

                f1.UpdateTable();

                t.Commit();

            }

            f1.Show();

            // Hands the first member to the idling handler, which uses it for shaft
            // synchronization.
            IdlingShaftHoles.holeInfoClass = f1.ListAllHoleInfos.FirstOrDefault();

        }

        /// <summary>
        /// Clears the chain schema on each valid member in one transaction, then closes the form
        /// after the commit.
        /// </summary>
        void HandleRequest4(UIDocument uidoc)
        {
            using (Transaction t = new Transaction(doc))
            {
                t.Start("TorteVan" + TR.GT(" Удаление шахты"));

                foreach (HoleInfoClass itemHoleInfoClass in f1.ListAllHoleInfos)
                {
                    if (itemHoleInfoClass.hole.IsValidObject)
                        WriteAllLog.ClearChainSchema(itemHoleInfoClass.hole);
                }

                t.Commit();
            }

            f1.Close();

        }

        void HandleRequest5(UIDocument uidoc)
        {
            // Turns the selected level names into Level objects of doc.
            List<Level> ListLevels = CopyByLevel.GelListWorkLevels(ListSelectedLevels, doc);

            string fullNameUser;
            string userName;

            // CheckUser supplies the user names passed to the copy. When it returns false, nothing
            // is copied.
            bool flag = HelperHoles.CheckUser(out fullNameUser, out userName, true);
            if (!flag) return;

            // Copies the elements set through InputData to the chosen levels, then refreshes the
            // form from its first member.
            CopyByLevel.CopyHolesByLevelsMain(doc, ListLevels, fullNameUser, ListElems, true);

            f1.UpdateInfo(f1.ListAllHoleInfos.FirstOrDefault().hole);

            f1.UpdateTable();
            
        }
    }
}
