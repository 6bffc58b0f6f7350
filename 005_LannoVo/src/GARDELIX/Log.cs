using System;
using System.IO;
using System.Reflection;
using System.Text;

namespace GARDELIX
{
  public static class Log
  {
    public static string PathToLog;
    public static string Filename;
    static string AssemblyName;
    static string AssemblyDirectory;

    static object sync = new object();
    /// <summary>
    /// Write message of exception to log-file
    /// </summary>
    /// <param name="ex">Exception to write</param>
    public static void Write(
      Exception ex
    )
    {
      try
      {
        Preparation();
        var text = string.Format(
          "[{0:dd.MM.yyy HH:mm:ss.fff}] [{1}.{2}()] {3} \r\n\t\t\tStackTrace:{4}\r\n\t\t\tInnerException:{5}\r\n"
          , DateTime.Now
          , ex.TargetSite.DeclaringType
          , ex.TargetSite.Name
          , ex.Message
          , ex.StackTrace
          , ex.InnerException
        );
        lock (sync)
        {
          File.AppendAllText(Filename, text, Encoding.UTF8);
        }
      }
      catch
      {
      }
    }
    /// <summary>
    /// Write string to log-file
    /// </summary>
    /// <param name="Text">string to write</param>
    public static void WriteT(
      string Text
    )
    {
      try
      {
        Preparation();
        string timeInfo = string.Format("[{0:dd.MM.yyy HH:mm:ss.fff}] {1}\r\n", DateTime.Now, Text);

        lock (sync)
        {
          File.AppendAllText(Filename, timeInfo, Encoding.UTF8);
        }
      }
      catch
      {
      }
    }
    /// <summary>
    /// Write string to log-file
    /// </summary>
    /// <param name="Text">string to write</param>
    /// <param name="AnotherFolderPath">path to disk root folder</param>
    public static void WriteT(
      string Text
      , string AnotherFolderPath
    )
    {
      try
      {
        Preparation(AnotherFolderPath);
        string timeInfo = string.Format("[{0:dd.MM.yyy HH:mm:ss.fff}] {1}\r\n", DateTime.Now, Text);

        lock (sync)
        {
          File.AppendAllText(Filename, timeInfo, Encoding.UTF8);
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Create empty log-file
    /// </summary>
    /// <remarks>After this action you can use static method Log.Filename with full file name</remarks>
    public static void Create()
    {
      Preparation();
      File.AppendAllText(Filename, "", Encoding.UTF8);
    }

    static void Preparation()
    {
      GetAssemblyProperties();

      PathToLog = AssemblyDirectory + "\\DorriTia";
      if (!Directory.Exists(PathToLog))
        Directory.CreateDirectory(PathToLog);
      Filename = Path.Combine(PathToLog, string.Format("{0}_{1:dd.MM.yyy}.log", AssemblyName, DateTime.Now));
    }

    static void Preparation(
      string AnotherFolderPath
    )
    {
      GetAssemblyProperties();

      PathToLog = AnotherFolderPath + "\\DorriTia";
      if (!Directory.Exists(PathToLog))
        Directory.CreateDirectory(PathToLog);
      Filename = Path.Combine(PathToLog, string.Format("{0}_{1:dd.MM.yyy}.log", AssemblyName, DateTime.Now));
    }

    static void GetAssemblyProperties()
    {
      var Assy = Assembly.GetExecutingAssembly();
      var urlBuilder = new UriBuilder(Assy.CodeBase);
      var path = Uri.UnescapeDataString(urlBuilder.Path);
      AssemblyDirectory = Path.GetDirectoryName(path);
      AssemblyName = Assy.GetName().Name;
    }

    /// <summary>
    /// Удаление лог фалов старше указанного количества дней
    /// </summary>
    /// <param name="iDays">Количество дней</param>
    public static void Delete(int iDays)
    {
      try
      {
        Preparation();
        lock (sync)
        {
          DateTime today = DateTime.Today;

          var di = new DirectoryInfo(PathToLog);
          foreach (FileInfo fi in di.EnumerateFiles())
          {
            if (fi.Name.Length == AssemblyName.Length + 15
              && fi.Name.Substring(0, AssemblyName.Length) == AssemblyName)
            {
              string sTmp = Path.GetFileNameWithoutExtension(fi.Name);
              sTmp = sTmp.Substring(sTmp.Length - 10);
              DateTime dt;
              if (DateTime.TryParseExact(sTmp, "dd.MM.yyyy", null, System.Globalization.DateTimeStyles.AssumeLocal, out dt))
                if ((today - dt).Days > iDays)
                  fi.Delete();
            }
          }
        }
      }
      catch
      {
      }
    }
  }
}
