/*
 * Opens one hole-placement check window per Revit document, or brings the existing one forward,
 * and turns a row pick in it into a Revit request. The constructor first scans already open
 * windows with the same title prefix to choose a cascade position. It then either focuses the
 * window whose title matches this document, or creates, places and shows a new form and wires its
 * grid double-click and select button to SeeElement. SeeElement hands the first selected row's id
 * and category to the shared RequestHandlerHoles and raises the ExternalEvent, so the Revit-side
 * work runs later, when Revit calls the handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;
using Autodesk.Revit.ApplicationServices;

namespace TorteVan
{
    public class CheckIntersectHolesManager
    {
        public const string FORM_TITLE = "Проверка размещения";

        FrmCheckIntersectHoles f1;
        public ExternalEvent exEvent { get; set; }
        public RequestHandlerHoles handler { get; set; }
        UIApplication uiapp;
        UIDocument uidoc;
        Document doc;
        public DialogResult DR { get; set; }
        IntPtr hwnd;

        /// <summary>
        /// Rectangle of the open window used as the anchor for placing the new form; a Height of 0
        /// means no window has been picked yet.
        /// </summary>
        private System.Drawing.Rectangle rectLast = new System.Drawing.Rectangle(0, 0, 0, 0);

        public CheckIntersectHolesManager(UIApplication UIapp, RequestHandlerHoles _handler, ExternalEvent _exEvent)
        {
            uiapp = UIapp;
            uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;
            handler = _handler;
            exEvent = _exEvent;

            

            // определим положение открытых окон
            IEnumerable<IntPtr> windows = Util.FindWindowsWithText(FORM_TITLE + ": ");
            if (windows.Count() != 0)
            {
                foreach (IntPtr item in windows)
                {
                    System.Drawing.Rectangle rekt = new System.Drawing.Rectangle();
                    // If any window's rectangle cannot be read, the constructor shows a message
                    // and returns before it creates or focuses a form.
                    if (!Util.GetWindowRect(new HandleRef(this, item), out rekt))
                    {
                        MessageBox.Show(TR.GT("Не удалось получить расположение окна ") + Util.GetWindowText(item));
                        return;
                    }
                    if (rectLast.Height == 0) rectLast = rekt;
                    else
                    {
                        // A window replaces the anchor when its left edge or its bottom edge has a
                        // smaller screen coordinate than the current anchor's.
                        if (rekt.Left < rectLast.Left) rectLast = rekt;
                        if (rekt.Bottom < rectLast.Bottom) rectLast = rekt;
                    }
                }
            }

            // An exact title match limits this to one window per document title.
            hwnd = Util.FindWindow(null, FORM_TITLE+": " + doc.Title);
            if (hwnd == IntPtr.Zero)
            {
                f1 = new FrmCheckIntersectHoles(doc, uidoc, handler, exEvent, uiapp);
                f1.Text = FORM_TITLE + ": " + doc.Title;
                if (rectLast.Height != 0)
                {
                    // Cascades from the anchor's top-left corner, 20 pixels left and 20 down: an
                    // anchor at (300, 200) puts the form at (280, 220).
                    f1.Location = new System.Drawing.Point(rectLast.Location.X - 20, rectLast.Location.Y + 20);
                }
                f1.Show();

                // Handlers are attached only to a newly created form; when an existing window was
                // focused instead, f1 stays null.
                f1.dgv1.CellDoubleClick += (sender, e) => SeeElement();
                f1.btnSelect.Click += (sender, e) => SeeElement();
            }
            else
            {
                Util.SetFocusToWindow(hwnd);
            }
        }

        private void SeeElement()
        {
            List<DataGridViewRow> selRows = f1.dgv1.SelectedRows.Cast<DataGridViewRow>().ToList();

            if (selRows.Count > 0)
            {
                // Column 0 holds the element id and column 2 the category; only the first selected
                // row is sent, even when several rows are selected.
                string idStr = selRows[0].Cells[0].Value.ToString();
                string category = selRows[0].Cells[2].Value.ToString();

                bool _three = f1.chbxSeeInThreeD.Checked;

                this.handler.InputData(new List<string>() { idStr, category }, _three);
                // The request kind is set before Raise so the handler knows which action to run
                // when Revit invokes it.
                this.handler.Request.Make(RequestHandlerHolesId.FindSelectIntersectHoles);
                this.exEvent.Raise();

            }
        }

    }
}
