/*
 * Starts a hidden cmd.exe that deletes the running executable after a short delay.
 */
using System.Diagnostics;
using System.Windows.Forms;

namespace BIMInstall
{
    public static class DeleteExe
    {
        public static void DeleteExeFile()
        {
            ProcessStartInfo Info = new ProcessStartInfo();
            // choice waits 3 seconds and answers Y by itself before Del runs; the quotes keep a
            // path with spaces as one argument.
            Info.Arguments = "/C choice /C Y /N /D Y /T 3 & Del \"" + Application.ExecutablePath + "\"";
            Info.WindowStyle = ProcessWindowStyle.Hidden;
            Info.CreateNoWindow = true;
            Info.FileName = "cmd.exe";
            Process.Start(Info);
        }
    }
}
