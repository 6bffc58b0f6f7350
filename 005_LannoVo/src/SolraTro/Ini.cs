using ElriBex;
using System;
using System.IO;
using System.Reflection;

namespace SolraTro
{
  /// <summary>
  /// считывание настроек подключения из файла-ini
  /// </summary>
  static class Ini
  {
    public static int Proxy = 0;
    public static string Server = "";
    public static int Port = 0;
    public static int IsPassword = 0;
    public static string Login = "";
    public static string Password = "";
    public static string PKey = FromHex("28405F4163636573735F42696D5F4029");
    private static readonly string FIniName = "ProxyBim.ini";
    public static string URL_ADSK = FromHex("687474703A2F2F38302E37382E3234362E3135342F676574646174617573657266616D696C796164736B2E706870");
    public static string URL = FromHex("687474703A2F2F38302E37382E3234362E3135342F676574646174617573657266616D696C792E706870");//URL сервера
    public static string URL1 = FromHex("687474703A2F2F3135392E3130302E32392E32392F676574646174617573657266616D696C792E706870");//URL сервера
    public static string ToHex(string s)
    {
      byte[] inp = System.Text.Encoding.ASCII.GetBytes(s);
      return DataDE.GetHex(inp);
    }
    public static string FromHex(string s)
    {
      byte[] inp = DataDE.ToBytes(s);
      return System.Text.Encoding.ASCII.GetString(inp);
    }

    /// <summary>
    /// Запись начальных установок в ini - файл в каталоге сборки
    /// </summary>
    public static void SaveIni()
    {
      try
      {
        string fprogram = Assembly.GetExecutingAssembly().Location;
        string sname = Path.GetDirectoryName(fprogram) + "\\" + Ini.FIniName;
        using (System.IO.StreamWriter sf = new System.IO.StreamWriter(sname))
        {
          string b;
          b = "Server=" + Server.ToString();
          sf.WriteLine(b);
          b = "Port=" + Port.ToString();
          sf.WriteLine(b);
          b = "Login=" + Login.ToString();
          sf.WriteLine(b);
          b = "Password=" + Password.ToString();
          sf.WriteLine(b);
        }
      }
      catch
      {
      }
    }
    /// <summary>
    /// Чтение начальных установок из ini - файла в каталоге DorriTia в %APPDATA% пользователя
    /// </summary>
    public static void LoadIni()
    {
      try
      {
        string roamingPath =
                Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData);
        string sname = roamingPath + "\\DorriTia\\PlugMan\\" + Ini.FIniName;
        if (System.IO.File.Exists(sname))
          using (System.IO.StreamReader sf = new System.IO.StreamReader(sname))
          {
            string s1;
            string[] ss1;
            while (!sf.EndOfStream)
            {
              s1 = sf.ReadLine().Trim();
              ss1 = s1.Split('=');
              if (ss1.Length < 2)
                continue;
              if (ss1[0] == "Server")
              {
                Server = ss1[1];
              }
              if (ss1[0] == "Port")
              {
                if (!int.TryParse(ss1[1], out Port))
                  Port = 0;
              }
              if (ss1[0] == "Login")
              {
                Login = ss1[1];
              }
              if (ss1[0] == "Password")
              {
                Password = ss1[1];
              }
              if (ss1[0] == "URL")
              {
                URL = ss1[1];
                if (URL != Const.URL)
                    URL = Const.URL;
              }
              if (ss1[0] == "PKey")
                PKey = FromHex(ss1[1]);
            }
          }
        if ((Login.Trim().Length > 0) && (Password.Trim().Length > 0))
          IsPassword = 1;
        else
          IsPassword = 0;
        if ((Server.Trim().Length > 0) && (Port > 0))
          Proxy = 1;
        else
          Proxy = 0;
      }
      catch { }
    }
  }
}
