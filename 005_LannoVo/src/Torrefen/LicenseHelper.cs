using System.Collections.Generic;
using Microsoft.Win32;

namespace Torrefen
{
    public static class LicenseHelper
    {
        /// <summary>
        /// Лицензия потеряна: в реестре осталась активация модуля, а в файлах лицензии её нет у этого
        /// пользователя (её надо деактивировать, чтобы не занимать лишнее место на сервере)
        /// </summary>
        public static bool CheckLostLicense(string user, string module)
        {
            List<InetData> list = new List<InetData>();
            string u = "", p = "";
            InetLic.GetLicData(list, module, ref u, ref p);
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(Constant.InetLic_HKey, false))
            {
                string r = k?.GetValue(module)?.ToString() ?? "";
                return r.Length > 0 && r != "@@@@@" && !list.Exists(d => d.User == user);
            }
        }
    }
}
