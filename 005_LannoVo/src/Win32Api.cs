using System.Threading.Tasks;
using System.Windows.Forms;

namespace LannoVo
{
    /// <summary>
    /// Нажатие кнопок в окнах Revit без пользователя
    /// </summary>
    public static class Win32Api
    {
        /// <summary>
        /// Ждёт появления окна Revit (версии version) и нажимает в нём OK
        /// </summary>
        public static async Task ClickOk(string version = null)
        {
            string title = version == null ? "Revit" : "Autodesk Revit " + version;
            for (int i = 0; i < 50; i++)
            {
                await Task.Delay(100);
                foreach (IntPtr h in Util.FindWindowsWithText(title))
                    if (Control.FromHandle(h) is Form f && f.AcceptButton != null)
                    {
                        f.AcceptButton.PerformClick();
                        return;
                    }
            }
        }
    }
}
