/*
 * Builds the right-click menu and the expand and collapse actions for a TreeListView whose rows
 * are RowFilterClass nodes, a tree of And/Or groups whose leaves are conditions. A right button
 * release rebuilds the menu for the row under the pointer and selects that row. The expand and
 * collapse items read the control's SelectedObject when they are clicked. The editing items call
 * AddBranch, AddBranchByElement, ChengeOrAnd or DeleteNode on the node that was right-clicked,
 * passing the FrmCreateFilters form. ExplodeUnit and the double-click handler expand nodes by
 * hit-testing a point in the control's client coordinates.
 */
using BrightIdeasSoftware;
using System.Drawing;
using System.Windows.Forms;

namespace SolraTro
{
    public class ContexMenuHelper
    {
        /// <summary>
        /// Expands the node first and then recurses into each child, so the whole subtree below the
        /// node is opened. A null node stops the recursion.
        /// </summary>
        public static void ExpandAllNodes(RowFilterClass node, TreeListView treeListView)
        {
            if (node != null)
            {
                treeListView.Expand(node);
                foreach (RowFilterClass child in node.Children)
                    ExpandAllNodes(child, treeListView);
            }
        }

        /// <summary>
        /// Collapses the children before the node itself, so every descendant ends up collapsed and
        /// not only hidden under a folded parent. A null node does nothing.
        /// </summary>
        public static void CollapseAllNodes(RowFilterClass node, TreeListView treeListView)
        {
            if (node != null)
            {
                foreach (RowFilterClass child in node.Children)
                    CollapseAllNodes(child, treeListView);
                treeListView.Collapse(node);
            }
        }

        /// <summary>
        /// Opens only this node's own level. The null check is there because callers pass
        /// SelectedObject cast with "as", which gives null when nothing is selected or the row is
        /// another type.
        /// </summary>
        public static void ExpandNode(RowFilterClass node, TreeListView treeListView)
        {
            if (node != null)
            {
                treeListView.Expand(node);
            }
        }

        public static void CollapseNode(RowFilterClass node, TreeListView treeListView)
        {
            if (node != null)
            {
                treeListView.Collapse(node);
            }
        }

        /// <summary>
        /// Toggles the row under the pointer between expanded and collapsed. A double-click on
        /// empty space gives a null Item or RowObject and does nothing.
        /// </summary>
        public static void TreeListView_MouseDoubleClick(object sender, MouseEventArgs e, TreeListView treeListView)
        {
            var hitTestInfo = treeListView.OlvHitTest(e.X, e.Y);
            if (hitTestInfo.Item != null && hitTestInfo.RowObject != null)
            {
                // Если узел развернут, сворачиваем его; если свёрнут, разворачиваем
                if (treeListView.IsExpanded(hitTestInfo.RowObject))
                {
                    treeListView.Collapse(hitTestInfo.RowObject);
                }
                else
                {
                    treeListView.Expand(hitTestInfo.RowObject);
                }
            }
        }

        /// <summary>
        /// Rebuilds the context menu on every mouse-up. Only a right-button release over a
        /// RowFilterClass row gets a filled menu. In every other case the control keeps a strip
        /// with no items.
        /// </summary>
        public static void TreeListView_MouseUp(object sender, MouseEventArgs e, TreeListView treeListView, FrmCreateFilters f1)
        {
            // Makes sure a strip exists, so the Clear below always has a strip to work on.
            if (treeListView.ContextMenuStrip == null)
            {
                ContextMenuStrip cms = new ContextMenuStrip();
                treeListView.ContextMenuStrip = cms;
            }

            // Убираем старые пункты
            treeListView.ContextMenuStrip.Items.Clear();

            if (e.Button == MouseButtons.Right)
            {
                var hitTestInfo = treeListView.OlvHitTest(e.X, e.Y);
                // Selecting the row under the pointer makes the expand and collapse items act on
                // that row, because they read SelectedObject at click time. If no row is hit, the
                // selection stays the same and RowObject is null, so the method returns below.
                if (hitTestInfo.Item != null)
                    treeListView.SelectedObject = hitTestInfo.RowObject;

                // Создаём новое контекстное меню
                ContextMenuStrip contextMenuStrip = new ContextMenuStrip();

                // Приводим элемент к типу RowFilterClass, чтобы можно было использовать типизированную коллекцию Children
                var rowFilter = hitTestInfo.RowObject as RowFilterClass;
                // Returning here leaves the control with the strip that was cleared above, so no
                // old items from an earlier row are shown.
                if (rowFilter == null)
                    return; // Если не нужный тип, выходим

                // Развернуть/свернуть
                var ts_ExpandThis = new ToolStripMenuItem(TR.GT("Развернуть выбранное"));
                // These four view items look up SelectedObject when they are clicked. The editing
                // items further down instead capture rowFilter from this right-click.
                ts_ExpandThis.Click += (sender1, args) =>
                    ExpandNode(treeListView.SelectedObject as RowFilterClass, treeListView);

                var ts_CollapseThis = new ToolStripMenuItem(TR.GT("Свернуть выбранное"));
                // "Collapse selected" calls CollapseAllNodes, so it folds the selected node
                // together with its whole subtree, the same as "Collapse all". Both "all" items
                // start from the selected node, not from the tree's roots.
                ts_CollapseThis.Click += (sender1, args) =>
                    CollapseAllNodes(treeListView.SelectedObject as RowFilterClass, treeListView);

                var ts_ExpandAll = new ToolStripMenuItem(TR.GT("Развернуть все"));
                ts_ExpandAll.Click += (sender1, args) =>
                    ExpandAllNodes(treeListView.SelectedObject as RowFilterClass, treeListView);

                var ts_CollapseAll = new ToolStripMenuItem(TR.GT("Свернуть все"));
                ts_CollapseAll.Click += (sender1, args) =>
                    CollapseAllNodes(treeListView.SelectedObject as RowFilterClass, treeListView);

                contextMenuStrip.Items.AddRange(new ToolStripItem[]
                {
                    ts_ExpandAll, ts_CollapseAll, ts_ExpandThis, ts_CollapseThis
                });

                // При типе, если это не "condition", предлагаем добавить условия и логические операторы
                if (rowFilter.typeRowFilter != TypeRowFilter.condition)
                {
                    // Only non-condition nodes, that is And/Or groups, get the items that add
                    // children or switch the operator. A condition row gets just the view items
                    // and Delete.
                    contextMenuStrip.Items.Add(new ToolStripSeparator());

                    var ts_AddCond = new ToolStripMenuItem(TR.GT("Добавить условие"));
                    ts_AddCond.Click += (sender1, args) =>
                        rowFilter.AddBranch(rowFilter, f1, TypeRowFilter.condition);
                    contextMenuStrip.Items.Add(ts_AddCond);

                    // Adding a condition from an element is offered only while the model-check
                    // form has a document. The handler passes that document and the active UI
                    // document of the same form.
                    if (f1.frmModelCheck.doc != null)
                    {
                        var ts_AddCond_Element = new ToolStripMenuItem(TR.GT("Добавить условие через элемент"));
                        ts_AddCond_Element.Click += (sender1, args) =>
                            rowFilter.AddBranchByElement(rowFilter, f1, TypeRowFilter.condition, f1.frmModelCheck.doc, f1.frmModelCheck.uiapp.ActiveUIDocument);
                        contextMenuStrip.Items.Add(ts_AddCond_Element);
                    }

                    contextMenuStrip.Items.Add(new ToolStripSeparator());

                    var ts_And = new ToolStripMenuItem(TR.GT("Добавить И"));
                    ts_And.Click += (sender1, args) =>
                        rowFilter.AddBranch(rowFilter, f1, TypeRowFilter.filterAnd);
                    contextMenuStrip.Items.Add(ts_And);

                    var ts_Or = new ToolStripMenuItem(TR.GT("Добавить ИЛИ"));
                    ts_Or.Click += (sender1, args) =>
                        rowFilter.AddBranch(rowFilter, f1, TypeRowFilter.filterOr);
                    contextMenuStrip.Items.Add(ts_Or);

                    contextMenuStrip.Items.Add(new ToolStripSeparator());

                    // Если это И - предложим изменить на ИЛИ, и наоборот
                    if (rowFilter.typeRowFilter == TypeRowFilter.filterAnd)
                    {
                        // The And and Or branches both call ChengeOrAnd, which switches the node
                        // to the other operator. Only the label differs with the current type.
                        var ts_ChengeTo_Or = new ToolStripMenuItem(TR.GT("Заменить на ИЛИ"));
                        ts_ChengeTo_Or.Click += (sender1, args) =>
                            rowFilter.ChengeOrAnd(rowFilter, f1);
                        contextMenuStrip.Items.Add(ts_ChengeTo_Or);
                    }
                    if (rowFilter.typeRowFilter == TypeRowFilter.filterOr)
                    {
                        var ts_ChengeTo_And = new ToolStripMenuItem(TR.GT("Заменить на И"));
                        ts_ChengeTo_And.Click += (sender1, args) =>
                            rowFilter.ChengeOrAnd(rowFilter, f1);
                        contextMenuStrip.Items.Add(ts_ChengeTo_And);
                    }
                }

                // Пункт "Удалить"
                contextMenuStrip.Items.Add(new ToolStripSeparator());
                // Delete is added for every row type, condition rows included, and it acts on the
                // node that was right-clicked.
                var ts_Delete = new ToolStripMenuItem(TR.GT("Удалить"));
                ts_Delete.Click += (sender1, args) =>
                    rowFilter.DeleteNode(rowFilter, f1);
                contextMenuStrip.Items.Add(ts_Delete);

                // The new strip takes the place of the strip that was cleared at the start of this
                // method.
                treeListView.ContextMenuStrip = contextMenuStrip;
            }
        }

        /// <summary>
        /// Expands, by one level, the row under the current mouse cursor. The screen position is
        /// converted to client coordinates because OlvHitTest works in the control's own
        /// coordinates.
        /// </summary>
        public static void ExplodeUnit(TreeListView treeListView)
        {
            Point screenPoint = Cursor.Position;
            Point bricPoint = treeListView.PointToClient(screenPoint);
            var hitTestInfo = treeListView.OlvHitTest(bricPoint.X, bricPoint.Y);
            if (hitTestInfo.Item != null && hitTestInfo.RowObject != null)
            {
                treeListView.Expand(hitTestInfo.RowObject);
            }
        }
    }
}
