/*
 * Shows a list of bad sleeves as a checkable tree grouped by error name, then family, then type,
 * with element ids as leaves. The constructor wraps each input item in an ElementInfoForTree,
 * stores the list in ListAllElms and builds the tree from it through UpdateTree. Tree checks are
 * handled by HelpForms.treeView1_AfterCheck, and the "select all" checkbox sets every top-level
 * node. On closing, the form's position is written to a config as keys X and Y.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MelreRa
{
    public class FrmSelectElements : BimForm
    {
        /// <summary>
        /// Source data for UpdateTree; changes to this list appear in the tree only after
        /// UpdateTree is called again.
        /// </summary>
        public List<ElementInfoForTree> ListAllElms;

        public OpenFileDialog openFileDialog1;

        public TreeView tvw1;
        public Button btnSelect;

        private CheckBox checkBox1;
        public Button btnIsolate;
        public Button btnReturn;
        private System.ComponentModel.IContainer components = null;

        public FrmSelectElements(List<BadSleeveInfo> ListBadSleeves)
        {
            this._designerSize = new Size(714, 477);
            this.InitializeComponent();
            this.Location = HelpForms.Position();
            // One tree item is made per input sleeve, in input order, and duplicates are kept.
            this.ListAllElms = ListBadSleeves.Select(x => new ElementInfoForTree(x)).ToList();
            this.UpdateTree();

            // The check handler is attached only after the first build.
            tvw1.AfterCheck += (sender, e) => HelpForms.treeView1_AfterCheck(sender, e);

            System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
            toolTip1.SetToolTip(btnSelect, TR.GT("Выбрать элементы"));
            System.Windows.Forms.ToolTip toolTip2 = new System.Windows.Forms.ToolTip();
            toolTip2.SetToolTip(btnIsolate, TR.GT("Изолировать элементы"));
            System.Windows.Forms.ToolTip toolTip3 = new System.Windows.Forms.ToolTip();
            toolTip3.SetToolTip(btnReturn, TR.GT("Восстановить видимость"));

        }
        /// <summary>
        /// Saves the screen position as strings under the keys X and Y.
        /// </summary>
        private void FrmExportImportExcel_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config Config = new GARDELIX.Config("");
            Config.Write("X", this.Location.X.ToString());
            Config.Write("Y", this.Location.Y.ToString());
        }


        /// <summary>
        /// Rebuilds the tree from nothing, so any earlier check marks are lost. For example, three
        /// elements with the same error, two in family F1 and one in family F2, give the top node
        /// "E (3)" with the children "F1 (2)" and "F2 (1)".
        /// </summary>
        public void UpdateTree()
        {
            tvw1.Nodes.Clear();

            List<string> listCat = ListAllElms.Select(x => x.errorName).Distinct().ToList();
            listCat.Sort();

            foreach (string nameCat in listCat)
            {
                List<ElementInfoForTree> tt = ListAllElms.Where(x => x.errorName == nameCat).ToList();
                // The count in brackets is the number of elements in the group, not the number of
                // distinct ids, so it can exceed the number of leaf nodes when ids repeat.
                string nameCat1 = nameCat + " (" + Convert.ToString(tt.Count()) + ")";
                TreeNode nodeCat = new TreeNode(nameCat1);

                List<string> listFamilyNames = tt.Select(x => x.familyName).Distinct().ToList();
                listFamilyNames.Sort();

                foreach (string nameFamily in listFamilyNames)
                {
                    List<ElementInfoForTree> tt1 = tt.Where(x => x.familyName == nameFamily).ToList();
                    string nameFamily1 = nameFamily + " (" + Convert.ToString(tt1.Count()) + ")";
                    TreeNode nodeFamily = new TreeNode(nameFamily1);
                    nodeCat.Nodes.Add(nodeFamily);

                    List<string> listTypeNames = tt1.Select(x => x.elTypeName).Distinct().ToList();
                    listTypeNames.Sort();

                    foreach (string nameType in listTypeNames)
                    {
                        List<ElementInfoForTree> tt2 = tt1.Where(x => x.elTypeName == nameType).ToList();
                        string nameType1 = nameType + " (" + Convert.ToString(tt2.Count()) + ")";
                        TreeNode nodeType = new TreeNode(nameType1);
                        nodeFamily.Nodes.Add(nodeType);

                        // Leaf ids are de-duplicated within each type but not sorted, so they keep
                        // the input order.
                        List<string> listI = tt2.Select(x => x.id).Distinct().ToList();
                        foreach (string id in listI)
                        {
                            TreeNode nodeI = new TreeNode(id);
                            nodeType.Nodes.Add(nodeI);
                        }


                    }

                }
                tvw1.Nodes.Add(nodeCat);

            }
            tvw1.CheckBoxes = true;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            TreeNodeCollection nodes = tvw1.Nodes;
            // Only the category nodes are set here; their children change only if the AfterCheck
            // handler passes the state down.
            foreach (TreeNode n in nodes) n.Checked = this.checkBox1.Checked;
        }

        //________________________________________________________________________________________________
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tvw1 = new System.Windows.Forms.TreeView();
            this.btnSelect = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnIsolate = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // tvw1
            // 
            this.tvw1.Location = new System.Drawing.Point(14, 14);
            this.tvw1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tvw1.Name = "tvw1";
            this.tvw1.Size = new System.Drawing.Size(644, 419);
            this.tvw1.TabIndex = 2;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.FlatAppearance.BorderSize = 0;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.Image = global::MelreRa.Properties.Resources.Выбрать_элемент_24;
            this.btnSelect.Location = new System.Drawing.Point(666, 14);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(37, 37);
            this.btnSelect.TabIndex = 28;
            this.btnSelect.UseVisualStyleBackColor = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(14, 443);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(94, 19);
            this.checkBox1.TabIndex = 29;
            this.checkBox1.Text = "Выбрать все";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // btnIsolate
            // 
            this.btnIsolate.FlatAppearance.BorderSize = 0;
            this.btnIsolate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnIsolate.Image = global::MelreRa.Properties.Resources.Изолировать_элементы_24;
            this.btnIsolate.Location = new System.Drawing.Point(666, 58);
            this.btnIsolate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnIsolate.Name = "btnIsolate";
            this.btnIsolate.Size = new System.Drawing.Size(37, 37);
            this.btnIsolate.TabIndex = 30;
            this.btnIsolate.UseVisualStyleBackColor = false;
            // 
            // btnReturn
            // 
            this.btnReturn.FlatAppearance.BorderSize = 0;
            this.btnReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnReturn.Image = global::MelreRa.Properties.Resources.Восстановить_вид_24;
            this.btnReturn.Location = new System.Drawing.Point(666, 102);
            this.btnReturn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(37, 37);
            this.btnReturn.TabIndex = 32;
            this.btnReturn.UseVisualStyleBackColor = false;
            // 
            // FrmSelectElements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(714, 477);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnIsolate);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.tvw1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.Name = "FrmSelectElements";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Найденные элементы";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmExportImportExcel_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
