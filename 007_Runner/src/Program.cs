using System;
using System.IO;
using System.Linq;

namespace Runner
{
    class Program
    {
        /// <summary>
        /// Each year is handled on its own: a failure there is swallowed, so the remaining years
        /// are still cleaned up.
        /// </summary>
        static void Main(string[] args)
        {
            // Имя текущей папки
            string currentFolder = Path.GetFileName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));

            // Определяем варианты по текущей папке
            string dllNameWithoutExt = "";
            string gendataFileName = "";

            // Matching is exact and case-sensitive on the program's own folder name; each name
            // maps to one library name and one data file suffix.
            if (currentFolder == "DorriTia_General")
            {
                dllNameWithoutExt = "LannoVo";
                gendataFileName = "Common"; // для "gendataCommon"
            }
            if (currentFolder == "DorriTia_AR")
            {
                dllNameWithoutExt = "BriraRel";
                gendataFileName = "AR"; // для "gendataAR"
            }
            if (currentFolder == "DorriTia_BIM")
            {
                dllNameWithoutExt = "SolraTro";
                gendataFileName = "Bim"; // для "gendataBim"
            }
            if (currentFolder == "DorriTia_MEP")
            {
                dllNameWithoutExt = "MelreRa";
                // The data file suffix need not match the folder suffix: for DorriTia_MEP the files
                // are cdataIOS and gendataIOS.
                gendataFileName = "IOS"; // для "gendataIOS"
            }
            if (currentFolder == "DorriTia_STR")
            {
                dllNameWithoutExt = "DorriTia_КР";
                gendataFileName = "KR"; // для "gendataKR"
            }
            if (currentFolder == "DorriTia_Hole")
            {
                dllNameWithoutExt = "TorteVan";
                gendataFileName = "Hole"; // для "gendataHole"
            }
            
            // Базовый путь AppData\Roaming\Autodesk\Revit\Addins
            string baseAddinsPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Autodesk\Revit\Addins\";

            // Цикл по годам Revit
            for (int year = 2019; year < 2040; year++)
            {
                // Папка для текущего года
                string appDataPath = baseAddinsPath + year.ToString() + @"\";

                // Путь к DLL
                string dllPath = appDataPath + @"" + dllNameWithoutExt + ".dll";

                // Путь к .addin
                string addinFilePath = appDataPath + @"" + dllNameWithoutExt + ".addin";

                // Удаляем DLL и .addin, если существуют
                try
                {
                    // Checking first means a year with no Revit folder is passed over without an
                    // exception.
                    if (File.Exists(dllPath))
                    {
                        File.Delete(dllPath);
                    }

                    if (File.Exists(addinFilePath))
                    {
                        File.Delete(addinFilePath);
                    }
                }
                catch
                {
                }

                // Теперь удаляем файлы в подпапке "DorriTia" с проверкой существования папки
                try
                {
                    // This block has its own try, so a failed library or manifest delete above
                    // does not skip the data file cleanup for the same year.
                    string dorriTiaFolderPath = appDataPath + @"DorriTia" + @"\";

                    // Проверяем, существует ли папка DorriTia, и удаляем файлы там
                    if (Directory.Exists(dorriTiaFolderPath))
                    {
                        // Удаляем cdataXXX, gendataXXX и XXX.cfg, если существуют
                        string cdataFile = dorriTiaFolderPath + "cdata" + gendataFileName;
                        if (File.Exists(cdataFile))
                        {
                            File.Delete(cdataFile);
                        }

                        string gendataFile = dorriTiaFolderPath + "gendata" + gendataFileName;
                        if (File.Exists(gendataFile))
                        {
                            File.Delete(gendataFile);
                        }

                        // The settings file is named after the library, not the data file suffix,
                        // e.g. DorriTia_КР.cfg.
                        string cfgFile = dorriTiaFolderPath + dllNameWithoutExt + ".cfg";
                        if (File.Exists(cfgFile))
                        {
                            File.Delete(cfgFile);
                        }

                        // Если подпапка DorriTia становится пустой, удаляем её
                        if (!Directory.GetFiles(dorriTiaFolderPath).Any() && !Directory.GetDirectories(dorriTiaFolderPath).Any())
                        {
                            // Only reached once both files and subfolders are found to be absent,
                            // so the folder is removed just when these deletions left it empty.
                            Directory.Delete(dorriTiaFolderPath, true);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
