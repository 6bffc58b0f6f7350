using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;

namespace BriraRel
{
    /// <summary>
    /// Запись номера (или имени) помещения в параметр отделочных элементов: помещение ищется в точке рядом с элементом
    /// (стена - по обе стороны от середины, пол - над ним, потолок - под ним); элементы без помещения показываются списком
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class ScheduleRoomFinishing : IExternalCommand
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
            s.pluginname = "2.Архитектура: Отделка.Запись номера помещения";
            ElriBex.DBStat.SaveStatPlugin(s);

            int error = 0;
            Setting setting = new Setting();
            HelpScheduleFinishing.CheckCommonParameters(ref error, doc, ref setting);
            if (error == 1) return Result.Succeeded;
            List<string> errors;
            using (Transaction t = new Transaction(doc))
            {
                t.Start("BriraRel" + TR.GT(" Запись номера помещения"));
                errors = WriteRooms(doc, setting, HelperFinishingElement.GetAllFinishingElement(doc, setting, true, ""));
                t.Commit();
            }
            if (errors.Count != 0)
                new FrmScheduleFinishingErrors(errors).ShowDialog();
            else
                MessageBox.Show(TR.GT("Номера помещений записаны в отделочные элементы"));
            return Result.Succeeded;
        }

        /// <summary>
        /// Пишет значение параметра помещения в параметр отделки элемента; возвращает Id элементов, для которых помещение
        /// не найдено или параметра нет
        /// </summary>
        public static List<string> WriteRooms(Document doc, Setting setting, List<FinishingElement> finishing)
        {
            List<string> errors = new List<string>();
            foreach (FinishingElement fe in finishing)
            {
                Element el = fe.elFinis;
                string parName = el is Floor ? setting.parFloorParamForValue : el is Ceiling ? setting.parCeilingParamForValue : setting.parWallParamForValue;
                Parameter par = el.GetParameters(parName).FirstOrDefault();
                InfoPointByRoom info = GetPoints(el).Select(p => new InfoPointByRoom(doc.GetRoomAtPoint(p.point), p.point)).FirstOrDefault(x => x.room != null);
                if (par == null || par.IsReadOnly || info == null)
                {
                    errors.Add(el.Id.ToString());
                    continue;
                }
                Parameter roomPar = info.room.GetParameters(setting.parNumberOrNameRoom).FirstOrDefault();
                par.Set(roomPar == null ? info.room.Number : roomPar.AsString() ?? roomPar.AsValueString());
            }
            return errors;
        }

        /// <summary>
        /// Точки поиска помещения у отделочного элемента
        /// </summary>
        public static List<InfoPointAndElement> GetPoints(Element el)
        {
            List<InfoPointAndElement> points = new List<InfoPointAndElement>();
            // 50 мм от грани элемента
            double gap = 50 / 304.8;
            if (el is Wall wall && wall.Location is LocationCurve lc)
            {
                XYZ mid = lc.Curve.Evaluate(0.5, true);
                double z = ((wall.Document.GetElement(wall.LevelId) as Level)?.Elevation ?? mid.Z) + (wall.get_Parameter(BuiltInParameter.WALL_BASE_OFFSET)?.AsDouble() ?? 0) + 2 * gap;
                XYZ side = wall.Orientation * (wall.Width / 2 + gap);
                points.Add(new InfoPointAndElement(el, new XYZ(mid.X, mid.Y, z) - side));
                points.Add(new InfoPointAndElement(el, new XYZ(mid.X, mid.Y, z) + side));
            }
            else if (el.get_BoundingBox(null) is BoundingBoxXYZ bb)
            {
                XYZ c = (bb.Min + bb.Max) / 2;
                points.Add(new InfoPointAndElement(el, new XYZ(c.X, c.Y, el is Ceiling ? bb.Min.Z - gap : bb.Max.Z + gap)));
            }
            return points;
        }
    }
}
