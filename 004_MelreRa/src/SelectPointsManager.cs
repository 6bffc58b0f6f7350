/*
 * Shows a modeless window that lists candidate sleeve points, where each checked leaf's Tag is
 * expected to be a PotentialPointSleeveForTree wrapping one PointInfoForSleeve. On construction
 * the manager looks at already open windows with the same title prefix to place the new one beside
 * them. It closes any window already open for the same document title, then shows the form and
 * wires its Select button. A click collects the checked leaf nodes recursively and accepts exactly
 * one point. It hands that point to the handler, sets the StandPoints request and raises the
 * external event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ListView = System.Windows.Controls.ListView;

namespace MelreRa
{
    /// <summary>
    /// Carries a candidate point together with display data read from its MEP curve: id, category
    /// name, type element, type name and family name.
    /// </summary>
    public class PotentialPointSleeveForTree
    {
        public Element el { get; set; }
        public string category { get; set; }
        public Element elType { get; set; }
        public string elTypeName { get; set; }
        public string familyName { get; set; }
        public string id { get; set; }
        public XYZ point { get; set; }
        public PointInfoForSleeve pointInfoForSleeve { get; set; }

        public PotentialPointSleeveForTree(PointInfoForSleeve pointInfoForSleeve)
        {
            // The element is read straight from the point's MEP curve, and its Id and Category are
            // dereferenced at once, so the curve and its category must be non-null.
            el = pointInfoForSleeve.communInfoForSleeve.mepCurve;
            id = el.Id.ToString();
            category = el.Category.Name;
            elType = el.Document.GetElement(el.GetTypeId());
            point = pointInfoForSleeve.point;
            this.pointInfoForSleeve = pointInfoForSleeve;

            // Without a type element, both names fall back to "???".
            if (elType != null)
            {
                elTypeName = elType.Name;

                // Family instances reach the family through their symbol. Other elements read the
                // family-name parameter of their type element instead.
                if (el is FamilyInstance)
                    familyName = ((FamilyInstance)el).Symbol.Family.Name;
                else
                    familyName = el.Document.GetElement(el.GetTypeId())
                        .get_Parameter(BuiltInParameter.ALL_MODEL_FAMILY_NAME).AsString();
            }
            else
            {
                familyName = "???";
                elTypeName = "???";
            }

        }

    }

    class SelectPointsManager
    {
       
        public const string FORM_TITLE = "Найденные точки для гильз/проходок";
        FrmSelectPoints f1;
        public ExternalEvent exEvent { get; set; }
        public RequestHandlerStandSleeves handler { get; set; }
        public DialogResult DR { get; set; }

        Autodesk.Revit.UI.UIApplication uiapp;
        Autodesk.Revit.UI.UIDocument uidoc;
        Autodesk.Revit.DB.Document doc;


        string curDocTitle;
        IntPtr hwnd;
        /// <summary>
        /// A height of 0 marks "no existing window found yet" and is what later decides whether the
        /// new form gets an explicit location.
        /// </summary>
        System.Drawing.Rectangle rectLast = new System.Drawing.Rectangle(0, 0, 0, 0);

        public SelectPointsManager(Autodesk.Revit.UI.UIApplication UIapp,
            RequestHandlerStandSleeves handler, ExternalEvent exEvent,
            List<PointInfoForSleeve> ListPointsForSleeves)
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

            #region Работа со свернутыми окнами - определение минимально расположенного окна для выведения нового окна

            // Matches every window whose title contains the shared prefix plus ": ", which covers
            // this form's windows for any document.
            var wins = Util.FindWindowsWithText(FORM_TITLE + ": ");
            if (wins.Count() != 0)
            {
                foreach (var win in wins)
                {
                    System.Drawing.Rectangle rect = new System.Drawing.Rectangle();
                    // If any window's rectangle cannot be read, a message is shown and the
                    // constructor returns early, so no form is created and no click handler is
                    // attached.
                    if (!Util.GetWindowRect(new HandleRef(this, win), out rect))
                    {
                        MessageBox.Show(TR.GT("Не удалось получить расположение окна ") + Util.GetWindowText(win));
                        return;
                    }

                    // The first window is taken as is. A later one replaces it if it is further
                    // left or has a smaller bottom. For example, A (left 100, bottom 600) then B
                    // (left 50, bottom 700) ends with B, because 50 < 100.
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
            #endregion

            // Only one window per document title is kept: an existing one with this exact title is
            // focused and then closed before the new one opens.
            hwnd = Util.FindWindow(null, FORM_TITLE + ": " + curDocTitle);
            if (hwnd != IntPtr.Zero)
            {
                Util.SetFocusToWindow(hwnd);
                Util.CloseWindowByName(FORM_TITLE + ": " + curDocTitle);
            }


            f1 = new FrmSelectPoints(ListPointsForSleeves);
            f1.Text = FORM_TITLE + ": " + curDocTitle;
            if (rectLast.Height != 0)
                f1.Location = new System.Drawing.Point(rectLast.Location.X - 20, rectLast.Location.Y + 20); // присваиваем новой форме расположение чуть ниже и левее минимально расположенного окна

            // Show is modeless, so the constructor returns at once and further work happens only
            // through the Select button's handler.
            f1.Show();
            f1.btnSelect.Click += SelectElements;
        }

      

        private void SelectElements(object sender, EventArgs e)
        {

            // Exactly one checked point is required; zero or several only show a message and raise
            // nothing.
            List<PotentialPointSleeveForTree> outElData = GetCheckedPoints(f1.tvw1, doc);
            if (outElData.Count > 1)
            {
                MessageBox.Show("Можно отображать только по 1 точке за раз!");
            }
            else if (outElData.Count == 0)
            {
                MessageBox.Show("Не выбрана ни одна точка!");
            }
            else
            {
                // The point list and the request id are set before Raise, so both are already in
                // place when the external event is processed.
                handler.InputData(outElData);
                handler.Request.Make(RequestIdSleeves.StandPoints);
                exEvent.Raise();
            }
        }


        public List<PotentialPointSleeveForTree> GetCheckedPoints(TreeView treeView, Document doc)
        {
            var checkedLeafNodes = new List<TreeNode>();
            foreach (TreeNode node in treeView.Nodes)
                CollectCheckedLeafNodes(node, ref checkedLeafNodes);

            List<string> blqq = checkedLeafNodes.Select(x => x.Text).ToList();

            // Checked leaves whose Tag is missing or of another type are silently dropped.
            List<PotentialPointSleeveForTree> outElData = checkedLeafNodes.Where(x => x.Tag != null && x.Tag is PotentialPointSleeveForTree)
                    .Select(x => x.Tag as PotentialPointSleeveForTree)
                    .ToList();

            return outElData;
        }


        private static void CollectCheckedLeafNodes(TreeNode node, ref List<TreeNode> checkedLeafNodes)
        {
            
            // Only checked leaves are collected. A parent's own check state is ignored and its
            // children are searched instead, while an unchecked leaf adds nothing.
            if (node.Nodes.Count == 0 && node.Checked==true)
            {
                checkedLeafNodes.Add(node);
            }
            else
            {
                foreach (TreeNode ndNext in node.Nodes)
                    CollectCheckedLeafNodes(ndNext, ref checkedLeafNodes);
            }
        }
    }
}
