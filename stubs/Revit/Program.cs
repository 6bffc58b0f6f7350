// Заглушка (stand-in) программы Revit: пример хоста, загружающий надстройки по манифестам .addin.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Windows;

namespace RevitHost
{
    static class Program
    {
        static readonly List<Assembly> loaded = new List<Assembly>();

        // Revit.exe [--year 2024] [--run Namespace.Class]
        [STAThread]
        static int Main(string[] args)
        {
            string year = "2024", run = null;
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--year") year = args[++i];
                else if (args[i] == "--run") run = args[++i];
            }
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Autodesk", "Revit", "Addins", year);
            Console.WriteLine("Revit " + year + ", надстройки: " + dir);
            var app = new Autodesk.Revit.ApplicationServices.Application(year);
            UIApplication uiapp = new UIApplication(app);

            // Зависимости надстройки ищутся рядом с уже загруженными сборками и в папке надстроек
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string file = new AssemblyName(e.Name).Name + ".dll";
                foreach (string d in loaded.Select(a => Path.GetDirectoryName(a.Location)).Append(dir).Distinct())
                    if (File.Exists(Path.Combine(d, file))) return Assembly.LoadFrom(Path.Combine(d, file));
                return null;
            };

            foreach (string manifest in Directory.Exists(dir) ? Directory.GetFiles(dir, "*.addin").OrderBy(f => f) : Enumerable.Empty<string>())
                foreach (XElement addin in XDocument.Load(manifest).Root.Elements("AddIn"))
                {
                    string type = (string)addin.Attribute("Type"), cls = (string)addin.Element("FullClassName");
                    string path = ((string)addin.Element("Assembly") ?? "").Replace('\\', '/');
                    if (!Path.IsPathRooted(path)) path = Path.Combine(Path.GetDirectoryName(manifest), path);
                    string name = (string)addin.Element("Name") ?? (string)addin.Element("Text") ?? cls;
                    Console.WriteLine(Path.GetFileName(manifest) + ": " + type + " " + name + " -> " + cls + " (" + path + ")");
                    try
                    {
                        Assembly asm = Load(path);
                        if (type != "Application") continue;
                        IExternalApplication ext = (IExternalApplication)Activator.CreateInstance(asm.GetType(cls, true));
                        Guid id = Guid.TryParse((string)addin.Element("AddInId") ?? (string)addin.Element("ClientId"), out Guid g) ? g : Guid.Empty;
                        Console.WriteLine("  OnStartup: " + ext.OnStartup(new UIControlledApplication(uiapp, new AddInId(id))));
                    }
                    catch (Exception ex) { Print(ex); }
                }
            app.RaiseApplicationInitialized();

            foreach (RibbonTab tab in ComponentManager.Ribbon.Tabs)
            {
                Console.WriteLine("Вкладка: " + tab.Id);
                foreach (Autodesk.Revit.UI.RibbonPanel panel in uiapp.GetRibbonPanels(tab.Id))
                {
                    Console.WriteLine("  Панель: " + panel.Name);
                    foreach (Autodesk.Revit.UI.RibbonItem item in panel.GetItems()) Print(item, "    ");
                }
            }

            if (run != null)
            {
                try
                {
                    // Как нажатие кнопки: класс ищется в загруженных сборках, затем в сборках, названных кнопками ленты
                    Type t = loaded.Select(a => a.GetType(run)).FirstOrDefault(x => x != null)
                        ?? Buttons(uiapp).Where(b => b.ClassName == run).Select(b => Load(b.AssemblyName.Replace('\\', '/')).GetType(run)).FirstOrDefault(x => x != null)
                        ?? throw new TypeLoadException("Класс не найден: " + run);
                    uiapp.ActiveUIDocument = new UIDocument(new Document(app)) { Application = uiapp };
                    string message = "";
                    Result r = ((IExternalCommand)Activator.CreateInstance(t)).Execute(new ExternalCommandData(uiapp), ref message, new ElementSet());
                    Console.WriteLine("Команда " + run + ": " + r + (message.Length > 0 ? ", сообщение: " + message : ""));
                }
                catch (Exception ex) { Print(ex); }
            }

            // Цикл сообщений, пока открыты формы; в простое - Idling и обработчики ExternalEvent (хотя бы один простой)
            do
            {
                System.Windows.Forms.Application.DoEvents();
                try { uiapp.RaiseIdling(); } catch (Exception ex) { Print(ex); }
                Thread.Sleep(20);
            }
            while (System.Windows.Forms.Application.OpenForms.Count > 0);
            return 0;
        }

        static Assembly Load(string path)
        {
            Assembly asm = Assembly.LoadFrom(path);
            if (!loaded.Contains(asm)) loaded.Add(asm);
            return asm;
        }

        static IEnumerable<PushButton> Buttons(UIApplication uiapp) =>
            ComponentManager.Ribbon.Tabs.SelectMany(t => uiapp.GetRibbonPanels(t.Id)).SelectMany(p => p.GetItems())
                .SelectMany(i => i is PulldownButton pd ? pd.GetItems() : new[] { i as PushButton }).Where(b => b != null);

        static void Print(Autodesk.Revit.UI.RibbonItem item, string indent)
        {
            string text = (item.ItemText ?? "").Replace('\n', ' ');
            if (item is PushButton b) Console.WriteLine(indent + text + " -> " + b.ClassName + " (" + Path.GetFileName(b.AssemblyName.Replace('\\', '/')) + ")");
            if (item is PulldownButton p)
            {
                Console.WriteLine(indent + text + ":");
                foreach (PushButton c in p.GetItems()) Print(c, indent + "  ");
            }
        }

        static void Print(Exception ex)
        {
            while (ex is TargetInvocationException && ex.InnerException != null) ex = ex.InnerException;
            Console.WriteLine("  Исключение " + ex.GetType().FullName + ": " + ex.Message);
            foreach (string line in (ex.StackTrace ?? "").Split('\n').Take(5)) Console.WriteLine("    " + line.Trim());
        }
    }
}
