using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace BIMInstall
{
    /// <summary>
    /// Общие данные мастера: аргументы, данные установки, язык и порядок окон
    /// </summary>
    public static class Global
    {
        public static string[] Args = new string[0];
        /// <summary>
        /// Папка установщика (в ней данные установки, лицензионные соглашения и файлы плагинов)
        /// </summary>
        public static string RootPath = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Строки файла данных установки
        /// </summary>
        public static List<string> Ilist = File.Exists(RootPath + "BIMInstall.ini") ? File.ReadAllLines(RootPath + "BIMInstall.ini").ToList() : new List<string>();
        public static string Language = new HT().GetLan();

        static List<Form> windows = new List<Form>();

        public static void AddWindow(Form form)
        {
            windows.Add(form);
        }
        /// <summary>
        /// Текущее окно - зарегистрированное окно, которое сейчас показано
        /// </summary>
        public static Form GetCurrentWindow()
        {
            return windows.FirstOrDefault(w => w.Visible);
        }
        public static Form GetNextWindow()
        {
            int i = windows.IndexOf(GetCurrentWindow());
            return i >= 0 && i + 1 < windows.Count ? windows[i + 1] : null;
        }
        public static Form GetPrevWindow()
        {
            int i = windows.IndexOf(GetCurrentWindow());
            return i > 0 ? windows[i - 1] : null;
        }
    }
}
