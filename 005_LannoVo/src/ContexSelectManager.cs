/*
 * Opens one context-selection window per document title, or brings an existing one forward, and
 * turns its button clicks into Revit external-event requests. The constructor creates the handler
 * and its ExternalEvent, then looks at windows that share the title prefix to place the new form
 * offset from one of them. It builds the form only when no window with this document's exact title
 * exists. Each click handler passes the manager and form to the handler, stores a request id and
 * raises the event, so the work runs later, when Revit calls the handler, rather than during the
 * click.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;

namespace LannoVo
{
    internal class ContexSelectManager
    {
        public const string FORM_TITLE = "Context selection";
        private FrmContexSelect f1;

        private UIApplication uiapp;
        private UIDocument uidoc;
        private Document doc;

        private IntPtr hwnd;

        /// <summary>
        /// This is created once in the constructor. Raise only queues the request, and Revit runs
        /// the handler when it can accept API calls.
        /// </summary>
        public ExternalEvent exEvent { set; get; }
        public RequestHandlerContexSelect handler { set; get; }


        public DialogResult DR { set; get; }

        public List<Element> ExistedModelLines { get; set; }

        private Rectangle rectLast = new Rectangle();

        public ContexSelectManager(UIApplication UIapp)
        {
            uiapp = UIapp;
            uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;

            handler = new RequestHandlerContexSelect();
            exEvent = ExternalEvent.Create(handler);


            // The windows found for the shared title prefix, whatever document they belong to,
            // supply the rectangle used to place the new form.
            var hwnd1 = Util.FindWindowsWithText("Context selection: ");
            if (hwnd1.Count() != 0)
            {
                foreach (var item in hwnd1)
                {
                    Rectangle rect = new Rectangle();
                    if (!Util.GetWindowRect(new HandleRef(this, item), out rect))
                    {
                        MessageBox.Show(TR.GT("Не удалось получить расположение окна ") + Util.GetWindowText(item));
                        // If any window's rectangle can't be read, the constructor returns before
                        // creating or focusing a form, so nothing opens.
                        return;
                    }


                    // A zero height marks rectLast as unset, so the first window is taken as it
                    // is. Each later window replaces it when it lies further left or has a smaller
                    // Bottom. For example, with A (left 100, bottom 500) and then B (left 200,
                    // bottom 400), B wins on bottom.
                    if (rectLast.Height == 0)
                        rectLast = rect;
                    else
                    {
                        if (rect.Left < rectLast.Left)
                            rectLast = rect;
                        if (rect.Bottom < rectLast.Bottom)
                            rectLast = rect;

                    }

                }
            }






            // This is an exact title match: if a window is already open for this document, it is
            // focused instead of a second form being made.
            hwnd = Util.FindWindow(null, "Context selection: " + doc.Title);

            if (hwnd == (IntPtr)0)
            {

                f1 = new FrmContexSelect(doc, uidoc);

                f1.Text = "Context selection: " + doc.Title;

                // Точка окна под прошлым окном
                if (rectLast.Height != 0)
                {
                    // The new form sits 20 pixels left of and 20 pixels below the chosen window's
                    // top-left corner.
                    f1.Location = new Point(rectLast.Location.X - 20, rectLast.Location.Y + 20);
                }


                f1.btnIsolate.Click += new EventHandler(btnIsolate_Clic);
                f1.btnSelect.Click += new EventHandler(btnSelect_Clic);
                f1.btnHide.Click += new EventHandler(btnHide_Clic);
                f1.btnHideByFilter.Click += new EventHandler(btnHideByFilter_Clic);
                f1.btnPin.Click += new EventHandler(btnPin_Clic);
                f1.btnUnPin.Click += new EventHandler(btnUnPin_Clic);
                f1.btnEscape.Click += new EventHandler(btnEscape_Clic);

                f1.Show();
            }
            else
            {
                Util.SetFocusToWindow(hwnd);
            }

        }




        /// <summary>
        /// Every button handler follows the same order. The manager, form and request id are stored
        /// before Raise, so they are in place when the queued handler runs.
        /// </summary>
        private void btnIsolate_Clic(object sender, EventArgs e)
        {
            handler.InputData(this, f1);
            handler.Request.Make((int)RequestIdContexSelect.activatedIsolate);
            exEvent.Raise();
        }

        private void btnSelect_Clic(object sender, EventArgs e)
        {
            handler.InputData(this, f1);
            handler.Request.Make((int)RequestIdContexSelect.selectElem);
            exEvent.Raise();
        }

        private void btnHide_Clic(object sender, EventArgs e)
        {
            handler.InputData(this, f1);
            handler.Request.Make((int)RequestIdContexSelect.hideElem);
            exEvent.Raise();
        }

        private void btnHideByFilter_Clic(object sender, EventArgs e)
        {
            handler.InputData(this, f1);
            handler.Request.Make((int)RequestIdContexSelect.hideByFilter);
            exEvent.Raise();
        }

        private void btnPin_Clic(object sender, EventArgs e)
        {
            handler.InputData(this, f1);
            handler.Request.Make((int)RequestIdContexSelect.Pin);
            exEvent.Raise();
        }
        private void btnUnPin_Clic(object sender, EventArgs e)
        {
            handler.InputData(this, f1);
            handler.Request.Make((int)RequestIdContexSelect.UnPin);
            exEvent.Raise();
        }
        private void btnEscape_Clic(object sender, EventArgs e)
        {
            handler.InputData(this, f1);
            handler.Request.Make((int)RequestIdContexSelect.Escape);
            exEvent.Raise();
        }





    }
}
