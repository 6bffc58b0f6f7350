/*
 * Declares the request codes that the welding, context-select, monitor and note handlers switch
 * on. It also declares the numeric status codes for acceptance, completion and history-entry
 * kinds, and a user32 ShowWindow import with its show-state constants.
 */
namespace LannoVo
{
    internal enum RequesWelding
    {
        CreateByLine,
        UpdateScale,
        CreateByPoint
    }

    internal enum RequestContexSelect
    {
        Isolate,
        Select,
        Hide,
        Filter,
        Pin,
        UnPin,
        Escape
    }

    /// <summary>
    /// Запросы панели контекстного фильтра: значения совпадают с RequestContexSelect обработчика;
    /// none (-1) - общий для всех FormRequest признак "запроса нет", не совпадающий ни с одним действием
    /// </summary>
    internal enum RequestIdContexSelect
    {
        none = -1,
        activatedIsolate,
        selectElem,
        hideElem,
        hideByFilter,
        Pin,
        UnPin,
        Escape
    }

    internal enum RequestHandlerMonitor
    {
        Select,
        SetDiff,
        DeleteMonitoring
    }

    internal enum RequestHandlerNote
    {
        None,
        Request1
    }

    internal enum RequestIdClash
    {
        None
    }

    /// <summary>
    /// Numbering starts at 1, so default(TypeAcceptable), which is 0, matches no named member.
    /// </summary>
    public enum TypeAcceptable
    {
        Yes = 1,
        No = 2
    }

    public enum TypeDone
    {
        Yes = 1,
        No = 2
    }

    public enum TypeStory
    {
        comment = 1,
        done = 2,
        acceptable = 3,
        responsible = 4
    }

    public static class WinApi
    {
        /// <summary>
        /// Win32 ShowWindow returns nonzero if the window was visible before the call, not whether
        /// the call succeeded. nCmdShow takes one of the Windows constants below.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ShowWindow")]
        public static extern bool ShowWindow(System.IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// The values are the Win32 SW_HIDE, SW_SHOWNORMAL, SW_SHOWMAXIMIZED, SW_SHOW and
        /// SW_RESTORE codes.
        /// </summary>
        public static class Windows
        {
            public const int NORMAL = 1;
            public const int HIDE = 0;
            public const int RESTORE = 9;
            public const int SHOW = 5;
            public const int MAXIMIXED = 3;
        }
    }
}
