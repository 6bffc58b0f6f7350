using Microsoft.Win32;

namespace Torrefen
{
    /// <summary>
    /// Хранилище языка (HKCU\Software\DorriTia, Lang): его же пишет установщик
    /// </summary>
    public class HT
    {
        const string HKey = @"Software\DorriTia";
        public string GetLan()
        {
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(HKey, false))
            {
                object o = k?.GetValue("Lang");
                return o == null ? "RU" : o.ToString();
            }
        }
        public void SetLan(string lan)
        {
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(HKey))
                k.SetValue("Lang", lan);
        }
    }
}
