using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using View = Autodesk.Revit.DB.View;

namespace BriraRel
{
    /// <summary>
    /// Развертки помещений: для каждого прямого участка границы выбранных помещений - разрез, смотрящий изнутри
    /// помещения на стену, на высоту помещения; имя "Развертка номер-участок"
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CreateSections : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;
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
            s.pluginname = "2.Архитектура: Развертки помещений";
            ElriBex.DBStat.SaveStatPlugin(s);

            FrmSelectRooms f1 = new FrmSelectRooms(doc, uidoc);
            if (f1.ShowDialog() != DialogResult.OK) return Result.Cancelled;
            List<string> numbers = f1.chbx1.CheckedItems.Cast<string>().ToList();
            List<RoomInfo> rooms = f1.ListRoomsInfo.Where(x => numbers.Contains(x.room.Number)).ToList();
            if (rooms.Count == 0)
            {
                MessageBox.Show(TR.GT("Не выбраны помещения!"));
                return Result.Cancelled;
            }
            int count;
            using (Transaction t = new Transaction(doc))
            {
                t.Start("BriraRel" + TR.GT(" Развертки помещений"));
                count = rooms.Sum(x => CreateRoomSections(doc, x).Count);
                t.Commit();
            }
            MessageBox.Show(TR.GT("Создано разверток: ") + count);
            return Result.Succeeded;
        }

        /// <summary>
        /// Разрезы по участкам внешнего контура помещения (обход контура против часовой стрелки: помещение слева)
        /// </summary>
        public static List<ViewSection> CreateRoomSections(Document doc, RoomInfo roomInfo)
        {
            List<ViewSection> result = new List<ViewSection>();
            ViewFamilyType vft = new FilteredElementCollector(doc).OfClass(typeof(ViewFamilyType)).Cast<ViewFamilyType>().FirstOrDefault(x => x.ViewFamily == ViewFamily.Section);
            IList<IList<BoundarySegment>> loops = roomInfo.room.GetBoundarySegments(new SpatialElementBoundaryOptions());
            if (vft == null || loops.Count == 0) return result;
            Transform link = roomInfo.link == null ? Transform.Identity : roomInfo.link.GetTotalTransform();
            BoundingBoxXYZ bb = roomInfo.room.get_BoundingBox(null);
            double height = bb != null && bb.Max.Z > bb.Min.Z ? bb.Max.Z - bb.Min.Z : 3000 / 304.8;
            double z = roomInfo.room.Level?.Elevation ?? 0;
            List<string> names = new FilteredElementCollector(doc).OfClass(typeof(View)).Select(x => x.Name).ToList();
            int i = 0;
            foreach (BoundarySegment segment in loops[0])
            {
                if (!(segment.GetCurve().CreateTransformed(link) is Line line)) continue;
                i++;
                XYZ p0 = line.GetEndPoint(0), p1 = line.GetEndPoint(1);
                XYZ dir = (p1 - p0).Normalize();
                Transform tr = Transform.Identity;
                tr.Origin = new XYZ((p0.X + p1.X) / 2, (p0.Y + p1.Y) / 2, z);
                tr.BasisX = -dir;
                tr.BasisY = XYZ.BasisZ;
                tr.BasisZ = tr.BasisX.CrossProduct(tr.BasisY);
                BoundingBoxXYZ box = new BoundingBoxXYZ(new XYZ(-line.Length / 2, 0, -0.5), new XYZ(line.Length / 2, height, 1)) { Transform = tr };
                ViewSection section = ViewSection.CreateSection(doc, vft.Id, box);
                string name = TR.GT("Развертка ") + roomInfo.room.Number + "-" + i;
                if (!names.Contains(name)) section.Name = name;
                result.Add(section);
            }
            return result;
        }
    }
}
