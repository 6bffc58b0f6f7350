/*
 * Defines the record for one open connector and the manager that opens the open-connector window
 * for each document. OpenConManager creates a request handler and its external event. It then
 * either places a new FrmOpenCon near other open windows of the same kind or focuses the window
 * already open for this document title. Grid double-clicks and the accept button fill the handler
 * with ids from the chosen row, set the request and raise the event, so every model change happens
 * later in the handler's Execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.UI;
using System.IO;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Mechanical;

namespace MelreRa
{
    /// <summary>
    /// One entry per unconnected connector, as built by GetAllElementsWithConnect. allowable holds
    /// the Да or Нет text, and Con keeps the connector itself.
    /// </summary>
    public class ConnectorInfo
    {
        public Element Element;
        public XYZ point;
        public string nameSystem;
        public string lev;      // уровень
        public string allowable; // допустимый?
        public string Category;
        public Connector Con;
        public ConnectorInfo(Element element, XYZ point, string nameSystem, string lev, string allowable, string category, Connector con)
        {
            this.Element = element;
            this.point = point;
            this.nameSystem = nameSystem;
            this.lev = lev;
            this.allowable = allowable;
            this.Category = category;
            this.Con = con;
        }
    }
    class OpenConManager
    {

        #region Constants

        public const string FORM_TITLE = "Открытые концы";
        FrmOpenCon f1;
        #endregion

        // Revit application and document variables
        UIApplication uiapp;
        UIDocument uidoc;
        Document doc;
        string curDocTitle;
        bool NoOpenDocs;
        Autodesk.Revit.UI.Selection.Selection sel;

        IntPtr hwnd;

        System.Drawing.Rectangle rectLast = new System.Drawing.Rectangle(0, 0, 0, 0);
        public ExternalEvent exEvent { get; set; }
        public RequestHandlerOpenCon handler { get; set; }
        public System.Windows.Forms.DialogResult DR { get; set; }
        public List<Element> ExistedModelLines { get; set; }
        public OpenConManager(UIApplication UIapp)
        {
            this.uiapp = UIapp;
            this.uidoc = uiapp.ActiveUIDocument;
            this.doc = uidoc.Document;
            this.sel = uidoc.Selection;
            this.curDocTitle = doc.Title;
            this.NoOpenDocs = false;

            this.handler = new RequestHandlerOpenCon();
            // The event is bound to this handler once per manager. Raise only queues it; Revit
            // calls the handler's Execute later.
            this.exEvent = ExternalEvent.Create(this.handler);

            // The windows returned for this title prefix are used only to decide where a new
            // window appears.
            var hWinList = Util.FindWindowsWithText("Открытые концы: ");

            if (hWinList.Count() != 0)
            {
                foreach (IntPtr hWin in hWinList)
                {
                    System.Drawing.Rectangle rect = new System.Drawing.Rectangle();
                    if (!Util.GetWindowRect(new System.Runtime.InteropServices.HandleRef(this, hWin), out rect))         
                    {
                        System.Windows.Forms.MessageBox.Show(TR.GT("Не удалось получить расположение окна ") + Util.GetWindowText(hWin));
                        // Returning here ends the constructor before any window is looked up,
                        // created or focused.
                        return;
                    }
                    // The first rectangle is kept as it is. A later one replaces it when its Left
                    // or its Bottom is smaller, so windows with Left 300 and then Left 100 end
                    // with the second kept.
                    if (this.rectLast.Height == 0)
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
          
            // There is one window per document title: if a window with exactly this title exists,
            // it is focused instead of a second one being opened.
            this.hwnd = Util.FindWindow(null, "Открытые концы: " + this.doc.Title);
                                                                                             
            if (this.hwnd == IntPtr.Zero)               // Если нет окна do то создаем окно
            {
                f1 = new FrmOpenCon(doc);
                f1.Text = "Открытые концы: " + this.doc.Title;
                if (this.rectLast.Height != 0)
                    f1.Location = new System.Drawing.Point(this.rectLast.Location.X - 20, this.rectLast.Location.Y + 20);
                f1.dgv2.CellDoubleClick += btn3D_EventHandler;
                f1.BtnTrueClash.Click += BtnTrueClash_Click;
                f1.Show();
            }
            else                                        // Если окно do существует, то сделать окно Активым
            {
                Util.SetFocusToWindow(this.hwnd);
            }
        }

        private void btn3D_EventHandler(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            int targetRowIndex = e.RowIndex;
            // A negative row index comes from double-clicking the header, and it is ignored.
            if (targetRowIndex < 0)
                return;
            // Column 1 holds the element id and column 5 the point text that GetPoint parses. tbx1
            // supplies the cube size, which the handler multiplies by 1000 to get millimetres.
            string idEl = f1.dgv2.Rows[targetRowIndex].Cells[1].Value.ToString();
            string point = f1.dgv2.Rows[targetRowIndex].Cells[5].Value.ToString();

            handler.InputData(idEl, point, this.f1.tbx1.Text);
            handler.Request.Make(RequestIdOpenCon.None);
            exEvent.Raise();
        }
        private void BtnTrueClash_Click(object sender, EventArgs e)         // Допустимый
        {
            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(TR.GT("Действительно этот открытый коннектор допустимый?!"), TR.GT("Сообщение"), System.Windows.Forms.MessageBoxButtons.YesNo);
           

            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                // The row check comes after the confirmation, so with no current row the user
                // still sees the question and then nothing happens.
                if (f1.dgv2.CurrentRow == null)
                    return;
                string idEl = f1.dgv2.Rows[f1.dgv2.CurrentRow.Index].Cells[1].Value.ToString();
                // Column 7 holds the connector id that is appended to the element's list of
                // allowed connectors.
                string idCon = f1.dgv2.Rows[f1.dgv2.CurrentRow.Index].Cells[7].Value.ToString();
                handler.InputData(idEl, idCon, this.f1);
                handler.Request.Make(RequestIdOpenCon.Dopusk);
                exEvent.Raise();
                             
            }
        }
      
    }
}
