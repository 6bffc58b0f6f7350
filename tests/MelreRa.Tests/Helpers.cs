using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace MelreRa.Tests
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
            string tmp = Path.Combine(Path.GetTempPath(), "MelreRaTests" + Guid.NewGuid().ToString("N"));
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

        // Закрытые классы MelreRa (обработчики внешних событий): создание и вызов по имени
        public static object New(string type) => Activator.CreateInstance(typeof(MelreRa.CreateSpaces).Assembly.GetType("MelreRa." + type), true);

        public static object Invoke(object o, string method, params object[] args)
        {
            MethodInfo m = o.GetType().GetMethods(All).First(x => x.Name == method && x.GetParameters().Length == args.Length
                && x.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(b => b));
            try { return m.Invoke(o, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        // Запрос обработчику и его выполнение, как при вызове внешнего события
        public static void Raise(object handler, int request, UIApplication uiapp)
        {
            Invoke(handler.GetType().GetProperty("Request", All).GetValue(handler), "Make", request);
            Run(() => Invoke(handler, "Execute", uiapp));
        }

        public static T Get<T>(object o, string field) => (T)o.GetType().GetField(field, All).GetValue(o);

        public static T Set<T>(T o, string field, object value)
        {
            o.GetType().GetField(field, All).SetValue(o, value);
            return o;
        }

        /// <summary>
        /// Действие (или закрытый метод объекта); тексты показанных за это время сообщений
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

        public static List<string> Call(object o, string method, params object[] args) =>
            Run(() => o.GetType().GetMethod(method, All).Invoke(o, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args));

        // Коммуникация по оси с круглым сечением (диаметр) или прямоугольным (ширина x высота)
        public static T Curve<T>(Document doc, XYZ a, XYZ b, double d, double w = 0, double h = 0) where T : MEPCurve
        {
            T c = (T)Activator.CreateInstance(typeof(T), doc);
            c.Location = new LocationCurve(Line.CreateBound(a, b));
            c.Diameter = d; c.Width = w; c.Height = h;
            return c;
        }

        // Элемент-габарит категории (перекрытие, стена...) с телом по габариту
        public static T Box<T>(T e, XYZ min, XYZ max) where T : Element
        {
            e.BoundingBox = new BoundingBoxXYZ { Min = min, Max = max };
            e.Geometry = new GeometryElement(new Solid(new BoundingBoxXYZ { Min = min, Max = max }));
            return e;
        }
    }
}
