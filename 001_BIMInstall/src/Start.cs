using System;
using System.Windows.Forms;

namespace BIMInstall
{
    static class Start
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Get the cmd arguments
            Global.Args = args;
            // Стили и отрисовка текста задаются до создания первого окна: после него
            // SetCompatibleTextRenderingDefault бросает InvalidOperationException.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Win7 is created before the branch because both paths show it first, as a modal
            // dialog.
            Win7 w7 = new Win7();
            if (Installer.isMSI())
            {
                // если это MSI
                Global.AddWindow(w7);
                // ShowDialog blocks until Win7 is closed or hidden; only then does the main
                // message loop start. Отмена (Abort) ends the installer here.
                if (w7.ShowDialog() == DialogResult.Abort) return;

                Application.Run(new Win5());
            }
            else
            {
                // если обычный EXE, то используем код ниже    
            Global.AddWindow(w7);
            Win1 win1 = new Win1();
            Global.AddWindow(win1);
            // Every remaining wizard window is created and registered with Global before the first
            // one is shown.
            Win2 win2 = new Win2();
            Global.AddWindow(win2);
            Win3 win3 = new Win3();
            Global.AddWindow(win3);
            Win4 win4 = new Win4();
            Global.AddWindow(win4);
            Win5 win5 = new Win5();
            Global.AddWindow(win5);
            Win6 win6 = new Win6();
            Global.AddWindow(win6);

            // Первым показываем окно согласия с лицензионным соглашением и соглашением на обработку ПД
            if (w7.ShowDialog() == DialogResult.Abort) return;

            Application.Run(win1);
        }
        }
    }
}
