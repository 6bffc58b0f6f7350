using System.Collections.Generic;

namespace BIMInstall
{
    public static class Common
    {
        /// <summary>
        /// Значение параметра из секции данных установки ([Секция], Параметр=Значение); пустая строка, если его нет
        /// </summary>
        public static string GetValueByParamSection(string section, string param, List<string> ilist)
        {
            bool inSection = false;
            foreach (string line in ilist)
            {
                string s = line.Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    inSection = s.Substring(1, s.Length - 2) == section;
                    continue;
                }
                int pos = s.IndexOf('=');
                if (inSection && pos > 0 && s.Substring(0, pos).Trim() == param)
                    return s.Substring(pos + 1).Trim();
            }
            return "";
        }
    }
}
