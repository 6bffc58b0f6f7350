using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;

namespace MelreRa
{
    /// <summary>
    /// Создание или обновление пространств по помещениям связанной архитектурной модели.
    /// В пространство записываются номер, имя и площадь помещения (хранилище 720080CB-..., его читает Анализ пространств)
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class CreateSpaces : IExternalCommand
    {
        public static string schemaGuid = "720080CB-DA99-40DC-9415-E53F280AA1F8";

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            Document doc = uiapp.ActiveUIDocument.Document;

            string progname = "MelreRa";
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
                pluginname = "4.Инженерка: Пространства.Создание"
            };
            ElriBex.DBStat.SaveStatPlugin(stat);

            GARDELIX.Config cf = new GARDELIX.Config();
            if (cf.Read("FrmSettingIOStp2cbx2Text") == "" || cf.Read("FrmSettingIOStp2cbx3Text") == "")
            {
                MessageBox.Show(TR.GT("Настройте все параметры и запустите плагин заново"));
                FrmIOSSetting f2 = new FrmIOSSetting(doc);
                f2.tabControl1.SelectTab("tabPage2");
                f2.ShowDialog();
                return Result.Succeeded;
            }

            //связи с помещениями
            List<string> LinkNames = new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance)).WhereElementIsNotElementType().Cast<RevitLinkInstance>()
                .Where(x => x.GetLinkDocument() != null && new FilteredElementCollector(x.GetLinkDocument()).OfCategory(BuiltInCategory.OST_Rooms).WhereElementIsNotElementType().Any())
                .Select(x => x.GetLinkDocument().Title).Distinct().ToList();
            if (LinkNames.Count == 0)
            {
                MessageBox.Show(TR.GT("Не найдены связанные модели с помещениями"));
                return Result.Succeeded;
            }

            FrmCreateSpaces f1 = new FrmCreateSpaces(LinkNames, doc);
            if (f1.ShowDialog() != DialogResult.OK) return Result.Cancelled;
            if (f1.ArLink == null || f1.ListRoomInfoForSpace == null) return Result.Cancelled;

            //уровни: уровень связи -> уровень модели, отмеченные в таблице
            Dictionary<string, Level> levels = new Dictionary<string, Level>();
            List<Level> docLevels = new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>().ToList();
            foreach (DataGridViewRow row in f1.dgv2.Rows)
            {
                Level level = docLevels.FirstOrDefault(x => x.Name == Convert.ToString(row.Cells[2].Value));
                if (row.Cells[0].Value is bool b && b && level != null) levels[Convert.ToString(row.Cells[1].Value)] = level;
            }
            Phase phase = doc.Phases.Cast<Phase>().FirstOrDefault(x => x.Name == f1.cbxPhasesForSpaces.Text);
            if (phase == null)
            {
                MessageBox.Show(TR.GT("Не найдена стадия для создания пространств!"));
                return Result.Cancelled;
            }
            List<KeyValuePair<string, string>> pars = new List<KeyValuePair<string, string>>();
            if (f1.chbxGetParamsFromRoom.Checked)
                foreach (DataGridViewRow row in f1.dgvDopParameters.Rows)
                    if (row.Cells[0].Value is string pr && row.Cells[1].Value is string ps) pars.Add(new KeyValuePair<string, string>(pr, ps));
            WorksetId worksetId = doc.IsWorkshared
                ? new FilteredWorksetCollector(doc).FirstOrDefault(x => x.Kind == WorksetKind.UserWorkset && x.Name == f1.cbxNamesSpaces.Text)?.Id : null;

            int created = 0, updated = 0;
            using (Transaction t = new Transaction(doc, "MelreRa" + TR.GT(" Создание пространств")))
            {
                t.Start();
                foreach (RoomInfoForSpace info in f1.ListRoomInfoForSpace.Where(x => x.phaseName == f1.cbxPhases.Text && levels.ContainsKey(x.level)))
                {
                    bool isNew = CreateOrUpdateSpace(doc, f1.ArLink, info.room, levels[info.level], phase, f1.chbx1.Checked, pars, worksetId, cf) != null;
                    if (isNew) created++; else updated++;
                }
                t.Commit();
            }
            MessageBox.Show(TR.GT("Создано пространств: ") + created + TR.GT(", обновлено: ") + updated);
            return Result.Succeeded;
        }

        /// <summary>
        /// Пространство в точке помещения (по преобразованию связи): новое или уже стоящее там.
        /// Возвращает новое пространство, для обновлённого - null
        /// </summary>
        public static Space CreateOrUpdateSpace(Document doc, RevitLinkInstance link, Room room, Level level, Phase phase, bool withHeight,
            List<KeyValuePair<string, string>> pars, WorksetId worksetId, GARDELIX.Config cf)
        {
            XYZ point = link.GetTotalTransform().OfPoint(((LocationPoint)room.Location).Point);
            Space space = doc.GetSpaceAtPoint(new XYZ(point.X, point.Y, level.Elevation) + new XYZ(0, 0, 1), phase);
            Space created = null;
            if (space == null)
                space = created = doc.Create.NewSpace(level, phase, new UV(point.X, point.Y));

            string number = room.LookupParameter(cf.Read("FrmSettingIOStp2cbx2Text"))?.AsString() ?? "";
            string name = room.LookupParameter(cf.Read("FrmSettingIOStp2cbx3Text"))?.AsString() ?? "";
            double area = room.get_Parameter(BuiltInParameter.ROOM_AREA).AsDouble() * 304.8 * 304.8 / 1000000;
            Parameter pn = space.LookupParameter(cf.Read("FrmSettingIOStp2cbx4Text"));
            if (pn != null && !pn.IsReadOnly) pn.Set(number); else space.Number = number;
            Parameter pm = space.LookupParameter(cf.Read("FrmSettingIOStp2cbx5Text"));
            if (pm != null && !pm.IsReadOnly) pm.Set(name); else space.Name = name;
            if (withHeight)
            {
                double lower = room.get_Parameter(BuiltInParameter.ROOM_LOWER_OFFSET)?.AsDouble() ?? 0;
                space.get_Parameter(BuiltInParameter.ROOM_LOWER_OFFSET)?.Set(lower);
                space.get_Parameter(BuiltInParameter.ROOM_UPPER_OFFSET)?.Set(lower + (room.get_Parameter(BuiltInParameter.ROOM_HEIGHT)?.AsDouble() ?? 0));
            }
            foreach (KeyValuePair<string, string> p in pars)
            {
                Parameter from = room.LookupParameter(p.Key), to = space.LookupParameter(p.Value);
                if (from != null && to != null && !to.IsReadOnly) to.Set(from.AsString() ?? from.AsValueString() ?? "");
            }
            if (worksetId != null) space.get_Parameter(BuiltInParameter.ELEM_PARTITION_PARAM)?.Set(worksetId.IntegerValue);

            //данные помещения для анализа изменений
            Schema sc = Schema.Lookup(new Guid(schemaGuid));
            if (sc == null)
            {
                SchemaBuilder sb = new SchemaBuilder(new Guid(schemaGuid));
                sb.SetReadAccessLevel(AccessLevel.Public);
                sb.AddSimpleField("RoomName", typeof(string));
                sb.AddSimpleField("RoomNumber", typeof(string));
                sb.AddSimpleField("RoomArea", typeof(double)).SetSpec(SpecTypeId.Number);
                sb.SetSchemaName("DorriTiaRoomInfoForSpace");
                sc = sb.Finish();
            }
            Entity ent = new Entity(sc);
            ent.Set("RoomName", name);
            ent.Set("RoomNumber", number);
            ent.Set("RoomArea", area, UnitTypeId.General);
            space.SetEntity(ent);
            return created;
        }
    }
}
