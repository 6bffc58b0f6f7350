/*
 * Shows the candidate hole points for the active document in a FrmSelectPoints window and passes
 * the rows the user selects to the shared RequestHandlerHoles. Unlike the check window, an already
 * open window for the same document title is focused and then closed, and a new form is built from
 * the new point list. The new form is cascaded from an open window with the same title prefix,
 * chosen by its left and bottom edges. Pressing the button or double-clicking a cell sends the
 * selected rows' PotentialPointHoleForTree objects and the 3D checkbox state to the handler and
 * raises the ExternalEvent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Drawing;

namespace TorteVan
{
    class SelectPointsManager
    {
        public const string FORM_TITLE = "Найденные точки для отверстий";

        FrmSelectPoints f1;

        public ExternalEvent exEvent { get; set; }
        public RequestHandlerHoles handler { get; set; }

        UIApplication uiapp;
        UIDocument uidoc;
        Document doc;
        string curDocTitle;
        
        public DialogResult DR { get; set; }

        IntPtr hwnd;

        /// <summary>
        /// Anchor rectangle for cascading; a Height of 0 marks that no window has been picked yet.
        /// </summary>
        private System.Drawing.Rectangle rectLast = new System.Drawing.Rectangle(0, 0, 0, 0);

        public SelectPointsManager(UIApplication UIapp, RequestHandlerHoles handler, ExternalEvent exEvent, List<PointInfoForHole> ListPointsForHoles)
        {
            this.handler = handler;
            this.exEvent = exEvent;
            uiapp = UIapp;
            uidoc = uiapp.ActiveUIDocument;
            if (uidoc != null)
            {
                doc = uidoc.Document;
                this.curDocTitle = doc.Title;
            }

            

            // The scan runs before the old window for this document is closed, so that window's
            // rectangle can still become the anchor.
            IEnumerable<IntPtr> windows = Util.FindWindowsWithText(FORM_TITLE + ": ");
            if (windows.Count() != 0)
            {
                foreach (IntPtr item in windows)
                {
                    System.Drawing.Rectangle rekt = new System.Drawing.Rectangle();
                    if (!Util.GetWindowRect(new HandleRef(this, item), out rekt))
                    {
                        MessageBox.Show(TR.GT("Не удалось получить расположение окна ") + Util.GetWindowText(item));
                        // If a rectangle cannot be read, the constructor stops with a message and
                        // no new form is shown.
                        return;
                    }
                    if (rectLast.Height == 0) rectLast = rekt;
                    else
                    {
                        if (rekt.Left < rectLast.Left) rectLast = rekt;
                        if (rekt.Bottom < rectLast.Bottom) rectLast = rekt;
                    }
                }
            }


            hwnd = Util.FindWindow(null, FORM_TITLE + ": " + curDocTitle);
            if (hwnd != IntPtr.Zero)
            {
                Util.SetFocusToWindow(hwnd);
                // The old window is replaced rather than reused, so the list it showed gives way
                // to ListPointsForHoles.
                Util.CloseWindowByName(FORM_TITLE + ": " + curDocTitle);
            }

            this.f1 = new FrmSelectPoints(ListPointsForHoles, this.doc);
            f1.Text = FORM_TITLE + ": " + curDocTitle;
            // Offsets the form 20 pixels left and 20 down from the anchor's top-left corner.
            if (rectLast.Height != 0) f1.Location = new System.Drawing.Point(rectLast.Location.X - 20, rectLast.Location.Y + 20);
            f1.Show();

            // The button and a cell double-click both run the same SelectElements handler.
            f1.btnSelect.Click += SelectElements;
            f1.dgv1.CellDoubleClick += SelectElements;

        }

        private void SelectElements(object sender, EventArgs e)
        {
            List<PotentialPointHoleForTree> pointsForHoles = GetCheckedPoints(f1.dgv1, doc);

            // With no selected rows, nothing is sent to Revit and the user only gets a message.
            if(pointsForHoles.Count==0)
            {
                MessageBox.Show("Не выбрана ни одна точка!");
                return;
            }
            else
            {
                this.handler.InputData(pointsForHoles, this.f1.chbxSeeInThreeD.Checked);
                // The request id is set before Raise so that the handler, when Revit invokes it,
                // acts on the points just passed in.
                this.handler.Request.Make(RequestHandlerHolesId.CreateHolesSelectedPoints);
                this.exEvent.Raise();
            }
        }

        public List<PotentialPointHoleForTree> GetCheckedPoints(DataGridView dgv, Document doc)
        {
            // The selection is read through each row's Tag, so every selected row must carry a
            // PotentialPointHoleForTree there or the cast throws.
            List<PotentialPointHoleForTree> pointsForHoles = dgv.SelectedRows.Cast<DataGridViewRow>().Select(r => (PotentialPointHoleForTree)r.Tag).ToList();
            return pointsForHoles;
        }
    }
}
