using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Autodesk.Revit.DB;

namespace SolraTro
{
    /// <summary>
    /// Модели из списков: есть ли файл, когда он сохранён, какие рабочие наборы открыть
    /// </summary>
    public static class HelpWorkWithModels
    {
        /// <summary>
        /// Есть ли модель (путь уже с разделителем на конце)
        /// </summary>
        public static bool CheckExistModel(string path, string file)
        {
            return GetLastSaveModel(path, file, Constant.versionRevit).Year != 1601;
        }

        /// <summary>
        /// Дата последнего сохранения модели; 1601 год - модель не найдена.
        /// Модель на Revit Server (путь с RSN) спрашивается у его REST-службы версии ver
        /// </summary>
        public static DateTime GetLastSaveModel(string path, string file, string ver)
        {
            if (!path.Contains("RSN")) return File.GetLastWriteTime(path + file);
            // RSN://сервер/папка/модель.rvt
            string[] parts = (path + file).Substring(6).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                using (WebClient wc = new WebClient())
                {
                    wc.Headers.Add("User-Name", Environment.UserName);
                    wc.Headers.Add("User-Machine-Name", Environment.MachineName);
                    wc.Headers.Add("Operation-GUID", Guid.NewGuid().ToString());
                    string info = wc.DownloadString("http://" + parts[0] + "/RevitServerAdminRESTService" + ver + "/AdminRESTService.svc/" + string.Join("|", parts.Skip(1)) + "/modelInfo");
                    long ms = long.Parse(Regex.Match(info, @"DateModified"":""\\/Date\((\d+)").Groups[1].Value);
                    return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ms).ToLocalTime();
                }
            }
            catch
            {
                return DateTime.FromFileTime(0);
            }
        }

        /// <summary>
        /// Строки списка моделей: xlsx - лист sheetName (пустое имя - первый лист) через Excel до первой
        /// пустой ячейки в столбце A, csv - поля через ';' в кодировке Windows-1251; пустые строки пропускаются
        /// </summary>
        public static List<string[]> ReadListModels(string path, string sheetName, int columns)
        {
            List<string[]> rows = new List<string[]>();
            if (string.IsNullOrEmpty(path) || !File.Exists(path)) return rows;
            if (Path.GetExtension(path) == ".csv")
            {
                foreach (string line in File.ReadAllText(path, Encoding.GetEncoding(1251)).Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None))
                {
                    string[] values = line.Split(';');
                    if (!string.IsNullOrEmpty(values[0])) rows.Add(Enumerable.Range(0, columns).Select(i => i < values.Length ? values[i] : "").ToArray());
                }
                return rows;
            }
            dynamic app = null;
            try
            {
                // Позднее связывание
                Type excelAppType = Type.GetTypeFromProgID("Excel.Application");
                if (excelAppType == null)
                    throw new Exception("Excel не установлен.");
                app = Activator.CreateInstance(excelAppType);
                dynamic sheets = app.Workbooks.Open(path).Sheets;
                for (int sheetIndex = 1; sheetIndex < sheets.Count + 1; sheetIndex++)
                {
                    if (!string.IsNullOrEmpty(sheetName) ? sheets[sheetIndex].Name != sheetName : sheetIndex > 1) continue;
                    for (int rowIndex = 1; !string.IsNullOrEmpty(sheets[sheetIndex].Cells[rowIndex, 1].Text); rowIndex++)
                        rows.Add(Enumerable.Range(1, columns).Select(c => (string)sheets[sheetIndex].Cells[rowIndex, c].Text).ToArray());
                }
                app.Quit();
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Не удалось открыть документ Excel!"));
            }
            return rows;
        }

        /// <summary>
        /// Настройка открытия модели: synced - модель совместная; при closeWorksets закрываются
        /// рабочие наборы, в имени которых есть одна из строк списка
        /// </summary>
        public static void CloseWorksets(string pathModel, string nameModel, ModelPath modelPath, ref bool synced, List<string> ListWorksetsClose, ref OpenOptions option, bool closeWorksets)
        {
            synced = WorkWithModelHelp.IsSharedModel(modelPath, pathModel, nameModel);
            if (!synced || !closeWorksets) return;
            List<WorksetId> worksetsForOpen = WorksharingUtils.GetUserWorksetInfo(modelPath)
                .Where(x => WorkWithModelHelp.NotContainsAny(x.Name, ListWorksetsClose)).Select(x => x.Id).ToList();
            WorksetConfiguration worksetConfig = new WorksetConfiguration(WorksetConfigurationOption.CloseAllWorksets);
            if (worksetsForOpen.Count > 0) worksetConfig.Open(worksetsForOpen);
            option.SetOpenWorksetsConfiguration(worksetConfig);
        }
    }
}
