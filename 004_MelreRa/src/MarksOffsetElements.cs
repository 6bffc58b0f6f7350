/*
 * A Revit command tags one selected MEP or generic model element with a tag that has a free
 * leader. Execute checks the subscription and records a statistic. It then requires exactly one
 * selected element, asks for the leader elbow point and then the tag head point, and maps the
 * element's category to its tag category. It lists that category's tag types as "Family;Type"
 * strings in a modal dialog. The OK button handler runs while that dialog is open and reads the
 * fields Execute filled in. Inside its own transaction, it finds the chosen tag type and creates
 * the tag in the active view.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Interop;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
#endregion

namespace MelreRa
{
    [Transaction(TransactionMode.Manual)]
    public class MarksOffsetElements : IExternalCommand
    {
        UIDocument uidoc = null;
        Document doc = null;
        FrmMarksOffsetElements f1;

        /// <summary>
        /// This is the element to tag. Execute sets it, and Ok_Click builds the tag reference from
        /// it.
        /// </summary>
        Element selel;
        List<string> ListMarksNames;
        /// <summary>
        /// This holds the tag category that matches the selected element, or INVALID until a match
        /// is found. Ok_Click queries tag types with it again.
        /// </summary>
        BuiltInCategory markElement;
        /// <summary>
        /// This is the tag head position. pointLeader is the leader elbow, and both come from
        /// PickPoint in Execute.
        /// </summary>
        XYZ point = null;
        XYZ pointLeader = null;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;

            string progname = "MelreRa";
            // проверка подписки
            int rr = Torrefen.LicWorker.IsLicValid(progname);
            if (Math.Abs(rr) != 1 && rr != 2 && rr != 3)
            {
                Torrefen.FActivateN newForm = new Torrefen.FActivateN(progname);
                newForm.ShowDialog();
                newForm.Dispose();
                return Result.Failed;
            }

            var stat = new ElriBex.StatPlugin()
            {
                dat = DateTime.Now.Date,
                cnt = 1,
                pluginname = "4.Инженерка: Марки смещенных элементов"
            };
            ElriBex.DBStat.SaveStatPlugin(stat);


            Selection sel = uidoc.Selection;
            var selectedIds = sel.GetElementIds();

            // If no element or several elements are selected, the command shows a message and ends
            // with Succeeded, so the model does not change.
            if (selectedIds.Count != 1)
            {
                MessageBox.Show(TR.GT("Выберите один элемент и запустите плагин"));
                return Result.Succeeded;
            }

            List<Element> list = new List<Element>();
            // Exactly one id remains at this point, so the loop only assigns that element.
            foreach (ElementId id in selectedIds)
                selel = doc.GetElement(id);
            // PickPoint throws when the user cancels the pick. The catch-all treats any failure as
            // a missing point and stops before the dialog opens.
            try
            {
                pointLeader = uidoc.Selection.PickPoint(TR.GT("Укажите точку лапки марки."));
            }
            catch
            {
                MessageBox.Show(TR.GT("Не указана точка лапки марки"));
                return Result.Succeeded;
            }
            try
            {
                point = uidoc.Selection.PickPoint(TR.GT("Укажите точку вставки марки."));
            }
            catch
            {
                MessageBox.Show(TR.GT("Не указана точка вставки марки"));
                return Result.Succeeded;
            }

            ListMarksNames = new List<string>();

            // Index i of this list pairs with index i of CatsReal. Add a new category to both
            // lists at the same position, or the element gets the wrong tag category.
            List<BuiltInCategory> CatsTagsVaild = new List<BuiltInCategory>();
            CatsTagsVaild.Add(BuiltInCategory.OST_PipeCurves);
            CatsTagsVaild.Add(BuiltInCategory.OST_PipeFitting);
            CatsTagsVaild.Add(BuiltInCategory.OST_PipeAccessory);
            CatsTagsVaild.Add(BuiltInCategory.OST_MechanicalEquipment);
            CatsTagsVaild.Add(BuiltInCategory.OST_DuctCurves);
            CatsTagsVaild.Add(BuiltInCategory.OST_DuctFitting);
            CatsTagsVaild.Add(BuiltInCategory.OST_DuctAccessory);
            CatsTagsVaild.Add(BuiltInCategory.OST_DuctTerminal);
            CatsTagsVaild.Add(BuiltInCategory.OST_PlumbingFixtures);
            CatsTagsVaild.Add(BuiltInCategory.OST_Sprinklers);
            CatsTagsVaild.Add(BuiltInCategory.OST_CableTray);
            CatsTagsVaild.Add(BuiltInCategory.OST_Conduit);
            CatsTagsVaild.Add(BuiltInCategory.OST_ElectricalEquipment);
            CatsTagsVaild.Add(BuiltInCategory.OST_ElectricalFixtures);
            CatsTagsVaild.Add(BuiltInCategory.OST_LightingFixtures);
            CatsTagsVaild.Add(BuiltInCategory.OST_GenericModel);

            List<BuiltInCategory> CatsReal = new List<BuiltInCategory>();
            CatsReal.Add(BuiltInCategory.OST_PipeTags);
            CatsReal.Add(BuiltInCategory.OST_PipeFittingTags);
            CatsReal.Add(BuiltInCategory.OST_PipeAccessoryTags);
            CatsReal.Add(BuiltInCategory.OST_MechanicalEquipmentTags);
            CatsReal.Add(BuiltInCategory.OST_DuctTags);
            CatsReal.Add(BuiltInCategory.OST_DuctFittingTags);
            CatsReal.Add(BuiltInCategory.OST_DuctAccessoryTags);
            CatsReal.Add(BuiltInCategory.OST_DuctTerminalTags);
            CatsReal.Add(BuiltInCategory.OST_PlumbingFixtureTags);
            CatsReal.Add(BuiltInCategory.OST_SprinklerTags);
            CatsReal.Add(BuiltInCategory.OST_CableTrayTags);
            CatsReal.Add(BuiltInCategory.OST_ConduitTags);
            CatsReal.Add(BuiltInCategory.OST_ElectricalEquipmentTags);
            CatsReal.Add(BuiltInCategory.OST_ElectricalFixtureTags);
            CatsReal.Add(BuiltInCategory.OST_LightingFixtureTags);
            CatsReal.Add(BuiltInCategory.OST_GenericModelTags);

            markElement = BuiltInCategory.INVALID;
            int ix = 0;
            // For example, a selected pipe fitting matches at i = 1, so markElement becomes
            // OST_PipeFittingTags. The loop does not break, but each category appears once, so at
            // most one entry matches.
            for (int i = 0; i < CatsTagsVaild.Count; i++)
            {
                var btag = CatsTagsVaild[i];
                var breal = CatsReal[i];
                ElementId cat = Category.GetCategory(doc, btag).Id;
                if (selel.Category.Id == cat)
                {
                    markElement = breal;
                    ix = 1;
                }
            }

            if (ix == 0)
            {
                MessageBox.Show(TR.GT("Плагин не работает с категорией ") + selel.Category.Name);
                return Result.Succeeded;
            }

            // Only FamilySymbol tag types are listed. A type is keyed as family name, a semicolon,
            // then type name. Ok_Click builds the same string again to find the symbol the user
            // picked.
            var cl = new FilteredElementCollector(doc).OfCategory(markElement).WhereElementIsElementType().ToElements();
            foreach (Element el in cl)
                if (el is FamilySymbol)
                {
                    FamilySymbol fs = el as FamilySymbol;
                    string familyname = fs.Family.Name;
                    ListMarksNames.Add(familyname + ";" + fs.Name);
                }
            // The names are sorted for the dialog. An empty list means the project has no tag type
            // for this category, so no dialog opens.
            ListMarksNames.Sort();
            if (ListMarksNames.Count == 0)
            {
                MessageBox.Show(TR.GT("Для категории ") + selel.Category.Name + TR.GT(" не были найдены марки в проекте!"));
                return Result.Succeeded;
            }
            f1 = new FrmMarksOffsetElements(doc, ListMarksNames);
            // The handler is attached before the modal ShowDialog, so the tag is created while
            // Execute is still running, where a transaction can be started.
            f1.btnOk.Click += new EventHandler(Ok_Click);
            f1.ShowDialog();


            return Result.Succeeded;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            using (Transaction t = new Transaction(doc))
            {
                t.Start("MelreRa" + TR.GT(" Маркировка смещенных элементов"));
                // The tag types are queried again, and the first symbol whose "Family;Type" string
                // equals the combo box text is used.
                var cl = new FilteredElementCollector(doc).OfCategory(markElement).WhereElementIsElementType().ToElements();
                FamilySymbol markSymbol = null;
                foreach (Element el in cl)
                    if (el is FamilySymbol)
                    {
                        FamilySymbol fs = el as FamilySymbol;
                        string familyname = fs.Family.Name;
                        string familyAndType = familyname + ";" + fs.Name;
                        if (familyAndType == f1.cbxMarks.Text)
                        {
                            markSymbol = el as FamilySymbol;
                            break;
                        }
                    }
                // This returns without Commit, so disposing the started transaction rolls it back
                // and nothing is created.
                if (markSymbol == null)
                {
                    MessageBox.Show(TR.GT("Не была найдена марка в проекте!"));
                    return;
                }


                // The tag is created with a leader and horizontal orientation at the head point.
                // The free end condition lets the leader be shaped apart from the element. The
                // head is then set to the picked point again, and the elbow goes to the first
                // picked point.
                IndependentTag independentTag = IndependentTag.Create(
                   doc, markSymbol.Id, doc.ActiveView.Id, new Reference(selel), true, TagOrientation.Horizontal, point);
                independentTag.LeaderEndCondition = LeaderEndCondition.Free;
                independentTag.TagHeadPosition = point;
                independentTag.SetLeaderElbow(new Reference(selel), pointLeader);

                // Committing keeps the new tag. Every click on OK runs this handler again and
                // creates another tag.
                t.Commit();
            }
        }
    }
}
