using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BIMInstall;
using Xunit;

namespace BIMInstall.Tests
{
    public class WizardTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "biminstall-" + Guid.NewGuid().ToString("N"));
        readonly string pkg;
        readonly List<string> ilist = new List<string> { "[Common]", "PluginName=DorriTia", "Years=2023;2024", "Uninstall=DorriTia_AR", "[Language]", "Years=1999" };

        public WizardTests()
        {
            pkg = Path.Combine(root, "pkg") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(pkg);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(root, "appdata"));
            File.WriteAllText(pkg + "BriraRel.dll", "dll");
            File.WriteAllText(pkg + "BriraRel.addin", "<RevitAddIns/>");
            File.WriteAllText(pkg + "Runner.exe", "exe");
            Global.RootPath = pkg;
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        string Addins(string year) => Path.Combine(root, "appdata", "Autodesk", "Revit", "Addins", year);

        [Fact]
        public void InstallPutsAddinsIntoEachYearAndUnInstallRemovesOnlyThem()
        {
            string err = "";
            Assert.True(Installer.Install(ilist, ref err), err);
            foreach (string year in new[] { "2023", "2024" })
            {
                Assert.True(File.Exists(Path.Combine(Addins(year), "BriraRel.dll")));
                Assert.True(File.Exists(Path.Combine(Addins(year), "BriraRel.addin")));
            }
            Assert.False(Directory.Exists(Addins("1999")));
            Assert.True(File.Exists(Path.Combine(root, "appdata", "DorriTia", "DorriTia_AR", "Runner.exe")));

            File.WriteAllText(Path.Combine(Addins("2024"), "Other.addin"), "x");
            Assert.True(Installer.UnInstall(ilist, ref err), err);
            Assert.False(File.Exists(Path.Combine(Addins("2023"), "BriraRel.dll")));
            Assert.False(File.Exists(Path.Combine(Addins("2024"), "BriraRel.addin")));
            Assert.False(Directory.Exists(Path.Combine(root, "appdata", "DorriTia", "DorriTia_AR")));
            Assert.True(File.Exists(Path.Combine(Addins("2024"), "Other.addin")));
        }

        [Fact]
        public void InstallWithoutUninstallerReportsError()
        {
            File.Delete(pkg + "Runner.exe");
            string err = "";
            Assert.False(Installer.Install(ilist, ref err));
            Assert.NotEqual("", err);
        }

        [Fact]
        public void ValuesAreReadFromTheirOwnSection()
        {
            Assert.Equal("2023;2024", Common.GetValueByParamSection("Common", "Years", ilist));
            Assert.Equal("1999", Common.GetValueByParamSection("Language", "Years", ilist));
            Assert.Equal("", Common.GetValueByParamSection("Language", "PluginName", ilist));
        }

        [Fact]
        public void ShippedInstallDataNamesLicenceForEachLanguage()
        {
            List<string> data = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BIMInstall.ini")).ToList();
            string[] abbr = Common.GetValueByParamSection("Language", "Abbreviation", data).Split(';');
            string[] lic = Common.GetValueByParamSection("Language", "LicenseFile", data).Split(';');
            Assert.Equal(new[] { "RU", "EN", "SP" }, abbr);
            Assert.Equal(abbr.Length, lic.Length);
            Assert.All(lic, f => Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, f)), f));
        }

        [Fact]
        public void MsiModeComesFromArguments()
        {
            Global.Args = new string[0];
            Assert.False(Installer.isMSI());
            Global.Args = new[] { "/MSI" };
            Assert.True(Installer.isMSI());
        }

        [Fact]
        public void ConsentWindowCancelEndsInstallerAndAcceptOpensWizard()
        {
            MethodInfo main = typeof(Global).Assembly.GetType("BIMInstall.Start").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            foreach (string[] args in new[] { new string[0], new[] { "/msi" } })
            {
                // button1 - Отмена, button2 - Принимаю
                foreach (string button in new[] { "button1", "button2" })
                {
                    bool wizard = false;
                    Timer t = new Timer { Interval = 100 };
                    t.Tick += (s, e) =>
                    {
                        Form shown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible);
                        if (shown is Win7) ((Button)shown.Controls[button]).PerformClick();
                        else if (shown != null) { wizard = true; t.Stop(); Application.Exit(); }
                    };
                    t.Start();
                    main.Invoke(null, new object[] { args });
                    t.Stop();
                    Assert.Equal(button == "button2", wizard);
                }
            }
        }

        [Fact]
        public void WindowsMoveInRegistrationOrderFromTheShownOne()
        {
            Form a = new Win1(), b = new Win2(), c = new Win3();
            Global.AddWindow(a);
            Global.AddWindow(b);
            Global.AddWindow(c);
            b.Show();
            Assert.Same(b, Global.GetCurrentWindow());
            Assert.Same(c, Global.GetNextWindow());
            Assert.Same(a, Global.GetPrevWindow());
            b.Hide();
            c.Show();
            Assert.Null(Global.GetNextWindow());
            c.Hide();
            a.Show();
            Assert.Null(Global.GetPrevWindow());
            a.Hide();
        }
    }
}
