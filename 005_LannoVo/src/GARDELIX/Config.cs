using System;
using System.IO;
using System.Collections.Generic;
using System.Reflection;

namespace GARDELIX
{
  public class Config
    {
        private string filePath;
        private Dictionary<string, string> d = new Dictionary<string, string>();
    public Config(
      string fileName = ""
    )
        {
            var strExeFilePath = Assembly.GetExecutingAssembly().CodeBase;
            var urlBuilder = new UriBuilder(strExeFilePath);
            var strYear = "2027";
            var roamingPath =
                Environment.GetFolderPath(
                    Environment.SpecialFolder.ApplicationData);
            var pathAddIns =
                roamingPath
                + "\\Autodesk\\Revit\\Addins\\"
                + strYear
                + "\\DorriTia";
            if (!Directory.Exists(pathAddIns))
            {
                var di = new DirectoryInfo(pathAddIns);
                di.CreateSubdirectory("DorriTia");
            }
            var assemblyName =
                Assembly.GetExecutingAssembly().GetName().Name;
            filePath = pathAddIns + "\\" + assemblyName + ".cfg";
            if (!File.Exists(filePath))
                File.Create(filePath).Close();
            var tr = new StreamReader(filePath);
            string s = null;
            while ((s = tr.ReadLine()) != null)
            {
                if (!d.ContainsKey(s))
                    d.Add(s, tr.ReadLine());
                else
                    s = tr.ReadLine();
            }
            tr.Close();
        }
        private void UpdateFile()
        {
            StreamWriter sw = new StreamWriter(filePath);
            foreach (var item in d)
            {
                sw.WriteLine(item.Key);
                sw.WriteLine(item.Value);
            }
            sw.Close();
        }
    public void Write(
      string key,
      string value
    )
        {
            if (d.ContainsKey(key))
                d[key] = value;
            else
                d.Add(key, value);
            UpdateFile();
        }
    public string Read(
      string key,
      string defaultValue = "")
        {
            if (d.ContainsKey(key))
                return d[key];
            else
                return defaultValue;
        }
    }
}
