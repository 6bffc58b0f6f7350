/*
 * Opens one modeless form per document, titled with a localized prefix, ": " and the document
 * title, and wires its OK button to an external event. The constructor first looks at windows with
 * that prefix so it can place a new form near them. It then either focuses the window whose title
 * matches this document or creates the form. Ok_Click hands the form to the handler, queues the
 * request and raises the event, so Revit later runs the handler's Execute.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;

namespace MelreRa
{
    internal class WriteToIsolateManager
    {
        public ExternalEvent exEvent { get; set; }

        public RequestHandlerWriteToIsolate handler { get; set; }

        private FrmWriteToIsolate f1;
        private UIApplication uiapp;
        private UIDocument uidoc;
        private Document doc;
        private string curDocTitle;
        private Autodesk.Revit.UI.Selection.Selection sel;

        public List<Element> ExistedModelLines { get; set; }    //List of existed model lines

        public DialogResult DR { get; set; }

        private nint hwnd;
        public string FORM_TITLE = "Запись в изоляцию";
        private System.Drawing.Rectangle rectLast = new System.Drawing.Rectangle(0, 0, 0, 0);

        // ---------------------------------------------
        public WriteToIsolateManager(UIApplication UIapp)
        {

            FORM_TITLE = TR.GT("Запись в изоляцию");

            uiapp = UIapp;
            uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;
            sel = uidoc.Selection;
            curDocTitle = doc.Title;

            // *** инициализация
            handler = new RequestHandlerWriteToIsolate();
            // Each manager has its own handler and event, and a newly created form's button uses
            // this pair.
            exEvent = ExternalEvent.Create(handler);

            IEnumerable<nint> topForms = Util.FindWindowsWithText(FORM_TITLE + ": ");

            if (topForms.Count() != 0)
            {
                foreach (IntPtr ptr in topForms)
                {
                    System.Drawing.Rectangle rectW = new System.Drawing.Rectangle();

                    if (!Util.GetWindowRect(new HandleRef(this, ptr), out rectW))
                    {
                        MessageBox.Show(TR.GT("Не удалось получить расположение окна ") + Util.GetWindowText(ptr));
                        // Returning here leaves the constructor without creating or focusing any
                        // form.
                        return;
                    }

                    // A zero height means no window has been chosen yet. The two tests run
                    // separately, so a window further left or with a higher bottom edge replaces
                    // the choice. With rects at left 100 and then left 50, the second one is
                    // taken.
                    if (rectLast.Height == 0)
                        rectLast = rectW;
                    else
                    {
                        if (rectW.Left < rectLast.Left)
                            rectLast = rectW;

                        if (rectW.Bottom < rectLast.Bottom)
                            rectLast = rectW;
                    }
                }
            }

            // A form already open for this exact document is focused instead of a second one being
            // opened.
            hwnd = Util.FindWindow(null, FORM_TITLE + ": " + doc.Title);

            // не существует ! - создаем 
            if (hwnd == IntPtr.Zero)
            {
                f1 = new FrmWriteToIsolate(doc);
                f1.Text = FORM_TITLE + ": " + doc.Title;

                // The new form is offset 20 pixels left and 20 pixels down from the chosen window,
                // so (300, 150) becomes (280, 170).
                if (rectLast.Height != 0)
                    f1.Location = new System.Drawing.Point(rectLast.Location.X - 20, rectLast.Location.Y + 20);

                f1.btnOk.Click += new System.EventHandler(this.Ok_Click);
                f1.Show();
            }
            else
            {
                Util.SetFocusToWindow(hwnd);
            }
        }


        /// <summary>
        /// Runs on the UI thread, so it only queues the request and raises the event; the model is
        /// changed later in the handler's Execute.
        /// </summary>
        private void Ok_Click(object sender, EventArgs e)
        {

            handler.InputData(f1);

            handler.Request.Make((int)RequestIdWriteToIsolate.HandleRequest1);

            //invoke an external event
            exEvent.Raise();
        }
    }
}
