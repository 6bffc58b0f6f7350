/*
 * Opens the shaft form for a hole, with at most one form per document. It creates the request
 * handler and its ExternalEvent and subscribes the idling synchronization. It then either shows a
 * new FrmShaftOpenings or focuses the form already open with this document's title. When other
 * shaft windows are open, the new form is placed 20 pixels left of and 20 pixels below the window
 * chosen from them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DataGridView = System.Windows.Forms.DataGridView;
using DataGridViewCellEventArgs = System.Windows.Forms.DataGridViewCellEventArgs;

namespace TorteVan
{
    public class ShaftOpeningsManager
    {
        public const string FORM_TITLE = "Шахта";
        public ExternalEvent exEvent { get; set; }
        public RequestHandlerShaftOpenings handler { get; set; }
        public DialogResult DR { get; set; }
        private FrmShaftOpenings f1;

        private UIApplication uiapp;
        private UIDocument uidoc;
        private Document doc;
        private IntPtr hwnd;

        public List<Autodesk.Revit.DB.Element> ExistedModelLines { get; set; }
        
        /// <summary>
        /// Stays at Height 0 until a shaft window is measured, so a height of 0 later means no
        /// window was found.
        /// </summary>
        System.Drawing.Rectangle rectLast = new System.Drawing.Rectangle(0, 0, 0, 0);

        public ShaftOpeningsManager(UIApplication UIapp, HoleInfoClass holeInfo)
        {
            uiapp = UIapp;
            uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;

            handler = new RequestHandlerShaftOpenings();
            exEvent = ExternalEvent.Create(handler);
            // Синхронизация шахт в простое (IdlingShaftHoles.holeInfoClass задают команда и обновитель)
            IdlingShaftHoles.Subscribe(uiapp);

            var hwndLastShaft = Util.FindWindowsWithText("Шахта: ");

            if (hwndLastShaft.Count() != 0)
            {
                foreach (var item in hwndLastShaft)
                {
                    System.Drawing.Rectangle rect = new System.Drawing.Rectangle();

                    // If any window's rectangle cannot be read, the constructor returns before
                    // opening or focusing a form.
                    if (!Util.GetWindowRect(new HandleRef(this, item), out rect))
                    {
                        MessageBox.Show(TR.GT("Не удалось получить расположение окна ") + Util.GetWindowText(item));
                        return;
                    }


                    // The first window is taken as is. Each later window replaces it if it lies
                    // further left, and it is checked again for a higher Bottom. For example, a
                    // current Left of 100 is replaced by a window with Left 80.
                    if (rectLast.Height == 0) rectLast = rect;
                    else
                    {
                        if (rect.Left < rectLast.Left) rectLast = rect;
                        if (rect.Bottom < rectLast.Bottom) rectLast = rect;

                    }

                }
            }

            // The title includes the document title, so only a form for this same document is
            // found and focused.
            hwnd = Util.FindWindow(null, "Шахта: " + doc.Title);
            if (hwnd == IntPtr.Zero)
            {
                f1 = new FrmShaftOpenings(holeInfo, handler, exEvent);
                f1.Text = "Шахта: " + doc.Title;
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
