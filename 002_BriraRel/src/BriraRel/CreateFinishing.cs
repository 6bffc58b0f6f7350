using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;

namespace BriraRel
{
    /// <summary>
    /// Отделка помещений: у выбранных помещений создаются отделочные стены (вдоль границ по стенам с типом из мэппинга,
    /// одна или две по высоте, запотолочные), пол и потолок по контуру помещения. Типы отделки различаются значением
    /// параметра типа из настроек отделки. Прямые участки границы; дуги пропускаются
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CreateFinishing : IExternalCommand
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
            s.pluginname = "2.Архитектура: Отделка.Отделка помещений";
            ElriBex.DBStat.SaveStatPlugin(s);

            int error = 0;
            Setting setting = new Setting();
            HelpScheduleFinishing.CheckCommonParameters(ref error, doc, ref setting);
            if (error == 1) return Result.Succeeded;

            FrmSelectRooms fRooms = new FrmSelectRooms(doc, uidoc);
            if (fRooms.ShowDialog() != DialogResult.OK) return Result.Cancelled;
            List<string> numbers = fRooms.chbx1.CheckedItems.Cast<string>().ToList();
            List<RoomInfo> rooms = fRooms.ListRoomsInfo.Where(x => numbers.Contains(x.room.Number)).ToList();
            if (rooms.Count == 0)
            {
                MessageBox.Show(TR.GT("Не выбраны помещения!"));
                return Result.Cancelled;
            }

            FrmCreateFinishing f1 = CreateForm(doc, setting);
            if (f1.ShowDialog() != DialogResult.OK) return Result.Cancelled;
            int count;
            using (Transaction t = new Transaction(doc))
            {
                t.Start("BriraRel" + TR.GT(" Отделка помещений"));
                count = MainWork(doc, f1, rooms, setting).Count;
                t.Commit();
            }
            MessageBox.Show(TR.GT("Создано отделочных элементов: ") + count);
            return Result.Succeeded;
        }

        private static string TypeValue(Element type, Setting setting) => type.GetParameters(setting.parType).FirstOrDefault()?.AsString();

        /// <summary>
        /// Окно отделки: несущие ("черные") типы стен модели и типы отделки стен, полов, потолков и запотолочного пространства
        /// </summary>
        public static FrmCreateFinishing CreateForm(Document doc, Setting setting)
        {
            List<WallType> wallTypes = new FilteredElementCollector(doc).OfClass(typeof(WallType)).Cast<WallType>().Where(x => x.Kind == WallKind.Basic).ToList();
            List<string> black = wallTypes.Where(x => TypeValue(x, setting) != setting.parWallTypeValue && TypeValue(x, setting) != setting.parUnCeilingTypeValue).Select(x => x.Name).OrderBy(x => x).ToList();
            List<string> white = wallTypes.Where(x => TypeValue(x, setting) == setting.parWallTypeValue).Select(x => x.Name).OrderBy(x => x).ToList();
            List<string> unceilingWalls = wallTypes.Where(x => TypeValue(x, setting) == setting.parUnCeilingTypeValue).Select(x => x.Name).OrderBy(x => x).ToList();
            List<MappingFloorCeilingType> slabs = new FilteredElementCollector(doc).OfClass(typeof(FloorType)).Select(x => new MappingFloorCeilingType(x.Name, FloorCeilig.Floor, x))
                .Concat(new FilteredElementCollector(doc).OfClass(typeof(CeilingType)).Select(x => new MappingFloorCeilingType(x.Name, FloorCeilig.Ceiling, x))).ToList();
            return new FrmCreateFinishing(black, white, doc,
                slabs.Where(x => x.family == FloorCeilig.Floor && TypeValue(x.elType, setting) == setting.parFloorTypeValue).ToList(),
                slabs.Where(x => TypeValue(x.elType, setting) == setting.parCeilingTypeValue).ToList(),
                unceilingWalls,
                slabs.Where(x => TypeValue(x.elType, setting) == setting.parUnCeilingTypeValue).ToList());
        }

        private static double Mm(TextBox tbx) => double.TryParse(tbx.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v / 304.8 : 0;

        private static Dictionary<string, string> Mapping(DataGridView dgv, int column)
        {
            return dgv.Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow && !string.IsNullOrEmpty(HelpWorkDGV.GetValueFromDGV(x.Cells[column].Value)))
                .ToDictionary(x => HelpWorkDGV.GetValueFromDGV(x.Cells[0].Value), x => HelpWorkDGV.GetValueFromDGV(x.Cells[column].Value));
        }

        /// <summary>
        /// Отделочные элементы выбранных помещений по настройкам окна (в открытой транзакции)
        /// </summary>
        public static List<Element> MainWork(Document doc, FrmCreateFinishing f1, List<RoomInfo> rooms, Setting setting)
        {
            List<Element> created = new List<Element>();
            List<WallType> wallTypes = new FilteredElementCollector(doc).OfClass(typeof(WallType)).Cast<WallType>().ToList();
            foreach (RoomInfo ri in rooms)
            {
                Room room = ri.room;
                if (f1.chbxNoBoundRooms.Checked && room.Area == 0) continue;
                IList<IList<BoundarySegment>> loops = room.GetBoundarySegments(new SpatialElementBoundaryOptions());
                if (loops.Count == 0) continue;
                Transform tr = ri.link == null ? Transform.Identity : ri.link.GetTotalTransform();
                double roomZ = (room.Level?.Elevation ?? 0) + tr.Origin.Z;
                Level level = new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>().OrderBy(x => Math.Abs(x.Elevation - roomZ)).FirstOrDefault();
                if (level == null) continue;
                double shift = roomZ - level.Elevation;
                BoundingBoxXYZ bb = room.get_BoundingBox(null);
                double roomHeight = bb != null && bb.Max.Z > bb.Min.Z ? bb.Max.Z - bb.Min.Z : Mm(f1.tbxHeightCeiling);
                double floorOffset = f1.chxFloorByRoom.Checked ? room.get_Parameter(BuiltInParameter.ROOM_LOWER_OFFSET)?.AsDouble() ?? 0 : Mm(f1.tbxHeightFloor);
                double ceilingOffset = f1.chxCeilingByRoom.Checked ? roomHeight : Mm(f1.tbxHeightCeiling);
                List<Element> roomElements = new List<Element>();

                if (f1.chbxCreateWalls.Checked || f1.cbhxCreateUnceiling.Checked)
                {
                    Dictionary<string, string> one = Mapping(f1.dgv1, 1), lower = Mapping(f1.dgv2, 1), upper = Mapping(f1.dgv2, 2), unceiling = Mapping(f1.dgvUnceiling, 1);
                    foreach (BoundarySegment segment in loops.SelectMany(x => x))
                    {
                        Wall host = ri.roomDoc.GetElement(segment.ElementId) as Wall;
                        if (host == null || !(segment.GetCurve().CreateTransformed(tr) is Line line)) continue;
                        string black = host.WallType.Name;
                        List<Tuple<string, double, double>> walls = new List<Tuple<string, double, double>>();
                        if (f1.chbxCreateWalls.Checked && f1.rbtOneWall.Checked && one.ContainsKey(black))
                        {
                            double baseOffset = f1.chxByRoomHeight.Checked ? 0 : f1.chbxFromFloor.Checked ? floorOffset : Mm(f1.tbxHeightfromLevel);
                            double height = f1.chxByRoomHeight.Checked ? roomHeight : f1.chbsToCeiling.Checked ? ceilingOffset - baseOffset : Mm(f1.tbxHeightWall);
                            walls.Add(Tuple.Create(one[black], baseOffset, height));
                        }
                        if (f1.chbxCreateWalls.Checked && f1.rbtTwoWalls.Checked)
                        {
                            double baseOffset = Mm(f1.tbxHeightfromLevel);
                            if (lower.ContainsKey(black)) walls.Add(Tuple.Create(lower[black], baseOffset, Mm(f1.tbxHeightWall1)));
                            if (upper.ContainsKey(black)) walls.Add(Tuple.Create(upper[black], baseOffset + Mm(f1.tbxHeightWall1), Mm(f1.tbxHeightWall2)));
                        }
                        if (f1.cbhxCreateUnceiling.Checked && unceiling.ContainsKey(black))
                            walls.Add(Tuple.Create(unceiling[black], Mm(f1.tbxHeightfromLevelUnceiling), Mm(f1.tbxHeightUnceiling)));
                        foreach (var w in walls)
                        {
                            WallType type = wallTypes.FirstOrDefault(x => x.Name == w.Item1);
                            if (type == null || w.Item3 <= 0) continue;
                            // помещение слева от участка границы: отделка - внутрь помещения на половину своей толщины
                            XYZ inside = XYZ.BasisZ.CrossProduct(line.Direction).Normalize() * (type.Width / 2);
                            Wall wall = Wall.Create(doc, line.CreateTransformed(Transform.CreateTranslation(inside)), type.Id, level.Id, w.Item3, w.Item2 + shift, false, false);
                            if (f1.chbxUnionWalls.Checked && ri.link == null)
                            {
                                try { JoinGeometryUtils.JoinGeometry(doc, wall, host); }
                                catch (Autodesk.Revit.Exceptions.ArgumentException) { }
                            }
                            if (f1.chbxCreateOpenings.Checked && ri.link == null)
                                CreateOpenings(doc, host, wall, line);
                            roomElements.Add(wall);
                        }
                    }
                }

                List<CurveLoop> profile = loops.Select(l => CurveLoop.Create(l.Select(x => x.GetCurve().CreateTransformed(tr)).ToList())).ToList();
                if (f1.chbxCreateFloor.Checked)
                {
                    MappingFloorCeilingType type = f1.TypesFloorFrm.FirstOrDefault(x => x.name == f1.cbxFloorTypes.Text);
                    if (type != null) roomElements.Add(CreateSlab(doc, profile, type, level, floorOffset + shift, false));
                }
                if (f1.chbxCreateCeiling.Checked)
                {
                    MappingFloorCeilingType type = f1.TypesSeilFrm.FirstOrDefault(x => x.name == f1.cbxCeilingsTypes.Text);
                    if (type != null) roomElements.Add(CreateSlab(doc, profile, type, level, ceilingOffset + shift, f1.rbtCeilingBotton.Checked));
                }
                if (f1.cbhxCreateUnceiling.Checked && f1.chbxCreateCeilUnceiling.Checked)
                {
                    MappingFloorCeilingType type = f1.TypesUnceilingFloors.FirstOrDefault(x => x.name == f1.cbxUnceilingTypes.Text);
                    double h = Mm(f1.tbxHeightfromLevelUnceiling) + (f1.rbtUnCeilingTop.Checked ? Mm(f1.tbxHeightUnceiling) : 0);
                    if (type != null) roomElements.Add(CreateSlab(doc, profile, type, level, h + shift, f1.rbtUnCeilingBotton.Checked));
                }
                if (f1.chbxWriteRoomNumber.Checked)
                {
                    string number = room.GetParameters(setting.parNumberOrNameRoom).FirstOrDefault()?.AsString() ?? room.Number;
                    foreach (Element el in roomElements)
                        el.GetParameters(el is Floor ? setting.parFloorParamForValue : el is Ceiling ? setting.parCeilingParamForValue : setting.parWallParamForValue).FirstOrDefault()?.Set(number);
                }
                created.AddRange(roomElements);
            }
            return created;
        }

        /// <summary>
        /// Пол или потолок по контуру помещения на отметке offset; bottom - отметка задает низ элемента
        /// (потолок Revit отсчитывается по низу, перекрытие - по верху)
        /// </summary>
        public static Element CreateSlab(Document doc, List<CurveLoop> profile, MappingFloorCeilingType type, Level level, double offset, bool bottom)
        {
            double thickness = (type.elType as HostObjAttributes)?.GetCompoundStructure()?.GetWidth() ?? 0;
            if (type.family == FloorCeilig.Ceiling)
            {
                Ceiling ceiling = Ceiling.Create(doc, profile, type.elType.Id, level.Id);
                ceiling.get_Parameter(BuiltInParameter.CEILING_HEIGHTABOVELEVEL_PARAM).Set(bottom ? offset : offset - thickness);
                return ceiling;
            }
            Floor floor = Floor.Create(doc, profile, type.elType.Id, level.Id);
            floor.get_Parameter(BuiltInParameter.FLOOR_HEIGHTABOVELEVEL_PARAM).Set(bottom ? offset + thickness : offset);
            return floor;
        }

        /// <summary>
        /// Проемы в отделочной стене напротив дверей и окон основы, стоящих на участке границы
        /// </summary>
        private static void CreateOpenings(Document doc, Wall host, Wall wall, Line line)
        {
            foreach (FamilyInstance fi in new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().Where(x => x.Host != null && x.Host.Id == host.Id))
            {
                if (!(fi.Location is LocationPoint lp)) continue;
                double t = (lp.Point - line.GetEndPoint(0)).DotProduct(line.Direction);
                double width = fi.Symbol.get_Parameter(BuiltInParameter.DOOR_WIDTH)?.AsDouble() ?? fi.Symbol.get_Parameter(BuiltInParameter.WINDOW_WIDTH)?.AsDouble() ?? 0;
                double height = fi.Symbol.get_Parameter(BuiltInParameter.DOOR_HEIGHT)?.AsDouble() ?? fi.Symbol.get_Parameter(BuiltInParameter.WINDOW_HEIGHT)?.AsDouble() ?? 0;
                if (t < 0 || t > line.Length || width == 0) continue;
                double sill = fi.get_Parameter(BuiltInParameter.INSTANCE_SILL_HEIGHT_PARAM)?.AsDouble() ?? 0;
                XYZ center = ((LocationCurve)wall.Location).Curve.GetEndPoint(0) + line.Direction * t;
                double z = ((doc.GetElement(wall.LevelId) as Level)?.Elevation ?? 0) + sill;
                doc.Create.NewOpening(wall, new XYZ(center.X, center.Y, z) - line.Direction * (width / 2), new XYZ(center.X, center.Y, z + height) + line.Direction * (width / 2));
            }
        }
    }
}
