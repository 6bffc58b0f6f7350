/*
 * Shows the candidate points as a checkable tree grouped by category, family, type and element id,
 * with one leaf per point. The constructor wraps each incoming point, builds the tree from that
 * list and attaches the shared after-check handler. The "select all" checkbox sets the checked
 * state of the top-level category nodes. When the form closes, its screen position is written to a
 * config.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Media;
using Window = System.Windows.Window;
using MessageBox = System.Windows.Forms.MessageBox;



namespace MelreRa
{
    public partial class FrmSelectPoints : BimForm
    {
        public List<PotentialPointSleeveForTree> ListAllElms;
        public FrmSelectPoints(List<PointInfoForSleeve> ListPointsForSleeves)
        {
            _designerSize = new System.Drawing.Size(714, 477);
            InitializeComponent();

            // The designer sets StartPosition to Manual, so this Location is the one WinForms uses
            // when the form is shown.
            this.Location = HelpForms.Position();

            // Each input point becomes exactly one leaf in the tree, so an empty input list gives
            // an empty tree.
            ListAllElms = ListPointsForSleeves.Select(x => new PotentialPointSleeveForTree(x)).ToList();
            UpdateTree();
            this.tvw1.AfterCheck += (sender, e) => HelpForms.treeView1_AfterCheck(sender, e);

            var toolTip1 = new ToolTip();
            toolTip1.SetToolTip(this.btnSelect, TR.GT("Показать место в 3D"));
        }

        private void FrmExportImportExcel_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the window's X and Y are saved here, both as plain integer strings.
            GARDELIX.Config cFull = new GARDELIX.Config("");
            cFull.Write("X", this.Location.X.ToString());
            cFull.Write("Y", this.Location.Y.ToString());
        }
        public void UpdateTree()
        {
            // Clearing first means a repeated call rebuilds the tree instead of appending a second
            // copy.
            tvw1.Nodes.Clear();
            List<string> categories = ListAllElms.Select(x => x.category).Distinct().ToList();
            categories.Sort();
            foreach (string nameCat in categories)
            {
                List<PotentialPointSleeveForTree> ListAllElmsInCat = ListAllElms.Where(x => x.category == nameCat).ToList();
                // The number in parentheses counts points, not child nodes. For example, a
                // category with three points split over two families shows "(3)".
                string textForNode = nameCat + " (" + Convert.ToString(ListAllElmsInCat.Count()) + ")";
                TreeNode treeNodeCategory = new TreeNode(textForNode);

                List<string> families = ListAllElmsInCat.Select(x => x.familyName).Distinct().ToList();
                families.Sort();

                foreach (string nameFamily in families)
                {
                    List<PotentialPointSleeveForTree> ListAllElmsInFamily = ListAllElmsInCat.Where(x => x.familyName == nameFamily).ToList();
                    string textForNode2 = nameFamily + " (" + Convert.ToString(ListAllElmsInFamily.Count()) + ")";
                    TreeNode treeNodeFamily = new TreeNode(textForNode2);
                    treeNodeCategory.Nodes.Add(treeNodeFamily);

                    List<string> Types = ListAllElmsInFamily.Select(x => x.elTypeName).Distinct().ToList();
                    Types.Sort();
                    foreach (string nameType in Types)
                    {
                        List<PotentialPointSleeveForTree> ListAllElmsInType = ListAllElmsInFamily.Where(x => x.elTypeName == nameType).ToList();
                        string textForNode3 = nameType + " (" + Convert.ToString(ListAllElmsInType.Count()) + ")";
                        TreeNode treeNodeType = new TreeNode(textForNode3);
                        treeNodeFamily.Nodes.Add(treeNodeType);

                        // Ids are not sorted, so they keep the order in which they first appear in
                        // the list.
                        List<string> ids = ListAllElmsInType.Select(x => x.id).Distinct().ToList();
                        foreach (string id in ids)
                        {
                            TreeNode treeNodeId = new TreeNode(id);
                            treeNodeType.Nodes.Add(treeNodeId);

                            List<PotentialPointSleeveForTree> ListAllElmsInId = ListAllElmsInType.Where(x => x.id == id).ToList();
                            // The counter restarts for each id, so an element with two points
                            // shows "Точка 1" and "Точка 2".
                            int k = 1;
                            foreach (PotentialPointSleeveForTree Elm in ListAllElmsInId)
                            {
                                LinkedElementData linkData = Elm.pointInfoForSleeve.linkedElementData;
                                string elementItemText = linkData.category + " " + linkData.name;
                                TreeNode itemNode = new TreeNode("Точка " + k.ToString() + " (" + elementItemText + ")");
                                k++;
                                // Only leaf nodes get a Tag, so code that reads the checked nodes
                                // can tell points apart from group nodes by a non-null Tag.
                                itemNode.Tag = Elm;

                                treeNodeId.Nodes.Add(itemNode);
                            }
                        }
                    }
                }
                this.tvw1.Nodes.Add(treeNodeCategory);
            }

            // Checkboxes are turned on only after the whole tree has been built.
            tvw1.CheckBoxes = true;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            // Only the root nodes are set directly; any change to deeper nodes comes from the
            // tree's AfterCheck handler.
            TreeNodeCollection nodes = this.tvw1.Nodes;
            foreach (TreeNode item in nodes)
                item.Checked = this.checkBox1.Checked;
        }
    }
}
