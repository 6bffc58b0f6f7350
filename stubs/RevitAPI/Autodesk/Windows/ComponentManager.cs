// Заглушка (stand-in) типа AdWindows Autodesk.Windows.ComponentManager.
using System;

namespace Autodesk.Windows
{
    public static class ComponentManager
    {
        public static RibbonControl Ribbon { get; } = new RibbonControl();
        public static IntPtr ApplicationWindow => IntPtr.Zero;
    }
}
