using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BIMInstall
{
    /// <summary>
    /// Установка и удаление плагинов в папки надстроек Revit
    /// </summary>
    public static class Installer
    {
        /// <summary>
        /// Запуск из MSI (восстановление или удаление) - с аргументом /msi
        /// </summary>
        public static bool isMSI()
        {
            return Global.Args != null && Global.Args.Any(a => a.Equals("/msi", StringComparison.OrdinalIgnoreCase));
        }

        static string AppData
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); }
        }

        /// <summary>
        /// Папки надстроек Revit для годов из данных установки
        /// </summary>
        static IEnumerable<string> AddinFolders(List<string> ilist)
        {
            return Common.GetValueByParamSection("Common", "Years", ilist).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(y => AppData + @"\Autodesk\Revit\Addins\" + y.Trim() + @"\");
        }

        /// <summary>
        /// Файлы плагинов в папке установщика: сборки и манифесты .addin
        /// </summary>
        static IEnumerable<string> PluginFiles()
        {
            return Directory.GetFiles(Global.RootPath, "*.dll").Concat(Directory.GetFiles(Global.RootPath, "*.addin"));
        }

        /// <summary>
        /// Папки программы удаления (Runner.exe) по разделам
        /// </summary>
        static IEnumerable<string> RunnerFolders(List<string> ilist)
        {
            return Common.GetValueByParamSection("Common", "Uninstall", ilist).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(f => AppData + @"\DorriTia\" + f.Trim() + @"\");
        }

        public static bool Install(List<string> ilist, ref string err)
        {
            try
            {
                foreach (string folder in AddinFolders(ilist))
                {
                    Directory.CreateDirectory(folder);
                    foreach (string file in PluginFiles())
                        File.Copy(file, folder + Path.GetFileName(file), true);
                }
                foreach (string folder in RunnerFolders(ilist))
                {
                    Directory.CreateDirectory(folder);
                    File.Copy(Global.RootPath + "Runner.exe", folder + "Runner.exe", true);
                }
                return true;
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }

        public static bool UnInstall(List<string> ilist, ref string err)
        {
            try
            {
                foreach (string folder in AddinFolders(ilist))
                {
                    foreach (string file in PluginFiles())
                    {
                        string target = folder + Path.GetFileName(file);
                        if (File.Exists(target)) File.Delete(target);
                    }
                }
                foreach (string folder in RunnerFolders(ilist))
                {
                    if (Directory.Exists(folder)) Directory.Delete(folder, true);
                }
                return true;
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }
    }
}
