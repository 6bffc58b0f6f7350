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
    /// Ведомость отделки помещений: для помещений уровня (или всей модели) и стадии собираются отделочные элементы с
    /// номером помещения (записанным командой "Запись номера помещения"), по видам отделки в параметры помещений
    /// пишутся описания типов и площади; помещения с одинаковой отделкой объединяются в строку ведомости (список
    /// помещений), по желанию создается спецификация помещений
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class ScheduleFinishing : IExternalCommand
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
            s.pluginname = "2.Архитектура: Отделка.Ведомость отделки";
            ElriBex.DBStat.SaveStatPlugin(s);

            FrmScheduleFinishing f1 = new FrmScheduleFinishing(doc);
            if (f1.ShowDialog() != DialogResult.OK) return Result.Cancelled;
            int error = 0;
            Setting setting = new Setting();
            if (f1.chbxCreateSchedule.Checked) HelpScheduleFinishing.CheckScheduleSameName(ref error, doc, f1);
            HelpScheduleFinishing.CheckSelectLevel(ref error, doc, f1, out ElementId levelId);
            HelpScheduleFinishing.CheckSelectStasia(ref error, doc, f1, out ElementId phaseId);
            if (error == 0) HelpScheduleFinishing.CheckCommonParameters(ref error, doc, ref setting);
            if (error == 0) HelpScheduleFinishing.CheckFinishingScheduleParameters(ref error, doc, ref setting);
            if (error == 1) return Result.Succeeded;

            using (Transaction t = new Transaction(doc))
            {
                t.Start("BriraRel" + TR.GT(" Ведомость отделки"));
                List<Room> rooms = GetRooms(doc, f1, levelId, phaseId);
                string parSection = f1.chbxrbtSection.Checked ? f1.cbxParametersRooms.Text : "";
                List<FinishingElement> finishing = HelperFinishingElement.GetAllFinishingElement(doc, setting, true, parSection);
                Calculate(rooms, finishing, setting, f1.cbxParRooms.Text, parSection, f1.rbtByOneRoom.Checked, f1.textBox1.Text,
                    f1.rbtSto.Checked ? 2 : 1, double.TryParse(f1.tbxExtra.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double extra) ? extra : 0);
                ViewSchedule schedule = f1.chbxCreateSchedule.Checked ? CreateSchedule(doc, setting, f1.tbxNameSchedule.Text, f1.lbxOrderFinishing.Items.Cast<string>().ToList(), levelId, phaseId) : null;
                t.Commit();
                MessageBox.Show(TR.GT("Ведомость отделки рассчитана, помещений: ") + rooms.Count);
                if (schedule != null) uidoc.RequestViewChange(schedule);
            }
            return Result.Succeeded;
        }

        /// <summary>
        /// Помещения стадии: уровня (если выбран), секции (если выбрана)
        /// </summary>
        public static List<Room> GetRooms(Document doc, FrmScheduleFinishing f1, ElementId levelId, ElementId phaseId)
        {
            return new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Rooms).WhereElementIsNotElementType().OfType<Room>()
                .Where(x => x.Area > 0 && (levelId == null || x.LevelId == levelId))
                .Where(x => x.get_Parameter(BuiltInParameter.ROOM_PHASE) == null || x.get_Parameter(BuiltInParameter.ROOM_PHASE).AsElementId() == phaseId)
                .Where(x => !f1.chbxrbtSection.Checked || x.GetParameters(f1.cbxParametersRooms.Text).FirstOrDefault()?.AsString() == f1.cbxValuesNumbersSections.Text)
                .ToList();
        }

        /// <summary>
        /// Вид отделки: элементы, параметр номера помещения в них и параметры помещения для описания и площади
        /// </summary>
        class Kind
        {
            public TypeFinishing type;
            public string parRoom, parDescription, parArea;
        }

        /// <summary>
        /// Расчет ведомости: описания (параметр описания типа или имя типа, по строке на тип) и площади (м², с запасом
        /// extra %, округление digits знаков) по видам отделки, список помещений строки ведомости
        /// </summary>
        public static void Calculate(List<Room> rooms, List<FinishingElement> finishing, Setting setting, string parRoomNumber, string parSection,
            bool byOneRoom, string separator, int digits, double extra)
        {
            List<Kind> kinds = new List<Kind>();
            if (setting.withWalls) kinds.Add(new Kind { type = TypeFinishing.Wall, parRoom = setting.parWallParamForValue, parDescription = setting.parameterDescriptionWalls, parArea = setting.parameterAreaWalls });
            if (setting.withCeilings) kinds.Add(new Kind { type = TypeFinishing.Ceiling, parRoom = setting.parCeilingParamForValue, parDescription = setting.parameterDescriptionCeilings, parArea = setting.parameterAreaCeilings });
            if (setting.withFloors) kinds.Add(new Kind { type = TypeFinishing.Floor, parRoom = setting.parFloorParamForValue, parDescription = setting.parameterDescriptionFloors, parArea = setting.parameterAreaFloors });
            if (setting.withColumns) kinds.Add(new Kind { type = TypeFinishing.Column, parRoom = setting.parWallParamForValue, parDescription = setting.parameterDescriptionColumns, parArea = setting.parameterAreaColumns });
            if (setting.withUnCeiling) kinds.Add(new Kind { type = TypeFinishing.UnCeiling, parRoom = setting.parWallParamForValue, parDescription = setting.parameterDescriptionUnCeiling, parArea = setting.parameterAreaUnCeiling });

            // описание и площади по типам для каждого помещения
            Dictionary<Room, List<List<KeyValuePair<string, double>>>> values = new Dictionary<Room, List<List<KeyValuePair<string, double>>>>();
            foreach (Room room in rooms)
            {
                string number = GetValue(room, parRoomNumber);
                string section = parSection == "" ? "" : GetValue(room, parSection);
                values[room] = kinds.Select(k => finishing
                    .Where(x => x.typeFinishing == k.type && GetValue(x.elFinis, k.parRoom) == number && (parSection == "" || x.section == section))
                    .GroupBy(x => GetValue(x.elType, setting.parameterDescriptionFinishing) is string d && d != "" ? d : x.elType.Name)
                    .Select(g => new KeyValuePair<string, double>(g.Key, g.Sum(x => x.elFinis.get_Parameter(BuiltInParameter.HOST_AREA_COMPUTED)?.AsDouble() ?? 0) * 0.09290304))
                    .OrderBy(x => x.Key).ToList()).ToList();
            }
            // строки ведомости: помещения с одинаковыми описаниями всех видов (или каждое помещение отдельно)
            var rows = rooms.GroupBy(r => byOneRoom ? string.Join("|", values[r].Select(k => string.Join(";", k.Select(x => x.Key)))) : r.UniqueId);
            foreach (var row in rows)
            {
                List<string> numbers = row.Select(r => GetValue(r, parRoomNumber)).ToList();
                numbers.Sort(new NameComparer());
                foreach (Room room in row)
                {
                    Set(room, setting.parameterSpisokRooms, string.Join(separator, numbers), 0);
                    for (int i = 0; i < kinds.Count; i++)
                    {
                        List<KeyValuePair<string, double>> types = values[room][i];
                        // площади строки - суммы по ее помещениям
                        List<double> areas = types.Select(x => Math.Round(row.Sum(r => values[r][i].Where(v => v.Key == x.Key).Sum(v => v.Value)) * (1 + extra / 100), digits)).ToList();
                        Set(room, kinds[i].parDescription, string.Join("\n", types.Select(x => x.Key)), 0);
                        Set(room, kinds[i].parArea, string.Join("\n", areas.Select(x => x.ToString(CultureInfo.CurrentCulture))), areas.Sum());
                    }
                }
            }
        }

        private static string GetValue(Element el, string parName)
        {
            Parameter par = el?.GetParameters(parName ?? "").FirstOrDefault();
            if (par == null) return el is Room room && parName == TR.GT("Номер") ? room.Number : null;
            return par.StorageType == StorageType.String ? par.AsString() : par.AsValueString();
        }

        // текст - в текстовый параметр, число (сумма площадей, м²) - в параметр площади
        private static void Set(Element el, string parName, string text, double number)
        {
            Parameter par = el.GetParameters(parName ?? "").FirstOrDefault();
            if (par == null || par.IsReadOnly) return;
            if (par.StorageType == StorageType.String) par.Set(text);
            else if (par.StorageType == StorageType.Double) par.Set(number / 0.09290304);
        }

        /// <summary>
        /// Спецификация помещений ведомости: список помещений и описания с площадями видов отделки в порядке из окна,
        /// строки объединяются по списку помещений
        /// </summary>
        public static ViewSchedule CreateSchedule(Document doc, Setting setting, string name, List<string> order, ElementId levelId, ElementId phaseId)
        {
            ViewSchedule schedule = ViewSchedule.CreateSchedule(doc, new ElementId(BuiltInCategory.OST_Rooms));
            schedule.Name = name;
            schedule.Definition.IsItemized = false;
            schedule.get_Parameter(BuiltInParameter.VIEW_PHASE)?.Set(phaseId);
            Dictionary<string, string[]> columns = new Dictionary<string, string[]>
            {
                { TR.GT("Стены"), setting.withWalls ? new[] { setting.parameterDescriptionWalls, setting.parameterAreaWalls } : new string[0] },
                { TR.GT("Потолки"), setting.withCeilings ? new[] { setting.parameterDescriptionCeilings, setting.parameterAreaCeilings } : new string[0] },
                { TR.GT("Полы"), setting.withFloors ? new[] { setting.parameterDescriptionFloors, setting.parameterAreaFloors } : new string[0] },
                { TR.GT("Плинтус"), setting.withPlintus ? new[] { setting.parameterNamePlintus, setting.parameterLengthPlintus } : new string[0] },
                { TR.GT("Колонны"), setting.withColumns ? new[] { setting.parameterDescriptionColumns, setting.parameterAreaColumns } : new string[0] },
                { TR.GT("Запотолочное пространство"), setting.withUnCeiling ? new[] { setting.parameterDescriptionUnCeiling, setting.parameterAreaUnCeiling } : new string[0] }
            };
            List<string> names = new List<string> { setting.parameterSpisokRooms };
            names.AddRange(order.Where(columns.ContainsKey).SelectMany(x => columns[x]));
            IList<SchedulableField> fields = schedule.Definition.GetSchedulableFields();
            foreach (string parName in names)
            {
                SchedulableField sf = fields.FirstOrDefault(x => x.GetName(doc) == parName);
                if (sf == null) continue;
                ScheduleField field = schedule.Definition.AddField(sf);
                if (parName == setting.parameterSpisokRooms)
                    schedule.Definition.AddSortGroupField(new ScheduleSortGroupField(field.FieldId));
            }
            if (levelId != null)
            {
                SchedulableField levelField = fields.FirstOrDefault(x => x.ParameterId == new ElementId(BuiltInParameter.ROOM_LEVEL_ID));
                if (levelField != null)
                {
                    ScheduleField field = schedule.Definition.AddField(levelField);
                    field.IsHidden = true;
                    schedule.Definition.AddFilter(new ScheduleFilter(field.FieldId, ScheduleFilterType.Equal, levelId));
                }
            }
            return schedule;
        }
    }
}
