/*
 * Shows a Revit dialog with a checkable tree of the document's construction types, grouped by
 * category, plus a node for CAD link types. The constructor wires the tree and the "select all"
 * box to shared HelpForms handlers, stores the document, then builds the tree. Building the tree
 * also restores the saved check state from config. On close, the window position and the tree
 * state are written back under the same key, so the user's choices survive reopening the dialog.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BriraRel
{
    public class CategoryElement
    {
        public string? Category { get; set; }
        public string? ElementName { get; set; }
        public override string ToString()
        {
            // Gives "Category->ElementName", for example "Walls->Basic Wall"; with no element name
            // it gives just the category, for example "Walls".
            return ElementName == null ? Category! : $"{Category}->{ElementName}";
        }

    }
    public class FrmInsolConstr : BimForm
    {
        public Document doc;
        /// <summary>
        /// Categories of the shading constructions; the constructor builds the tree by iterating
        /// this array.
        /// </summary>
        public static BuiltInCategory[] structuralCategories = { BuiltInCategory.OST_Walls, BuiltInCategory.OST_Floors, BuiltInCategory.OST_Roofs, BuiltInCategory.OST_Columns,
            BuiltInCategory.OST_StructuralColumns, BuiltInCategory.OST_StructuralFraming, BuiltInCategory.OST_GenericModel, BuiltInCategory.OST_Mass };
        public Button btnOk;
        private TreeView treeConstructions;
        private Label label1;
        private CheckBox chbxSelectAll;
        private System.ComponentModel.IContainer components = null;
        public FrmInsolConstr(Document _doc)
        {
            InitializeComponent();
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            // Check propagation and "select all" logic live in HelpForms; this form only forwards
            // the events.
            treeConstructions.AfterCheck += (sender, e) => HelpForms.treeView1_AfterCheck(sender, e);
            chbxSelectAll.CheckedChanged += (sender, e) => HelpForms.checkBoxSelectAll_CheckedChanged(chbxSelectAll, treeConstructions);
            doc = _doc;
            // Runs after doc is assigned, because SetTreeConstruct queries the document.
            SetTreeConstruct();            
        }

        private void FrmSettingFinishing_FormClosed(object sender, FormClosedEventArgs e)
        {
            GARDELIX.Config cfg = new GARDELIX.Config("");
            cfg.Write("X", Location.X.ToString());
            cfg.Write("Y", Location.Y.ToString());
            // Same key that SetTreeConstruct reads, so the saved checks are reapplied the next
            // time the form opens.
            cfg.Write("FrmInsolConstrtreeConstructions", HelpForms.SaveTreeViewState(treeConstructions));            
        }

        private void SetTreeConstruct()
        {
            treeConstructions.Nodes.Clear();
            List<Element> familys;
            foreach (BuiltInCategory category in structuralCategories)
            {
                // Categories the document cannot resolve return null and are skipped.
                if (Category.GetCategory(doc, category) != null)
                {
                    string categoryName = Category.GetCategory(doc, category).Name;
                    // Keeps only placed instances whose type resolves to an element, so the Name
                    // lookup on the next line cannot hit a missing type.
                    List<Element> elements = new FilteredElementCollector(doc).OfCategory(category).WhereElementIsNotElementType().ToList().
                        Where(x => x.GetTypeId() != null && doc.GetElement(x.GetTypeId()) != null).ToList();
                    // Types come from placed instances, so unused types never appear; Distinct
                    // collapses many instances of one type into one node.
                    List<string> typeNames = elements.Select(x => doc.GetElement(x.GetTypeId()).Name).Distinct().ToList();
                    typeNames.Sort();
                    // A category with no resolvable instances gets no node at all.
                    if (typeNames.Count > 0)
                    {
                        TreeNode categoryNode = new TreeNode(categoryName);
                        foreach (string typeName in typeNames)
                        {
                            TreeNode child = new TreeNode(typeName);
                            categoryNode.Nodes.Add(child);
                        }
                        treeConstructions.Nodes.Add(categoryNode);
                    }
                }
            }

            // CAD link types are collected as element types directly, so they are listed even
            // without placed instances.
            familys = new FilteredElementCollector(doc).OfClass(typeof(CADLinkType)).
        WhereElementIsElementType().ToList();
            if (familys.Count > 0)
            {
                TreeNode walls = new TreeNode(TR.GT("CADLink"));
                foreach (Element family in familys)
                {
                    TreeNode child = new TreeNode(family.Name);
                    walls.Nodes.Add(child);
                }
                treeConstructions.Nodes.Add(walls);
            }
            GARDELIX.Config cfg = new GARDELIX.Config("");
            string treeViewStates = cfg.Read("FrmInsolConstrtreeConstructions", "");
            // Must run after every node exists, because the saved state is applied to the nodes
            // already in the tree; an empty string is read when nothing has been saved yet.
            HelpForms.LoadTreeViewState(treeConstructions, treeViewStates);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.treeConstructions = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.chbxSelectAll = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(456, 378);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // treeConstructions
            // 
            this.treeConstructions.CheckBoxes = true;
            this.treeConstructions.Location = new System.Drawing.Point(15, 33);
            this.treeConstructions.Name = "treeConstructions";
            this.treeConstructions.Size = new System.Drawing.Size(527, 333);
            this.treeConstructions.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(216, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Выберите строительные конструкции";
            // 
            // chbxSelectAll
            // 
            this.chbxSelectAll.AutoSize = true;
            this.chbxSelectAll.Location = new System.Drawing.Point(15, 372);
            this.chbxSelectAll.Name = "chbxSelectAll";
            this.chbxSelectAll.Size = new System.Drawing.Size(94, 19);
            this.chbxSelectAll.TabIndex = 3;
            this.chbxSelectAll.Text = "Выбрать все";
            this.chbxSelectAll.UseVisualStyleBackColor = true;
            // 
            // FrmInsolConstr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(554, 420);
            this.Controls.Add(this.chbxSelectAll);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.treeConstructions);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmInsolConstr";
            this.Text = "Выбор строительных конструкций";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSettingFinishing_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
