using ElriBex;
using System;
using System.Text;
using System.IO;
using System.Reflection;

namespace PrisaVio
{
    // чтение INI файла
    internal static class Ini
    {
        private static readonly string FIniName = "ProxyBim.ini";

        //параметры прокси сервера
        public static int Proxy = 0;
        public static string Server = "";
        public static int Port = 0;
        public static int IsPassword = 0;
        public static string Login = "";
        public static string Password = "";
        public static string PKey = FromHex("28405F4163636573735F42696D5F4029");
        //URL web-сервера
        public static string URL = FromHex("687474703A2F2F38302E37382E3234362E3135342F67657464617461757365726E6F7465732E706870");
        // резервный web-сервер
        public static string URL1 = FromHex("687474703A2F2F3135392E3130302E32392E32392F67657464617461757365726E6F7465732E706870");

        public static string ToHex(string s)
        {
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(s);
            return DataDE.GetHex(bytes);
        }
        public static string FromHex(string s)
        {
            byte[] bytes = DataDE.ToBytes(s);
            string str = System.Text.Encoding.ASCII.GetString(bytes);
            return str;
        }

        //сохранить INI-файл
        public static void SaveIni()
        {
            try
            {
                string path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + FIniName;
                using (StreamWriter outputFile = new StreamWriter(path))
                {
                    string sbuf = "Server=" + Server.ToString();
                    outputFile.WriteLine(sbuf);
                    sbuf = "Port=" + Port.ToString();
                    outputFile.WriteLine(sbuf);
                    sbuf = "Login=" + Login.ToString();
                    outputFile.WriteLine(sbuf);
                    sbuf = "Password=" + Password.ToString();
                    outputFile.WriteLine(sbuf);
                }
            }
            catch { }
        }
        //загрузить INI-файл
        public static void LoadIni()
        {
            //чтение INI-файла
            try
            {
                string appdir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                string path = appdir + "\\DorriTia\\PlugMan\\" + FIniName;
                if (File.Exists(path))
                {
                    string strbuf;
                    string[] vals;
                    using (StreamReader inputFile = new StreamReader(path))
                    {
                        while (!inputFile.EndOfStream)
                        {
                            strbuf = inputFile.ReadLine().Trim();
                            vals = strbuf.Split('=');
                            if (vals.Length >= 2)
                            {
                                if (vals[0] == "Server")
                                {
                                    Server = vals[1];
                                }
                                if (vals[0] == "Port")
                                {
                                    if (!int.TryParse(vals[1], out Port)) Port = 0;
                                }
                                if (vals[0] == "Login")
                                {
                                    Login = vals[1];
                                }
                                if (vals[0] == "Password")
                                {
                                    Password = vals[1];
                                }
                                if (vals[0] == "URL")
                                {
                                    URL = vals[1];
                                    if (URL != Const.URL) URL = Const.URL;
                                }
                                if (vals[0] == "PKey")
                                {
                                    PKey = FromHex(vals[1]);
                                }
                            }
                        }
                    }
                }
                if (Login.Trim().Length > 0 && Password.Trim().Length > 0) IsPassword = 1;
                else IsPassword = 0;
                if (Server.Trim().Length > 0 && Port > 0) Proxy = 1;
                else Proxy = 0;
            }
            catch { }
        }
    }
}
