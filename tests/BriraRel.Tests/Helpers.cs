using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace BriraRel.Tests
{
    /// <summary>
    /// Работа команды начинается за проверкой лицензии: тесты вызывают то, что команда вызывает дальше.
    /// Настройки (GARDELIX.Config) пишутся во временную папку; сообщения закрываются таймером
    /// </summary>
    static class H
    {
        public const double mm = 1 / 304.8;
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        static H()
        {
            string tmp = Path.Combine(Path.GetTempPath(), "BriraRelTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tmp);
            Environment.SetEnvironmentVariable("HOME", tmp);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", tmp);
        }

        public static void Config(params string[] keyValues)
        {
            GARDELIX.Config c = new GARDELIX.Config("");
            for (int i = 0; i + 1 < keyValues.Length; i += 2) c.Write(keyValues[i], keyValues[i + 1]);
        }

        public static UIApplication UiApp(Document doc)
        {
            UIApplication uiapp = new UIApplication(doc.Application);
            uiapp.ActiveUIDocument = new UIDocument(doc) { Application = uiapp };
            return uiapp;
        }

        public static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, All).GetValue(o);

        public static T Set<T>(T o, string field, object value)
        {
            o.GetType().GetField(field, All).SetValue(o, value);
            return o;
        }

        /// <summary>
        /// Действие; тексты показанных за это время сообщений (окна сообщений закрываются)
        /// </summary>
        public static List<string> Run(Action action)
        {
            List<string> messages = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(x => x.GetType().Name == "MessageBoxForm").ToList())
                {
                    messages.Add(f.GetType().GetField("msgbox_text", All)?.GetValue(f) as string ?? f.Text);
                    f.Close();
                }
            };
            timer.Start();
            try { action(); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
            finally { timer.Stop(); }
            return messages;
        }

        // Закрытый обработчик кнопки OK команды (как нажатие кнопки в окне)
        public static List<string> Ok(object command) =>
            Run(() => command.GetType().GetMethod("Ok_Click", All).Invoke(command, new object[] { null, EventArgs.Empty }));

        public static Parameter Par(Element e, string name, StorageType type, object value = null)
        {
            Parameter p = new Parameter(e, name, type);
            if (value is string s) p.Set(s); else if (value is double d) p.Set(d); else if (value is int i) p.Set(i); else if (value is ElementId id) p.Set(id);
            return p;
        }

        public static Parameter Par(Element e, BuiltInParameter bip, StorageType type, object value)
        {
            Parameter p = new Parameter(e, bip, type);
            if (value is string s) p.Set(s); else if (value is double d) p.Set(d); else if (value is int i) p.Set(i); else if (value is ElementId id) p.Set(id);
            return p;
        }

        /// <summary>
        /// Прямоугольное помещение на уровне (мм) с контуром против часовой стрелки; участки границы - по стенам walls
        /// </summary>
        public static Room Room(Document doc, Level level, string number, double x0, double y0, double x1, double y1, double height = 3000, params Wall[] walls)
        {
            XYZ[] p = { new XYZ(x0 * mm, y0 * mm, level.Elevation), new XYZ(x1 * mm, y0 * mm, level.Elevation), new XYZ(x1 * mm, y1 * mm, level.Elevation), new XYZ(x0 * mm, y1 * mm, level.Elevation) };
            Room room = new Room(doc) { Number = number, LevelId = level.Id, Area = (x1 - x0) * (y1 - y0) * mm * mm };
            room.Boundary = new List<IList<BoundarySegment>> { Enumerable.Range(0, 4).Select(i => new BoundarySegment(Line.CreateBound(p[i], p[(i + 1) % 4]), walls.Length > i ? walls[i].Id : ElementId.InvalidElementId)).ToList() };
            room.BoundingBox = new BoundingBoxXYZ(p[0], new XYZ(x1 * mm, y1 * mm, level.Elevation + height * mm));
            Par(room, BuiltInParameter.ROOM_AREA, StorageType.Double, room.Area);
            Par(room, BuiltInParameter.ROOM_NUMBER, StorageType.String, number);
            return room;
        }

        /// <summary>
        /// Тип стены с параметром типа отделки (значение kind) и однослойной конструкцией толщиной width мм
        /// </summary>
        public static WallType WallType(Document doc, string name, double width, string parType = null, string kind = null)
        {
            WallType wt = new WallType(doc) { Name = name };
            wt.SetCompoundStructure(CompoundStructure.CreateSingleLayerCompoundStructure(MaterialFunctionAssignment.Structure, width * mm, ElementId.InvalidElementId));
            if (parType != null) Par(wt, parType, StorageType.String, kind);
            return wt;
        }

        public static Wall Wall(Document doc, WallType type, Level level, double x0, double y0, double x1, double y1, double height = 3000) =>
            Autodesk.Revit.DB.Wall.Create(doc, Line.CreateBound(new XYZ(x0 * mm, y0 * mm, level.Elevation), new XYZ(x1 * mm, y1 * mm, level.Elevation)), type.Id, level.Id, height * mm, 0, false, false);
    }
}
