using System;
using System.IO;
using System.Reflection;

namespace ElriBex {
    /// <summary>
    /// Получение данных настроек системы из INI-FILE
    /// </summary>
    static class Ini {
        static readonly string FIniName = "ProxyBim.ini";
        /// <summary>
        /// глобальный признак использования прокси сервера
        /// 0 - запрещено; 1 - разрешено
        /// </summary>
        public static int Proxy = 0;
        /// <summary>
        /// адрес Proxy-сервера для работы сервиса
        /// </summary>
        public static string Server = "";
        /// <summary>
        /// Порт Proxy-сервера для работы сервиса
        /// </summary>
        public static int Port = 0;
        /// <summary>
        /// Признак использования пароля 
        /// 0 - не использовать
        /// 1 - использовать
        /// </summary>
        public static int IsPassword = 0;
        /// <summary>
        /// Логин для доступа к Proxy - серверу
        /// </summary>
        public static string Login = "";
        /// <summary>
        /// Пароль для доступа к Proxy - серверу
        /// </summary>
        public static string Password = "";
        /// <summary>
        /// PKey
        /// </summary>
        public static string PKey = FromHex("28405F4163636573735F42696D5F4029");
        /// <summary>
        /// Адрес для обращения в сервис
        /// </summary>
        public static string URL = FromHex("687474703A2F2F38302E37382E3234362E3135342F676574646174617573657266616D696C792E706870");
        public static string URL1 = FromHex("687474703A2F2F3135392E3130302E32392E32392F676574646174617573657266616D696C792E706870");


        /// <summary>
        /// Функция для стандартизированной конвертации любой строки в HEX-формат
        /// </summary>
        /// <param name="s">конвертируемая строка</param>
        /// <returns>строка в HEX-формате</returns>
        public static string ToHex(string s) {
            byte[] bt = System.Text.Encoding.ASCII.GetBytes(s);
            return DataDE.GetHex(bt);
        }

        /// <summary>
        /// Декодировать строку из HEX-формата в стандартную строку
        /// </summary>
        /// <param name="s">декодируемая строка в HEX-формате</param>
        /// <returns>декодированная строка в стандартной кодировке</returns>
        public static string FromHex(string s) {
            byte[] bt = DataDE.ToBytes(s);
            return System.Text.Encoding.ASCII.GetString(bt);
        }

        /// <summary>
        /// Сохранить настройки в INI-file
        /// </summary>
        public static void SaveIni() {
            try {
                string fn = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\DorriTia\\PlugMan\\" + FIniName;
                string s;
                using (StreamWriter sw = new StreamWriter(fn)) {
                    s = "Server=" + Server.ToString();
                    sw.WriteLine(s);
                    s = "Port=" + Port.ToString();
                    sw.WriteLine(s);
                    s = "Login=" + Login.ToString();
                    sw.WriteLine(s);
                    s = "Password=" + Password.ToString();
                    sw.WriteLine(s);
                }
            } catch {
                ;
            }
        }




        /// <summary>
        /// Загрузить ini - требуемые параметры работы с Proxy
        /// </summary>
        public static void LoadIni() {
            try {
                string fn = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\DorriTia\\PlugMan\\" + FIniName;
                string s;
                string[] mass;
                bool need_save = false;//нужна ли перезаписть данных
                if (File.Exists(fn)) {
                    //если файл есть - грузим его
                    using (StreamReader sr = new StreamReader(fn)) {
                        while (!sr.EndOfStream) {
                            s = sr.ReadLine().Trim();
                            mass = s.Split('=');
                            if (mass.Length < 2) continue;
                            if (mass[0] == "Server") {
                                Server = mass[1];
                            }
                            if (mass[0] == "Port") {
                                if (!int.TryParse(mass[1], out Port)) Port = 0;
                            }
                            if (mass[0] == "Login") {
                                Login = mass[1];
                            }
                            if (mass[0] == "Password") {
                                Password = mass[1];
                            }
                            if (mass[0] == "URL") {
                                URL = mass[1];
                                if (URL != Const.URL) {
                                    URL = Const.URL;
                                    need_save = true;
                                }
                            }
                            if (mass[0] == "PKey") {
                                PKey = FromHex(mass[1]);
                            }
                        }
                    }
                    if (need_save) SaveIni();
                }
                //------------- определим параметры доступа к proxy-серверу -----------------------
                if (Login.Trim().Length > 0 && Password.Trim().Length > 0) IsPassword = 1; else IsPassword = 0;
                if (Server.Trim().Length > 0 && Port > 0) Proxy = 1; else Proxy = 0;
            } catch {
                ;
            }

        }

    }

}
