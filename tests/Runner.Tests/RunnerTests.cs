using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Runner.Tests
{
    public class RunnerTests
    {
        [Fact]
        public void RemovesOnlyItsPartForEveryYear()
        {
            string root = Path.Combine(Path.GetTempPath(), "runner-" + Guid.NewGuid().ToString("N"));
            string addins = Path.Combine(root, "appdata", "Autodesk", "Revit", "Addins");
            string y23 = Path.Combine(addins, "2023"), y24 = Path.Combine(addins, "2024");
            foreach (string y in new[] { y23, y24 })
            {
                Directory.CreateDirectory(Path.Combine(y, "DorriTia"));
                foreach (string f in new[] { "BriraRel.dll", "BriraRel.addin", "DorriTia/cdataAR", "DorriTia/gendataAR", "DorriTia/BriraRel.cfg" })
                    File.WriteAllText(Path.Combine(y, f), "x");
            }
            // файлы другого раздела должны остаться
            File.WriteAllText(Path.Combine(y24, "LannoVo.dll"), "x");
            File.WriteAllText(Path.Combine(y24, "LannoVo.addin"), "x");
            File.WriteAllText(Path.Combine(y24, "DorriTia", "cdataCommon"), "x");

            string folder = Path.Combine(root, "DorriTia_AR");
            Directory.CreateDirectory(folder);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Runner.exe"), Path.Combine(folder, "Runner.exe"));
            var info = new ProcessStartInfo(Process.GetCurrentProcess().MainModule.FileName, "\"" + Path.Combine(folder, "Runner.exe") + "\"") { UseShellExecute = false };
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(root, "appdata");
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(info)) { p.WaitForExit(); }

            foreach (string y in new[] { y23, y24 })
            {
                Assert.False(File.Exists(Path.Combine(y, "BriraRel.dll")));
                Assert.False(File.Exists(Path.Combine(y, "BriraRel.addin")));
                Assert.False(File.Exists(Path.Combine(y, "DorriTia", "gendataAR")));
            }
            Assert.False(Directory.Exists(Path.Combine(y23, "DorriTia")));
            Assert.True(File.Exists(Path.Combine(y24, "LannoVo.dll")));
            Assert.True(File.Exists(Path.Combine(y24, "LannoVo.addin")));
            Assert.True(File.Exists(Path.Combine(y24, "DorriTia", "cdataCommon")));
            Assert.False(File.Exists(Path.Combine(y24, "DorriTia", "BriraRel.cfg")));
            Directory.Delete(root, true);
        }
    }
}
