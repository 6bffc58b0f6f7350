using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DorriTia_Библиотека
{
    /// <summary>
    /// Поиск и управление окнами надстроек (немодальные формы ищутся по заголовку)
    /// </summary>
    public static class Util
    {
        // открытые формы процесса
        static IEnumerable<Form> Forms => Application.OpenForms.Cast<Form>().ToList();

        /// <summary>
        /// Окна, заголовок которых начинается с текста
        /// </summary>
        public static IEnumerable<IntPtr> FindWindowsWithText(string text)
        {
            return Forms.Where(f => f.Text.StartsWith(text)).Select(f => f.Handle).ToList();
        }

        /// <summary>
        /// Окно с заголовком windowName; IntPtr.Zero, если его нет
        /// </summary>
        public static IntPtr FindWindow(string className, string windowName)
        {
            Form f = Forms.FirstOrDefault(x => x.Text == windowName);
            return f == null ? IntPtr.Zero : f.Handle;
        }

        public static bool GetWindowRect(HandleRef hWnd, out Rectangle rect)
        {
            Control c = Control.FromHandle(hWnd.Handle);
            rect = c == null ? Rectangle.Empty : c.Bounds;
            return c != null;
        }

        public static string GetWindowText(IntPtr hWnd)
        {
            Control c = Control.FromHandle(hWnd);
            return c == null ? "" : c.Text;
        }

        /// <summary>
        /// Показать окно и передать ему фокус
        /// </summary>
        public static void SetFocusToWindow(IntPtr hWnd)
        {
            if (Control.FromHandle(hWnd) is Form f)
            {
                if (f.WindowState == FormWindowState.Minimized) f.WindowState = FormWindowState.Normal;
                f.Activate();
            }
        }

        public static void SetForegroundWindow(IntPtr hWnd)
        {
            SetFocusToWindow(hWnd);
        }

        /// <summary>
        /// Закрыть окно с заголовком name
        /// </summary>
        public static void CloseWindowByName(string name)
        {
            foreach (Form f in Forms.Where(x => x.Text == name))
                f.Close();
        }
    }
}
