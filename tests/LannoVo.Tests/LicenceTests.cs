using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Torrefen;
using Xunit;

namespace LannoVo.Tests
{
    /// <summary>
    /// Решения проверки лицензии на компьютере без лицензии: ни одно не пропускает команду.
    /// Ключей тесты не делают.
    /// </summary>
    public class LicenceTests
    {
        static LicenceTests()
        {
            // реестр Mono (~/.mono/registry) и AppData - во временной папке
            string tmp = Path.Combine(Path.GetTempPath(), "LannoVoTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tmp);
            Environment.SetEnvironmentVariable("HOME", tmp);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", tmp);
        }

        // файлы рядом со сборкой так же, как их строит код (Windows-путь)
        static string DllFile(string name) => Path.GetDirectoryName(typeof(LicWorker).Assembly.Location) + "\\DorriTia\\" + name;

        static bool Passes(int r) => Math.Abs(r) == 1 || r == 2 || r == 3;

        static string Text(Form f, string name) => f.Controls.Find(name, true)[0].Text;

        [Fact]
        public void Command_WithoutLicence_ShowsActivationAndFails()
        {
            UIApplication uiapp = new UIApplication(new Autodesk.Revit.ApplicationServices.Application());
            uiapp.ActiveUIDocument = new UIDocument(new Autodesk.Revit.DB.Document(uiapp.Application));
            string shown = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                Form f = Application.OpenForms.Cast<Form>().Single();
                shown = f.GetType().Name + ": " + Text(f, "La");
                f.Close();
            };
            timer.Start();
            string message = "";
            Assert.Equal(Result.Failed, new PinElements().Execute(new ExternalCommandData(uiapp), ref message, new Autodesk.Revit.DB.ElementSet()));
            Assert.Equal("FActivateN: НЕ ВЫПОЛНЕНА", shown);
        }

        [Fact]
        public void NoLicence_Refused_DialogShowsRequestCode()
        {
            Assert.False(Passes(LicWorker.IsLicValid("LannoVo")));
            using (FActivateN f = new FActivateN("LannoVo"))
            {
                Assert.Equal("НЕ ВЫПОЛНЕНА", Text(f, "La"));
                Assert.Equal(LicWorker.GetKod(), Text(f, "Kod"));
                Assert.NotEmpty(Text(f, "Kod"));
            }
        }

        [Fact]
        public void UnreadableKeyFile_Refused_AndNotSaved()
        {
            LicWorker.IsLicValid("LannoVo");
            string file = DllFile(LicWorker.FLicName);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            try
            {
                File.WriteAllText(file, "ZZ-not-a-key\n");
                Assert.False(Passes(LicWorker.IsLicValid("LannoVo")));
                // ключ не этого компьютера не сохраняется поверх
                Assert.NotEqual(1, LicWorker.SaveLic("not-a-key-either"));
                Assert.Equal("ZZ-not-a-key", LicWorker.GetLic());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void LicenceServerRefusing_Refused()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            new Thread(() => LicServer.Program.Main(new[] { port.ToString() })) { IsBackground = true }.Start();
            Thread.Sleep(300);

            string file = DllFile("RlocLic.lic");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            try
            {
                File.WriteAllText(file, "Server=127.0.0.1\nPort=" + port + "\nLannoVo=1\n");
                Assert.False(Passes(LicWorker.IsLicValid("LannoVo")));
                using (FActivateN f = new FActivateN("LannoVo"))
                    Assert.Equal("LannoVo НЕ АКТИВИРОВАН. Все лицензии заняты", Text(f, "Act_Loc"));
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
