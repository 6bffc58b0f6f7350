/*
 * Holds proxy and endpoint settings as static fields and moves them between a key=value text file
 * and memory. LoadIni reads the file under the roaming application data folder, then derives the
 * Proxy and IsPassword flags from what it loaded. SaveIni writes Server, Port, Login and Password
 * to a file of the same name next to the executing assembly. ToHex and FromHex convert between
 * ASCII text and hex through DataDE, and FromHex also produces the initial PKey and URL values.
 */
using System;
using System.Text;
using System.Reflection;
using System.IO;

namespace ElriBex
{
  static class Ini
  {
    /// <summary>
    /// Encoding.ASCII turns any non-ASCII character into '?' before the bytes reach DataDE.GetHex.
    /// </summary>
    public static string ToHex(string s)
    {
      byte[] ba = Encoding.ASCII.GetBytes(s);
      return DataDE.GetHex(ba);
    }
    public static string FromHex(string s)
    {
      byte[] ba = DataDE.ToBytes(s);
      return Encoding.ASCII.GetString(ba);
    }
    /// <summary>
    /// Any exception is swallowed, so a caller cannot tell whether the file was written; URL and
    /// PKey are not part of the output.
    /// </summary>
    public static void SaveIni()
    {
      try
      {
        string FullNameIniFile = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + FIniName;
        using (StreamWriter sw = new StreamWriter(FullNameIniFile))
        {
          string buf;
          buf = "Server=" + Server.ToString();
          sw.WriteLine(buf);
          buf = "Port=" + Port.ToString();
          sw.WriteLine(buf);
          buf = "Login=" + Login.ToString();
          sw.WriteLine(buf);
          buf = "Password=" + Password.ToString();
          sw.WriteLine(buf);
        }//using
      }//try
      catch
      {
      }
    }
    static readonly string FIniName = "ProxyBim.ini";
    public static int Proxy = 0;
    public static string Server = "";
    public static int Port = 0;
    public static int IsPassword = 0;
    public static string Login = "";
    public static string Password = "";
    /// <summary>
    /// Initial values come from hex literals through FromHex; LoadIni can later replace PKey from
    /// the file and URL with SolraTro.Const.URL.
    /// </summary>
    public static string PKey = FromHex("504B45595F504C414345484F4C444552");
    public static string URL = FromHex("687474703A2F2F3230332E302E3131332E31302F676574646174617573657266616D696C792E706870");
    public static string URL1 = FromHex("687474703A2F2F3230332E302E3131332E31312F676574646174617573657266616D696C792E706870");

    /// <summary>
    /// Fields keep their current values for any key the file lacks, and a missing file still runs
    /// the flag derivation below; an exception stops the read and leaves fields as far as it got.
    /// </summary>
    public static void LoadIni()
    {
      try
      {
        string roamingFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        string FullNameIniFile = roamingFolder + "\\DorriTia\\PlugMan\\" + FIniName;
        string Line;
        string[] sd;
        if (File.Exists(FullNameIniFile))
        {
          bool wrfile = false;
          using (StreamReader sr = new StreamReader(FullNameIniFile))
          {
            while (!sr.EndOfStream)
            {
              Line = sr.ReadLine().Trim();
              // Splitting on every '=' keeps only the text between the first and second '=', so
              // "Password=a=b" loads as "a"; lines without '=' are skipped.
              sd = Line.Split(new char[1] { '=' });
              if (sd.Length < 2) continue;
              if (sd[0] == "Server")
              {
                Server = sd[1];
              }
              if (sd[0] == "Port")
              {
                // A non-numeric port such as "80a" loads as 0, which later turns Proxy off.
                if (!int.TryParse(sd[1], out Port)) Port = 0;
              }
              if (sd[0] == "Login")
              {
                Login = sd[1];
              }
              if (sd[0] == "Password")
              {
                Password = sd[1];
              }
              if (sd[0] == "URL")
              {
                // A stored URL different from SolraTro.Const.URL is replaced by that constant and
                // the file is marked for rewriting.
                URL = sd[1];
                if (URL != SolraTro.Const.URL)
                {
                  URL = SolraTro.Const.URL;
                  wrfile = true;
                }
              }
              if (sd[0] == "PKey")
              {
                // The file stores PKey hex-encoded, the same form as the field's initial literal.
                PKey = FromHex(sd[1]);
              }
            }//while
          }//using
          if (wrfile)
            SaveIni();
        }//file exists
        // Both values must be non-blank after trimming: Login "u" with Password "  " gives
        // IsPassword 0.
        if (Login.Trim().Length > 0 && Password.Trim().Length > 0)
          IsPassword = 1;
        else
          IsPassword = 0;
        // Server "host" with Port 0 gives Proxy 0; a positive port is required as well.
        if (Server.Trim().Length > 0 && Port > 0)
          Proxy = 1;
        else
          Proxy = 0;
      }
      catch
      {
      }
    }
  }//class
}
