/*
 * Opens or focuses a modeless notes window for the active document, titled "Marks: " plus the
 * document title, and routes double-clicks on its second grid to a Revit external event. The
 * constructor creates the handler and the ExternalEvent before the window opens. The grid callback
 * runs outside Revit's API context, so it can reach the model only by filling the handler and
 * calling exEvent.Raise. Before opening a new window, the constructor scans the notes windows
 * already open so the new one is offset from them rather than stacked on top.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using PrisaVio;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;

namespace LannoVo
{
    class NotesManager
    {
        public const string FORM_TITLE = "Marks";
        private FrmNotes f1 = null;
        public ExternalEvent exEvent { get; set; }
        public RequestHandlerNotes handler { get; set; }
        private UIApplication uiapp;
        private UIDocument uidoc;
        private Autodesk.Revit.DB.Document doc;
        private string curDocTitle;
        private Selection sel;
        private IntPtr hwnd;
        /// <summary>
        /// A height of zero means no other notes window has been found yet. The scan in the
        /// constructor replaces it with a real window rectangle.
        /// </summary>
        private System.Drawing.Rectangle rectLast = new System.Drawing.Rectangle(0,0,0,0);
        public System.Windows.Forms.DialogResult DR { get; set; }
        
        public List<Element> ExistedModelLines { get; set; }

        public NotesManager(UIApplication UIapp)
        {
            uiapp = UIapp;
            uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;
            sel = uidoc.Selection;
            curDocTitle = doc.Title;

            handler = new RequestHandlerNotes();
            exEvent = ExternalEvent.Create(handler);

            // Matches every window whose text contains "Marks: ", including notes windows for
            // other documents.
            var ie = Util.FindWindowsWithText("Marks: ");
           
            if (ie.Count() != 0)
            {
                foreach (var d in ie)
                {
                    var rect = new System.Drawing.Rectangle();
                    if (!(Util.GetWindowRect(new HandleRef(this, d), out rect)))
                    {
                        System.Windows.Forms.MessageBox.Show(TR.GT("Не удалось получить расположение окна ") + Util.GetWindowText(d));
                        // If any window's rectangle can't be read, the constructor returns before
                        // the lookup below, so no notes window is opened or focused.
                        return;
                    }
                    if (rectLast.Height == 0)
                    {
                        rectLast = rect;
                    }
                    else
                    {
                        // A later window replaces the kept one if either its left edge or its
                        // bottom edge is smaller. For example, kept (left 100, bottom 500)
                        // followed by (left 200, bottom 400) switches to the second window.
                        if (rect.Left < rectLast.Left)
                            rectLast = rect;
                        if (rect.Bottom < rectLast.Bottom)
                            rectLast = rect;
                    }
                }
            }
            // An exact title match finds this document's own window, which is focused instead of
            // opening a second window for the same document.
            hwnd = Util.FindWindow(null, "Marks: " + doc.Title);

            if (hwnd == IntPtr.Zero)
            {
                f1 = new FrmNotes(doc);
                f1.Text = "Marks: " + doc.Title;
                if (rectLast.Height != 0)
                {
                    // The new window is placed 20 pixels left of and 20 pixels below the chosen
                    // window's top-left corner.
                    f1.Location = new System.Drawing.Point(rectLast.Location.X - 20, rectLast.Location.Y + 20);
                }
                f1.dgv2.CellDoubleClick += btn3D_EventHandler;
                f1.Show();
            }
            else
            {
                Util.SetFocusToWindow(hwnd);
            }
        }
              
        private void btn3D_EventHandler(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            var rowIndex = e.RowIndex;            
            // Clicks on the header row give a negative index and are ignored.
            if (rowIndex < 0)
            {
                return;
            }
            string guid = f1.guidModel;
            // The first cell holds the note number. Together with the form's guidModel, it
            // identifies the task that the handler looks up.
            string nomer = f1.dgv2.Rows[rowIndex].Cells[0].Value.ToString();
            handler.InputData(guid, nomer);
            handler.Request.Make((int)RequestHandlerNote.Request1);
            // Raise only queues the event. Revit later calls RequestHandlerNotes.Execute, which
            // takes the request made on the line above.
            exEvent.Raise();
        }
    }
}
