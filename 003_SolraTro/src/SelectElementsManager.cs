/*
 * Shows a modeless tree of found elements for the active Revit document, and lets its buttons send
 * select, isolate, hide or return requests back to Revit. The constructor places the new window
 * next to any open windows of the same kind and closes an earlier one for the same document. Each
 * button handler collects the checked leaf elements, hands them to the shared request handler with
 * a request kind, then raises the external event, so the handler runs later in Revit's API
 * context.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Analysis;
using Autodesk.Revit.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Point = System.Drawing.Point;

namespace SolraTro
{
    class SelectElementsManager
    {
        public const string FORM_TITLE = "Найденные элементы";
        /// <summary>
        /// Zero height means no existing window has been measured yet; otherwise it holds the
        /// rectangle the new form is placed against.
        /// </summary>
        Rectangle rectLast = new Rectangle(0, 0, 0, 0);

        FrmSelectElements f1;
        UIApplication uiapp;
        UIDocument uidoc;
        Document doc;
        string curDocTitle;
        public ExternalEvent exEvent { get; set; }
        public RequestHandlerModelCheck handler { get ;  set ;}
        public DialogResult DR { get;  set ;}
        public List<Element> ExistedModelLines { get; set; }

        IntPtr hwnd;
        public SelectElementsManager(UIApplication UIapp, RequestHandlerModelCheck handler, ExternalEvent exEvent, 
            List<Element> ListWorkElems, FrmModelCheck frmModelCheck) 
        {
            this.handler = handler;
            this.exEvent = exEvent;
            uiapp = UIapp;
            uidoc = uiapp.ActiveUIDocument;
            if (uidoc != null)
            {
                doc = uidoc.Document;
                curDocTitle = doc.Title;
            }

            // Matches the title prefix, so windows opened for any document count when choosing a
            // position.
            IEnumerable<IntPtr> windowHandles = Util.FindWindowsWithText("Найденные элементы: ");
            if (windowHandles.Count() != 0)
            {
                foreach (var windowHandle in windowHandles)
                {
                    Rectangle rect = new Rectangle();
                    // Получаем координаты окна
                    if (!Util.GetWindowRect(new HandleRef(this, windowHandle), out rect))
                    {
                        MessageBox.Show(TR.GT("Не удалось получить расположение окна ") + Util.GetWindowText(windowHandle));
                        // Leaving here means the form is never created or shown and no button is
                        // wired.
                        return;
                    }
                    // The first window seeds the choice; each later one replaces it when it lies
                    // further left or higher. With windows at left 100, bottom 500 and then left
                    // 50, bottom 600, the second wins on its left edge.
                    if (rectLast.Height == 0) rectLast = rect;
                    else
                    {
                        if (rect.Left < rectLast.Left) rectLast = rect;
                        if (rect.Bottom < rectLast.Bottom) rectLast = rect;
                    }
                }
            }

            //获取新的句柄
            hwnd = Util.FindWindow(null, "Найденные элементы: " + curDocTitle);
            // A window whose title already names this document is focused and closed, so each
            // document keeps one list window.
            if (hwnd != IntPtr.Zero)
            {
                Util.SetFocusToWindow(hwnd);
                Util.CloseWindowByName("Найденные элементы: " + curDocTitle);
            }
            f1 = new FrmSelectElements(ListWorkElems);
            f1.Text = "Найденные элементы: " + curDocTitle;
            // Cascades 20 pixels left and 20 down from the chosen window.
            if (rectLast.Height != 0) f1.Location = new Point(rectLast.Location.X-20, rectLast.Location.Y+20);
            f1.Show(frmModelCheck.wrapper);

            // Handlers are attached after Show, and each click reads the tree as checked at that
            // moment.
            f1.btnSelect.Click += new EventHandler(SelectElements);
            f1.btnIsolate.Click += new EventHandler(IsolateElements);
            f1.btnHide.Click += new EventHandler(HideElements);
            f1.btnReturn.Click += new EventHandler(ReturnElements);
        }

        void SelectElements(object sender, EventArgs e)
        {
            List<Element> elems = GetCheckedLeafNodes(f1.tvw1, doc);

            // Data and request kind must be stored before Raise, because the handler reads them
            // only when Revit later runs the event.
            handler.InputData(elems);
            handler.Request.Make(RequestElementsBp.selectElements);

            exEvent.Raise();
        }

        void IsolateElements(object sender, EventArgs e)
        {
            List<Element> elems = GetCheckedLeafNodes(f1.tvw1, doc);

            handler.InputData(elems);
            handler.Request.Make(RequestElementsBp.isolateElements);

            exEvent.Raise();
        }

        void HideElements(object sender, EventArgs e)
        {
            List<Element> elems = GetCheckedLeafNodes(f1.tvw1, doc);

            handler.InputData(elems);
            handler.Request.Make(RequestElementsBp.hideElements);

            exEvent.Raise();
        }

        void ReturnElements(object sender, EventArgs e)
        {
            // Returning needs no elements, so an empty list replaces whatever the previous request
            // stored.
            handler.InputData(new List<Element>());
            handler.Request.Make(RequestElementsBp.returnElements);

                exEvent.Raise();
        }

        /// <summary>
        /// Walks the tree depth-first and keeps only leaves, so a checked parent with children adds
        /// nothing by itself.
        /// </summary>
        public List<Element> GetCheckedLeafNodes(TreeView treeView, Document doc)
        {
            void CollectCheckedLeafNodes(TreeNode node, List<TreeNode> checkedLeafNodes)
            {
                // An unchecked leaf ends the walk there; a node with children is always descended,
                // whatever its own check state.
                if (node.Nodes.Count == 0 && node.Checked)
                {
                    checkedLeafNodes.Add(node);
                }
                else
                {
                    foreach (TreeNode childNode in node.Nodes)
                    {
                        CollectCheckedLeafNodes(childNode, checkedLeafNodes);
                    }
                }
            }

            List<TreeNode> checkedLeafNodes = new List<TreeNode>();
            foreach (TreeNode rootNode in treeView.Nodes)
            {
                CollectCheckedLeafNodes(rootNode, checkedLeafNodes);
            }

            List<string> checkedLeafNodeTexts = checkedLeafNodes
                .Select(node => node.Text)
                .ToList();

           
            // Leaf text is taken as an element id: "12345" becomes ElementId 12345, while empty or
            // non-numeric text is dropped.
            List<Element> revitElements = checkedLeafNodeTexts
       .Where(text => !string.IsNullOrEmpty(text) && int.TryParse(text, out _))
       .Select(text => doc.GetElement(new ElementId(Convert.ToInt32(text))))
       .ToList();

            return revitElements;
        }
    }
}
