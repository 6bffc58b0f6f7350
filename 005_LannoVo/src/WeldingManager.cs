/*
 * Opens one modeless welding window per Revit document and forwards its button clicks to Revit
 * through an external event. The constructor creates the handler and event and finds welding
 * windows already open so the new one can be cascaded from them. It then shows a new FrmWelding
 * titled with the document name, or focuses the existing window with that title. Click handlers
 * pass the form to the handler, record the request kind and raise the event, so the work runs
 * later in Revit's API context.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Drawing;
using Autodesk.Revit.UI.Selection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Linq;
using System;
using Autodesk.Revit.Exceptions;
using Rectangle = System.Drawing.Rectangle;
using Point = System.Drawing.Point;

namespace LannoVo
{
    internal class WeldingManager
    {
        public const string FORM_TITLE = "Сварка";

        public ExternalEvent exEvent { get; set; }
        public RequestHandlerWelding handler { get; set; }

        public DialogResult DR { get; set; }

        private FrmWelding f1;
        private UIApplication uiapp;
        private UIDocument uidoc;
        private Document doc;

        public List<Element> ExistedModelLines { get; set; }
        IntPtr hwnd;
        Rectangle rectLast = new Rectangle(0, 0, 0, 0);
        public WeldingManager(UIApplication UIapp)
        {
            uiapp = UIapp;
            uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;
            handler = new RequestHandlerWelding();
            exEvent = ExternalEvent.Create(handler);

            // rectLast starts with zero height, which marks it unset; the first window found fills
            // it, and later windows replace it when their left or bottom edge is smaller.
            IEnumerable<IntPtr> windows = Util.FindWindowsWithText("Сварка: ");

            if (windows.Count() != 0)
            {
                foreach (IntPtr point in windows)
                {
                    Rectangle rect = new Rectangle();
                    // If any window position cannot be read, a message is shown and the
                    // constructor returns before a form is created or shown.
                    if (!Util.GetWindowRect(new HandleRef(this, point), out rect))
                    {
                        MessageBox.Show(TR.GT("Не удалось получить расположение окна ") + Util.GetWindowText(point));
                        return;
                    }

                    if (rectLast.Height == 0) rectLast = rect;
                    else
                    {
                        if (rect.Left < rectLast.Left) rectLast = rect;
                        if (rect.Bottom < rectLast.Bottom) rectLast = rect;
                    }
                }
            }

            hwnd = Util.FindWindow(null, "Сварка: " + doc.Title);
            // The title includes the document name, so this code gives each document at most one
            // window; a second request only focuses it.
            if (hwnd == IntPtr.Zero)
            {
                f1 = new FrmWelding(doc);
                f1!.Text = "Сварка: " + doc.Title;
                if (rectLast.Height != 0)
                {
                    // The new window is placed 20 pixels left of and 20 pixels below the chosen
                    // window.
                    f1.Location = new Point(rectLast.Location.X - 20, rectLast.Location.Y + 20);
                }

                //привязка обработчика
                f1.btnAngleSiteVisible!.Click += WeldingByLine;
                f1.btnAngleSiteNotVisible!.Click += WeldingByLine;

                f1.btnAlignSiteVisible!.Click += WeldingByLine;
                f1.btnAlignSiteNoVisible!.Click += WeldingByLine;

                f1.btnAnglePumpVisible!.Click += WeldingByLine;
                f1.btnAnglePumpNoVisible!.Click += WeldingByLine;

                f1.btnAlignPumpVisible!.Click += WeldingByLine;
                f1.btnAlignPumpNoVisible!.Click += WeldingByLine;

                f1.btnUpdateScale!.Click += UpdateScale;

                f1.btnWeldingSection!.Click += WeldingByLine;
                f1.btnWeldingSectionCustom!.Click += WeldingByLine;

                f1.Show();
            }
            else
            {
                Util.SetFocusToWindow(hwnd);
            }
        }

        /// <summary>
        /// All weld and section buttons share this handler; sender is not forwarded, and the
        /// handler receives the whole form instead.
        /// </summary>
        void WeldingByLine(object sender, EventArgs e)
        {
            handler.InputData(f1);
            handler.Request.Make((int)RequesWelding.CreateByLine);
            exEvent.Raise();
        }
        void UpdateScale(object sender, EventArgs e)
        {
            handler.InputData(f1);
            handler.Request.Make((int)RequesWelding.UpdateScale);
            exEvent.Raise();
        }
    }
}
