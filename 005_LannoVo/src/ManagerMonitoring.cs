/*
 * Opens one monitoring window per document and sends its three buttons' work to Revit through an
 * external event. The constructor captures the active document and creates the request handler and
 * its ExternalEvent. It then scans existing windows whose title contains "Manager marks: " to
 * choose where a new window opens. If a window titled for this document is already open, that
 * window gets the focus and no second one is created. Each button reads the grid's current row,
 * hands its cells to the handler with InputData, records a request code and raises the event. The
 * model changes therefore run later in the handler's Execute, not inside the click.
 */
using Autodesk.Revit.UI;
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Point = System.Drawing.Point;
using System.Runtime.InteropServices;

namespace LannoVo
{
    class ManagerMonitoring
    {
        public const string FORM_TITLE = "Manager marks";
        private FrmManagerMonitoring f1 { get; set; }
        UIApplication uiapp { get; set; }
        UIDocument uidoc { get; set; }
        Document doc { get; set; }
        string curDocTitle { get; set; }
        Selection sel { get; set; }
        nint hwnd { get; set; }
        public ExternalEvent exEvent { get; set; }
        public RequestHandlerMonitoring handler { get; set; }
        public DialogResult DR { get; set; }

        /// <summary>
        /// Rectangle picked from the existing monitoring windows. A Height of 0 means no rectangle
        /// has been taken yet.
        /// </summary>
        private Rectangle rectLast = new Rectangle(0, 0, 0, 0);

        public ManagerMonitoring(UIApplication UIapp)
        {
            uiapp = UIapp;
            uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;
            sel = uidoc.Selection;
            curDocTitle = doc.Title;
            handler = new RequestHandlerMonitoring();
            // The handler and the event belong to this manager. Raising exEvent makes Revit call
            // handler.Execute once it can accept API calls.
            exEvent = ExternalEvent.Create(handler);

            IEnumerable<nint> notWindList = Util.FindWindowsWithText("Manager marks: ");

            if (notWindList.Count() != 0)
            {
                foreach (nint nw in notWindList)
                {
                    Rectangle rect = new Rectangle();
                    if (!Util.GetWindowRect(new HandleRef(this, nw),out rect ))
                    {
                        // If any window rectangle cannot be read, the constructor stops here and
                        // no form is created or shown.
                        MessageBox.Show(TR.GT("Не удалось получить расположение окна ") + Util.GetWindowText(nw));
                        return; ;
                    }
                    else
                    {
                        // The first rectangle is taken, then replaced by any later one lying
                        // further left or with a smaller Bottom. E.g. equal-sized windows at
                        // (100,100) and (80,120) give (80,120), so the new form opens at (60,140).
                        if (rectLast.Height == 0) rectLast = rect;
                        else
                        {
                            if (rect.Left < rectLast.Left) rectLast = rect;
                            if (rect.Bottom < rectLast.Bottom) rectLast = rect;
                        }
                    }
                }
            }
            // The exact title ties the window to doc.Title, so documents sharing a title share one
            // window. A zero handle means none is open yet.
            hwnd = Util.FindWindow(null, "Manager marks: " + doc.Title);
            if (hwnd == IntPtr.Zero)
            {
                f1 = new FrmManagerMonitoring(doc);
                f1.Text = "Manager marks: " + doc.Title;
                if (rectLast.Height != 0)
                {
                    // Offsets the new form 20 px left and 20 px down from the chosen window, so
                    // successive windows cascade.
                    f1.Location = new Point(rectLast.Location.X - 20, rectLast.Location.Y + 20);
                }
                //Привязка кнопок
                f1.btnSelect.Click += new EventHandler(btn3D_Click);
                f1.btnSetDifference.Click += new EventHandler(btnSetDif_Click);
                f1.btnStopMonitoring.Click += new EventHandler(btnStopMonitoring_Click);

                f1.Show();
            }
            else //если окно есть, то просто фокусируемся на нем
            {
                Util.SetFocusToWindow(hwnd);
            }
        }

        /// <summary>
        /// Sends the current row to the handler as a Select request. Nothing happens when the grid
        /// has no current row. Cells 0, 2 and 4 must hold values, since a null Value makes ToString
        /// throw.
        /// </summary>
        private void btn3D_Click(object sender, EventArgs e)
        {
            int Index;
            if (f1.dgv2.CurrentRow != null)
            {
                Index = f1.dgv2.CurrentRow.Index;
                if (Index >= 0) //если строка выбрана 
                {
                    string idLink = f1.dgv2.Rows[Index].Cells[0].Value.ToString();
                    string idElement = f1.dgv2.Rows[Index].Cells[2].Value.ToString();
                    string status = f1.dgv2.Rows[Index].Cells[4].Value.ToString();

                    handler.InputData(idLink, idElement,status, f1);
                    handler.Request.Make((int)RequestHandlerMonitor.Select);
                    // Raise only queues the request, and the click returns before any model change
                    // happens.
                    exEvent.Raise();
                }
            }
        }

        /// <summary>
        /// Captures the row the same way as btn3D_Click but sends the SetDiff code. The handler
        /// itself walks every row whose cell 5 is ticked, so the current row only has to exist for
        /// the request to be sent.
        /// </summary>
        private void btnSetDif_Click(object sender, EventArgs e)
        {
            int Index;
            if (f1.dgv2.CurrentRow != null)
            {
                Index = f1.dgv2.CurrentRow.Index;
                if (Index >= 0) //если строка выбрана 
                {
                    string idLink = f1.dgv2.Rows[Index].Cells[0].Value.ToString();
                    string idElement = f1.dgv2.Rows[Index].Cells[2].Value.ToString();
                    string status = f1.dgv2.Rows[Index].Cells[4].Value.ToString();

                    handler.InputData(idLink, idElement, status, f1);
                    handler.Request.Make((int)RequestHandlerMonitor.SetDiff);
                    exEvent.Raise();
                }
            }
        }

        /// <summary>
        /// Sends DeleteMonitoring. As with SetDiff, the handler acts on the ticked rows rather than
        /// on the row captured here.
        /// </summary>
        private void btnStopMonitoring_Click(object sender, EventArgs e)
        {
            int Index;
            if (f1.dgv2.CurrentRow != null)
            {
                Index = f1.dgv2.CurrentRow.Index;
                if (Index >= 0) //если строка выбрана 
                {
                    string idLink = f1.dgv2.Rows[Index].Cells[0].Value.ToString();
                    string idElement = f1.dgv2.Rows[Index].Cells[2].Value.ToString();
                    string status = f1.dgv2.Rows[Index].Cells[4].Value.ToString();

                    handler.InputData(idLink, idElement, status, f1);
                    handler.Request.Make((int)RequestHandlerMonitor.DeleteMonitoring);
                    exEvent.Raise();
                }
            }
        }

    }
}
