using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BriraRel
{
    /// <summary>
    /// Удаление неразмещенных (и неокруженных) помещений и зон: элементов с нулевой площадью
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class DeleteRooms : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            Document doc = uiapp.ActiveUIDocument.Document;
            string pluginName = "BriraRel";
            int n = Torrefen.LicWorker.IsLicValid(pluginName);
            if (Math.Abs(n) != 1 && n != 2 && n != 3)
            {
                Torrefen.FActivateN fac = new Torrefen.FActivateN(pluginName);
                fac.ShowDialog();
                fac.Dispose();
                return Result.Failed;
            }
            ElriBex.StatPlugin s = new ElriBex.StatPlugin();
            s.dat = DateTime.Now.Date;
            s.cnt = 1;
            s.pluginname = "2.Архитектура: Удалить помещения";
            ElriBex.DBStat.SaveStatPlugin(s);

            int[] count = DeleteNotPlaced(doc);
            MessageBox.Show(TR.GT("Удалено помещений: ") + count[0] + TR.GT(", зон: ") + count[1]);
            return Result.Succeeded;
        }

        /// <summary>
        /// Удаляет помещения и зоны с нулевой площадью; возвращает их количество {помещения, зоны}
        /// </summary>
        public static int[] DeleteNotPlaced(Document doc)
        {
            List<ElementId> rooms = GetNotPlaced(doc, BuiltInCategory.OST_Rooms);
            List<ElementId> areas = GetNotPlaced(doc, BuiltInCategory.OST_Areas);
            if (rooms.Count + areas.Count != 0)
            {
                using (Transaction t = new Transaction(doc))
                {
                    t.Start("BriraRel" + TR.GT(" Удаление помещений"));
                    doc.Delete(rooms.Concat(areas).ToList());
                    t.Commit();
                }
            }
            return new[] { rooms.Count, areas.Count };
        }

        private static List<ElementId> GetNotPlaced(Document doc, BuiltInCategory bic)
        {
            return new FilteredElementCollector(doc).OfCategory(bic).WhereElementIsNotElementType().OfType<SpatialElement>()
                .Where(x => x.Area == 0).Select(x => x.Id).ToList();
        }
    }
}
