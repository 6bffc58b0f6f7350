/*
 * Places one category tag with a leader on an element at a point the user clicks in the active
 * view. Execute checks the plugin's validity code and records a usage statistic. It then takes the
 * current selection, or asks for one pick when the selection is empty, and asks for the point.
 * Inside one transaction a leaderless tag is created only to measure its width and is then
 * deleted. The final leader tag gets a free end, its elbow at the point, and its head shifted
 * right by half that width.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.IO;
using Autodesk.Revit.UI.Selection;

namespace LannoVo
{
    [Transaction(TransactionMode.Manual)]
    public class MarkElement : IExternalCommand
    {
        private UIDocument uidoc;
        private Document doc;
        private List<Element> AllElements;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            #region  общие переменные

            // Приложение, которое работает с пользовательским интерфейсом
            UIApplication uiApp = commandData.Application;
            // запоминаем текущий документ

            uidoc = uiApp.ActiveUIDocument;
            // Приложение, которое работает с данными
            Autodesk.Revit.ApplicationServices.Application app = uiApp.Application;
            // запоминаем Документ
            doc = uidoc.Document;
            string PluginName = "LannoVo";
            int gg = Torrefen.LicWorker.IsLicValid(PluginName);
            // Any code other than 1, -1, 2 or 3 shows the activation dialog modally and cancels
            // the command before anything is read or changed.
            if (Math.Abs(gg) != 1 && gg != 2 && gg != 3) { Torrefen.FActivateN fg = new Torrefen.FActivateN(PluginName); fg.ShowDialog(); fg.Dispose(); return Result.Cancelled; }
            ElriBex.StatPlugin MyStat = new ElriBex.StatPlugin();
            MyStat.dat = DateTime.Now.Date;
            MyStat.cnt = 1;
            MyStat.pluginname = "1.Общие: Маркировка элемента";
            ElriBex.DBStat.SaveStatPlugin(MyStat);
            #endregion
            Selection sel = uidoc.Selection;
            ICollection<ElementId> selectedIds = sel.GetElementIds();
            AllElements = new List<Element>();
            // With nothing preselected, one element is picked interactively; cancelling the pick
            // throws and ends the command.
            if (selectedIds.Count == 0)
            { Reference r = uidoc.Selection.PickObject(ObjectType.Element, "Выберите элемент"); Element el = doc.GetElement(r); AllElements.Add(el); }
            else
            {
                foreach (ElementId id in selectedIds) { Element el = doc.GetElement(id); AllElements.Add(el); }
            }

           
            var xyz = uidoc.Selection.PickPoint();
            var xyz1 = new XYZ(xyz.X,xyz.Y, 0);
            // Only the first element is tagged, even when several were preselected.
            Element elem = AllElements[0];
            using (Transaction t = new Transaction(doc))

            {
                t.Start("Простановка марки");


                IndependentTag indep = IndependentTag.Create(doc, doc.ActiveView.Id, new Reference(elem), false, TagMode.TM_ADDBY_CATEGORY, TagOrientation.Horizontal, xyz);

                // ширина тегу 
                BoundingBoxXYZ tagBB = indep.get_BoundingBox(doc.ActiveView);
                double minX=tagBB.Min.X;
                double MaxX = tagBB.Max.X;



                doc.Delete(indep.Id);


                IndependentTag indep1 = IndependentTag.Create(doc, doc.ActiveView.Id, new Reference(elem), true, TagMode.TM_ADDBY_CATEGORY, TagOrientation.Horizontal, xyz);
                indep1.LeaderEndCondition = LeaderEndCondition.Free;
                indep1.SetLeaderElbow(new Reference(elem), xyz);
                // Shifting by half the measured width puts the head to the right of the picked
                // point; for a tag 0.4 ft wide the head X becomes xyz.X + 0.2, while Y and Z stay
                // as picked.
                indep1.TagHeadPosition = new XYZ(xyz.X+(MaxX-minX)/2, xyz.Y, xyz.Z);
                t.Commit();

            }


           
           
            return Result.Succeeded;




        }
    }
}
