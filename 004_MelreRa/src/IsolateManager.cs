/*
 * Opens a modeless window for the active Revit document that lists pipes and ducts, and turns its
 * button clicks into model changes run through a Revit external event. The constructor takes the
 * active document, creates the request handler and its ExternalEvent, and places the new window
 * offset from other windows with the same title prefix. If a window for this document is already
 * open, it focuses that window instead. Each button handler copies five cell values from the
 * current grid row into handler.InputData, sets the request kind with handler.Request.Make, and
 * calls exEvent.Raise so Revit runs the handler later. Adding insulation first goes through a
 * modal type-picker dialog, and its OK button sends the request.
 */
#region Namespaces

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#endregion

namespace MelreRa
{
    class IsolateManager
    {
        UIApplication uiapp;
        UIDocument uidoc;
        Document doc;
        string curDocTitle;
        bool NoOpenDocs;
        Selection sel;//Отвечает за интерфейс для выбора элементов в Revit, например, при помощи pickElement()
        /// <summary>
        /// Height 0 marks that no matching window has been measured yet, and the constructor relies
        /// on that marker.
        /// </summary>
        private System.Drawing.Rectangle rectLast = new System.Drawing.Rectangle(0, 0, 0, 0);
        /// <summary>
        /// Handle of a window titled for this exact document; IntPtr.Zero means no such window was
        /// found.
        /// </summary>
        IntPtr hwnd;
        public ExternalEvent exEvent { get; set; }
        public RequestHandlerIsolate handler { get; set; }
        public DialogResult DR { get; set; }
        public List<Element> ExistedModelLines { get; set; }
        public const string FORM_TITLE = "Менеджер изоляции";
        FrmAddIsolate f1;//Объявление главного окна
        FrmSelectInsType f2;//Объявление окна выбора типоразмера изоляции

        public IsolateManager(Autodesk.Revit.UI.UIApplication UIapp)
        {
            uiapp = UIapp;
            uidoc = uiapp.ActiveUIDocument;
            doc = uidoc.Document;
            sel = uidoc.Selection;
            curDocTitle = doc.Title;
            NoOpenDocs = false;
            handler = new RequestHandlerIsolate();
            // Model changes are not made inside the WinForms click handlers; the handlers only
            // fill handler and raise this event, and Revit calls the handler afterwards.
            exEvent = ExternalEvent.Create(handler);

            // Looks for windows opened for any document, so the new window can be placed relative
            // to them.
            var windows = Util.FindWindowsWithText("Менеджер изоляции: ");
            if (windows.Count() != 0)
            {
                foreach (var wnd in windows)
                {
                    System.Drawing.Rectangle rect = new System.Drawing.Rectangle();
                    // If one window's rectangle cannot be read, the constructor returns here, so
                    // no form is created and no buttons are wired.
                    if (!Util.GetWindowRect(new HandleRef(this, wnd), out rect))
                    {
                        MessageBox.Show(TR.GT("Не удалось получить расположение окна ") + Util.GetWindowText(wnd));
                        return;
                    }
                    else
                    {
                        // The first rectangle is taken as is. A later one replaces it if it lies
                        // further left, and then again if its bottom edge is higher, checked
                        // against the possibly updated value. For example, with a stored window at
                        // Left 100 and Bottom 400, a window at Left 80 and Bottom 500 replaces it
                        // through the first test.
                        if (rectLast.Height == 0) rectLast = rect;
                        else
                        {
                            if (rect.Left < rectLast.Left) rectLast = rect;
                            if (rect.Bottom < rectLast.Bottom) rectLast = rect;
                        }
                    }
                }
            }
            // Only an exact title match counts, so each document gets at most one window from this
            // code.
            hwnd = Util.FindWindow(null, "Менеджер изоляции: " + doc.Title);
            if (hwnd == IntPtr.Zero)
            {
                f1 = new FrmAddIsolate(doc);
                f1.Text = "Менеджер изоляции: " + doc.Title;
                if (rectLast.Height != 0)
                {
                    // Cascades the new window 20 pixels left of and 20 pixels below the chosen
                    // one; a window at (300, 200) puts the new one at (280, 220).
                    f1.Location = new System.Drawing.Point(rectLast.Location.X - 20, rectLast.Location.Y + 20);
                }

                f1.btnSelectPipe.Click += btnSelectPipes;//Кнопка выбора труб в списке
                f1.btnDeleteInsPipe.Click += btnDeleteInsPipe;//Кнопка удаления изоляции
                f1.btnAddInsPipe.Click += btnAddInsPipe;//Кнопка добавления изоляции

                f1.btnSelectDuct.Click += btnSelectDucts;//Кнопка выбора воздуховодов в списке
                f1.btnDeleteInsDuct.Click += btnDeleteInsDucts;//Кнопка удаления изоляции
                f1.btnAddInsDuct.Click += btnAddInsDucts;//Кнопка добавления изоляции

                // Show is modeless, so the constructor returns at once. The button events arrive
                // later and use the f1, handler and exEvent fields.
                f1.Show();
            }
            else
            {
                // In this branch f1 stays null and no click handlers are attached here; the window
                // already open keeps serving the document.
                Util.SetFocusToWindow(hwnd);
            }
        }

        //Кнопка выбора труб в списке
        private void btnSelectPipes(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no current cell, for example an empty list, and
            // then nothing is sent.
            if (f1.dgvPipes.CurrentRow != null)
            {
                int idx = f1.dgvPipes.CurrentRow.Index;
                if (idx >= 0)
                {
                    // Columns are read by position: 0 and 1, then 2 and 3, then 4, in the same
                    // order the handler expects them.
                    string Dtn1 = f1.dgvPipes.Rows[idx].Cells[0].Value.ToString();
                    string Dtn2 = f1.dgvPipes.Rows[idx].Cells[1].Value.ToString();

                    string Material1 = f1.dgvPipes.Rows[idx].Cells[2].Value.ToString();
                    string Material2 = f1.dgvPipes.Rows[idx].Cells[3].Value.ToString();

                    string Material3 = f1.dgvPipes.Rows[idx].Cells[4].Value.ToString();

                    // The data must be stored before Raise, because the handler reads it only when
                    // Revit calls it.
                    handler.InputData(Dtn1, Dtn2, Material1, Material2, Material3, f1);
                    handler.Request.Make(RequestHandlerNote.SelectPipe);
                    exEvent.Raise();

                }            
            } 
        }

        //Кнопка удаления изоляции
        private void btnDeleteInsPipe(object sender, EventArgs e)
        {
            if (f1.dgvPipes.CurrentRow != null)
            {
                int idx = f1.dgvPipes.CurrentRow.Index;
                if (idx >= 0)
                {
                    // Answering No leaves the model unchanged and sends no request.
                    DialogResult result = MessageBox.Show(TR.GT("Вы действительно хотите удалить изоляцию?"), TR.GT("Сообщение"), MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        string Dtn1 = f1.dgvPipes.Rows[idx].Cells[0].Value.ToString();
                        string Dtn2 = f1.dgvPipes.Rows[idx].Cells[1].Value.ToString();

                        string Material1 = f1.dgvPipes.Rows[idx].Cells[2].Value.ToString();
                        string Material2 = f1.dgvPipes.Rows[idx].Cells[3].Value.ToString();

                        string Material3 = f1.dgvPipes.Rows[idx].Cells[4].Value.ToString();

                        handler.InputData(Dtn1, Dtn2, Material1, Material2, Material3, f1);
                        handler.Request.Make(RequestHandlerNote.DeleteInsPipe);
                        exEvent.Raise();
                    }
                }
            } 
        } 

        //Кнопка добавления изоляции
        private void btnAddInsPipe(object sender, EventArgs e)
        {
            if (f1.dgvPipes.CurrentRow != null)
            {
                int idx = f1.dgvPipes.CurrentRow.Index;
                if (idx >= 0)
                {
                    // Collects the names of pipe insulation types in the document. If there are
                    // none, the dialog still opens with an empty list.
                    List<string> insTypes = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_PipeInsulations).WhereElementIsElementType().ToElements().Select(x => x.Name).ToList();
                    insTypes.Sort(new NameComparer());
                    // A new dialog is created on every click and replaces f2, so the OK handler
                    // always reads the dialog just shown.
                    f2 = new FrmSelectInsType(insTypes);
                    f2.btnOk.Click += Ok_ClickSelectInsTypePipes;
                    // ShowDialog blocks until the dialog closes. The OK click handler runs while
                    // the dialog is open and reads its controls.
                    f2.ShowDialog();
                }
            }           
        }

        //Событие нажатия кнопки "Ок" выбора типа изоляции
        private void Ok_ClickSelectInsTypePipes(object sender, EventArgs e)
        {
          
            // Reads the current row again at OK time, without the null check the button handlers
            // do.
            int idx = f1.dgvPipes.CurrentRow.Index;

            string Dtn1 = f1.dgvPipes.Rows[idx].Cells[0].Value.ToString();
            string Dtn2 = f1.dgvPipes.Rows[idx].Cells[1].Value.ToString();

            string Material1 = f1.dgvPipes.Rows[idx].Cells[2].Value.ToString();
            string Material2 = f1.dgvPipes.Rows[idx].Cells[3].Value.ToString();

            string Material3 = f1.dgvPipes.Rows[idx].Cells[4].Value.ToString();

            // The chosen type name and the thickness are passed as raw text; any checking or
            // conversion happens in the handler.
            string insType = f2.cbxTypes.Text;
            string insDim = f2.tbxDimIns.Text;

            // Uses the InputData overload that also takes the insulation type and thickness, and
            // these are needed for the add request.
            handler.InputData(Dtn1, Dtn2, Material1, Material2, Material3, f1, insType, insDim);
            handler.Request.Make(RequestHandlerNote.AddInsPipe);
            exEvent.Raise();            
        }

        //Кнопка выбора воздуховодов в списке
        private void btnSelectDucts(object sender, EventArgs e)
        {
            // Same flow as the pipe selection, applied to the duct grid.
            if (f1.dgvDucts.CurrentRow != null)
            {
                int idx = f1.dgvDucts.CurrentRow.Index;
                if (idx >= 0)
                {
                    string Dtn1 = f1.dgvDucts.Rows[idx].Cells[0].Value.ToString();
                    string Dtn2 = f1.dgvDucts.Rows[idx].Cells[1].Value.ToString();

                    string Material1 = f1.dgvDucts.Rows[idx].Cells[2].Value.ToString();
                    string Material2 = f1.dgvDucts.Rows[idx].Cells[3].Value.ToString();

                    string Material3 = f1.dgvDucts.Rows[idx].Cells[4].Value.ToString();

                    handler.InputData(Dtn1, Dtn2, Material1, Material2, Material3, f1);
                    handler.Request.Make(RequestHandlerNote.SelectDuct);
                    exEvent.Raise();

                }
            }
        }

        //Кнопка удаления изоляции
        private void btnDeleteInsDucts(object sender, EventArgs e)
        {
            if (f1.dgvDucts.CurrentRow != null)
            {
                int idx = f1.dgvDucts.CurrentRow.Index;
                if (idx >= 0)
                {
                    // Same confirmation as for pipes; only Yes sends the request.
                    DialogResult result = MessageBox.Show(TR.GT("Вы действительно хотите удалить изоляцию?"), TR.GT("Сообщение"), MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        string Dtn1 = f1.dgvDucts.Rows[idx].Cells[0].Value.ToString();
                        string Dtn2 = f1.dgvDucts.Rows[idx].Cells[1].Value.ToString();

                        string Material1 = f1.dgvDucts.Rows[idx].Cells[2].Value.ToString();
                        string Material2 = f1.dgvDucts.Rows[idx].Cells[3].Value.ToString();

                        string Material3 = f1.dgvDucts.Rows[idx].Cells[4].Value.ToString();

                        handler.InputData(Dtn1, Dtn2, Material1, Material2, Material3, f1);
                        handler.Request.Make(RequestHandlerNote.DeleteInsDuct);
                        exEvent.Raise();
                    }
                }
            }
        }

        //Кнопка добавления изоляции
        private void btnAddInsDucts(object sender, EventArgs e)
        {
            if (f1.dgvDucts.CurrentRow != null)
            {
                int idx = f1.dgvDucts.CurrentRow.Index;
                if (idx >= 0)
                {
                    // Uses the duct insulation category, so only duct insulation types are offered
                    // here.
                    List<string> insTypes = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_DuctInsulations).WhereElementIsElementType().ToElements().Select(x => x.Name).ToList();
                    insTypes.Sort(new NameComparer());
                    f2 = new FrmSelectInsType(insTypes);
                    // Wires the duct OK handler, so the request reads from dgvDucts, not from the
                    // pipe grid.
                    f2.btnOk.Click += Ok_ClickSelectInsTypeDucts;
                    f2.ShowDialog();
                }
            }
        }

        //Событие нажатия кнопки "Ок" выбора типа изоляции
        private void Ok_ClickSelectInsTypeDucts(object sender, EventArgs e)
        {

            // Like the pipe version, this uses the duct grid's current row without checking it for
            // null.
            int idx = f1.dgvDucts.CurrentRow.Index;

            string Dtn1 = f1.dgvDucts.Rows[idx].Cells[0].Value.ToString();
            string Dtn2 = f1.dgvDucts.Rows[idx].Cells[1].Value.ToString();

            string Material1 = f1.dgvDucts.Rows[idx].Cells[2].Value.ToString();
            string Material2 = f1.dgvDucts.Rows[idx].Cells[3].Value.ToString();

            string Material3 = f1.dgvDucts.Rows[idx].Cells[4].Value.ToString();

            string insType = f2.cbxTypes.Text;
            string insDim = f2.tbxDimIns.Text;

            handler.InputData(Dtn1, Dtn2, Material1, Material2, Material3, f1, insType, insDim);
            // AddInsDuct tells the handler to apply the chosen insulation to the duct row's
            // values.
            handler.Request.Make(RequestHandlerNote.AddInsDuct);
            exEvent.Raise();
        }

    }
}
