/*
 * Runs a Revit external command that shows the recorded history of one element chosen as a hole.
 * Execute first checks the license code, then saves a usage record, then takes the element from
 * the current selection or from an interactive pick, and finally opens FrmLogHole modally for a
 * HoleInfoClass built from that element. The uidoc and doc fields are set at the start of each
 * Execute and are used by the later steps.
 */
namespace TorteVan
{
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;
    using Autodesk.Revit.UI.Selection;
    using Torrefen;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [Transaction(TransactionMode.Manual)]
    public class LogHole : IExternalCommand
    {
        private UIDocument uidoc;
        private Document doc;
        public FrmLogHole f1;

        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            this.uidoc = commandData.Application.ActiveUIDocument;
            UIApplication application = commandData.Application;
            Autodesk.Revit.ApplicationServices.Application application2 = application.Application;
            this.doc = this.uidoc.Document;
            string licSection = "TorteVan";
            int num = LicWorker.IsLicValid(licSection);
            // Continues only when the code is 1, -1, 2 or 3. For example, 0 or 4 opens the
            // activation dialog and returns Failed before anything else runs.
            if ((Math.Abs(num) != 1) && ((num != 2) && (num != 3)))
            {
                FActivateN activateForm = new FActivateN(licSection);
                activateForm.ShowDialog();
                activateForm.Dispose();
                return Autodesk.Revit.UI.Result.Failed;
            }
            // Saves a record dated today, with a count of 1, under this command's name. Because it
            // runs before the element is resolved, it is written even if the user later cancels.
            ElriBex.StatPlugin plugin = new ElriBex.StatPlugin();
            plugin.dat = new DateTime?(DateTime.Now.Date);
            plugin.cnt = 1;
            plugin.pluginname = "6.Отверстия: История";
            ElriBex.DBStat.SaveStatPlugin(plugin);
            Autodesk.Revit.DB.Element element = null;
            Autodesk.Revit.UI.Selection.Selection selection = this.uidoc.Selection;
            ICollection<ElementId> collection = selection.GetElementIds();
            // With a preselection, only the first id the enumeration yields is used and the rest
            // are ignored.
            if (collection.Count != 0)
            {
                foreach (ElementId id in collection)
                {
                    element = this.doc.GetElement(id);
                    break;
                }
            }
            else
            {
                ISelectionFilter selectionFilter = new HoleSelectionFilter(this.doc);
                Autodesk.Revit.DB.Reference reference = null;
                // The catch treats any exception from PickObject, including a cancelled pick, as
                // no selection and returns Succeeded.
                try
                {
                    reference = this.uidoc.Selection.PickObject(ObjectType.Element, selectionFilter, TR.GT("Выберите отверстие"));
                }
                catch
                {
                    MessageBox.Show(TR.GT("Отверстие не выбрано!"));
                    return Autodesk.Revit.UI.Result.Succeeded;
                }
                element = this.doc.GetElement(reference);
            }
            if (element != null)
            {
                HoleInfoClass hole = new HoleInfoClass(element);
                // Elements without history get a message instead of the form.
                if (!hole.hasStory)
                {
                    MessageBox.Show(TR.GT("У выбранного отверстия отсутствует история"), TR.GT("Сообщение"));
                    return Autodesk.Revit.UI.Result.Succeeded;
                }
                this.f1 = new FrmLogHole(hole);
                this.f1.ShowDialog();
            }
            return Autodesk.Revit.UI.Result.Succeeded;
        }
    }
}
