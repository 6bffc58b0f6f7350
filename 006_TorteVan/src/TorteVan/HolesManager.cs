using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TorteVan
{
    /// <summary>
    /// Открывает немодальный менеджер отверстий для активного документа (одно окно на документ) с обработчиком
    /// запросов RequestHandlerHoles и внешним событием; уже открытое окно получает фокус
    /// </summary>
    public class HolesManager
    {
        public const string FORM_TITLE = "Менеджер отверстий";
        public ExternalEvent exEvent { get; set; }
        public RequestHandlerHoles handler { get; set; }
        private FrmManagerHoles f1;
        private UIApplication uiapp;
        private UIDocument uidoc;
        private Document doc;
        private IntPtr hwnd;
        private System.Drawing.Rectangle rectLast = new System.Drawing.Rectangle(0, 0, 0, 0);

        public HolesManager(UIApplication UIapp)
        {
            uiapp = UIapp;
            uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;

            handler = new RequestHandlerHoles();
            exEvent = ExternalEvent.Create(handler);

            var windows = Util.FindWindowsWithText(FORM_TITLE + ": ");
            foreach (var item in windows)
            {
                System.Drawing.Rectangle rect = new System.Drawing.Rectangle();
                if (!Util.GetWindowRect(new HandleRef(this, item), out rect))
                {
                    MessageBox.Show(TR.GT("Не удалось получить расположение окна ") + Util.GetWindowText(item));
                    return;
                }
                if (rectLast.Height == 0) rectLast = rect;
                else
                {
                    if (rect.Left < rectLast.Left) rectLast = rect;
                    if (rect.Bottom < rectLast.Bottom) rectLast = rect;
                }
            }

            hwnd = Util.FindWindow(null, FORM_TITLE + ": " + doc.Title);
            if (hwnd == IntPtr.Zero)
            {
                f1 = new FrmManagerHoles(doc, uidoc, handler, exEvent, uiapp);
                f1.Text = FORM_TITLE + ": " + doc.Title;
                if (rectLast.Height != 0)
                    f1.Location = new System.Drawing.Point(rectLast.Location.X - 20, rectLast.Location.Y + 20);
                f1.Show();
            }
            else
            {
                Util.SetFocusToWindow(hwnd);
            }
        }
    }
}
