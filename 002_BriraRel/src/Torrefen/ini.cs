using System;
using System.Reflection;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ElriBex;

namespace Torrefen
{
    static class Ini
    {
        #region Const
        public static string ToHex(string s)
        {
            byte[] ba = Encoding.ASCII.GetBytes(s);

            return DataDE.GetHex(ba);
        }

        public static string FromHex(string s)
        {
            byte[] bin = DataDE.ToBytes(s);

            return Encoding.ASCII.GetString(bin);
        }
        #endregion

        #region Static Fields

        /// <summary>
        /// Имя ini-файла.
        /// </summary>
        static readonly string FIniName = "ProxyBim.ini";

        /// <summary>
        /// Использование proxy.
        /// </summary>
        public static int Proxy = 0;

        /// <summary>
        /// Адрес proxy.
        /// </summary>
        public static string Server = "";

        /// <summary>
        /// Порт.
        /// </summary>
        public static int Port = 0;

        /// <summary>
        /// Использование пароля.
        /// </summary>
        public static int IsPassword = 0;

        /// <summary>
        /// Имя пользователя.
        /// </summary>
        public static string Login = "";

        /// <summary>
        /// Пароль.
        /// </summary>
        public static string Password = "";

        public static string PKey = FromHex("28405F4163636573735F42696D5F4029");

        /// <summary>
        /// Адрес страницы на сайте.
        /// </summary>
        public static string URL = "http://203.0.113.10/getuserdata.php";

        /// <summary>
        /// Адрес страницы на сайте.
        /// </summary>
        public static string URL1 = FromHex("687474703A2F2F3135392E3130302E32392E32392F67657475736572646174612E706870");
        #endregion

        #region Static Methods

        /// <summary>
        /// Сохранить в файл.
        /// </summary>
        public static void SaveIni()
        {
            try
            {
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + FIniName;
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(path))
                {
                    string line;

                    line = "Server=" + Server.ToString();
                    file.WriteLine(line);
                    line = "Port=" + Port.ToString();
                    file.WriteLine(line);
                    line = "Login=" + Login.ToString();
                    file.WriteLine(line);
                    line = "Password=" + Password.ToString();
                    file.WriteLine(line);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Загрузить из файла.
        /// </summary>
        public static void LoadIni()
        {
            try
            {
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + FIniName;

                string line;
                string[] dat;
                bool f = false;
                if (File.Exists(path))
                {
                    using (var file = new System.IO.StreamReader(path))
                    {
                        while (file.EndOfStream == false)
                        {
                            line = file.ReadLine().Trim();
                            dat = line.Split('=');
                            if (dat.Length < 2)
                                continue;

                            if (dat[0] == "Server")
                            {
                                Server = dat[1];
                            }
                            if (dat[0] == "Port")
                            {
                                if (!Int32.TryParse(dat[1], out Port))
                                    Port = 0;
                            }
                            if (dat[0] == "Login")
                            {
                                Login = dat[1];
                            }
                            if (dat[0] == "Password")
                            {
                                Password = dat[1];
                            }
                            if (dat[0] == "URL")
                            {
                                URL = dat[1];
                                if (URL != Const.URL)
                                {
                                    URL = Const.URL;
                                    f = true;
                                }
                            }
                            if (dat[0] == "PKey")
                            {
                                PKey = FromHex(dat[1]);
                            }
                        }
                    }

                    if (f)
                        SaveIni();
                }

                if (Login.Trim().Length > 0 && Password.Trim().Length > 0)
                    IsPassword = 1;
                else
                    IsPassword = 0;

                if (Server.Trim().Length > 0 && Port > 0)
                    Proxy = 1;
                else
                    Proxy = 0;
            }
            catch
            {
            }
        }
        #endregion
    }
}
