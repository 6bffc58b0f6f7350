/*
 * Shows which host construction kinds get holes cut, separately for vertical and horizontal
 * openings, and which construction types to leave uncut. The constructor copies the saved
 * SettingForCutting flags into the checkboxes, then builds a category/type tree from the document
 * and restores its saved check state. On closing, the checkbox states go back through
 * WriteJournalSetting, and the tree state is stored under the config key that SetTreeConstruct
 * reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace TorteVan
{
    public partial class FrmSettingCut : BimForm
    {
        public Document doc;
        /// <summary>
        /// SetTreeConstruct walks this array in order, so the categories appear in the tree in this
        /// order.
        /// </summary>
        public static BuiltInCategory[] structuralCategories = HoleConstants.structuralCategories;

        public FrmSettingCut(Document _doc)
        {
            InitializeComponent();
            KeyDown +=
                (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();

            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image = new Bitmap(TorteVan.Properties.Resources.BS_info_grey_24);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction("Работа с отверстиями в моделях АР и КР");
            treeConstructions.AfterCheck += (sender, e) => HelpForms.treeView1_AfterCheck(sender, e);

            // The document must be set before SetTreeConstruct runs at the end of the constructor,
            // because that method queries it.
            doc = _doc;
            TR.TranslateForm(this);
            GARDELIX.Config conf = new GARDELIX.Config("");

            SettingForCutting settingForCutting = new SettingForCutting();
            // The designer leaves every checkbox unchecked, so only true flags need applying; a
            // false flag keeps its box clear.
            if (settingForCutting.cutVerWall)
                chbxVertWall.Checked = true;
            if (settingForCutting.cutVerFloor)
                chbxVertFloor.Checked = true;
            if (settingForCutting.cutVerCeiling)
                chbxVertCeiling.Checked = true;
            if (settingForCutting.cutVerRoof)
                chbxVertRoof.Checked = true;
            if (settingForCutting.cutVerBeam)
                chbxVertBeam.Checked = true;

            if (settingForCutting.cutGorWall)
                chbxGorWall.Checked = true;
            if (settingForCutting.cutGorFloor)
                chbxGorFloor.Checked = true;
            if (settingForCutting.cutGorCeiling)
                chbxGorCeiling.Checked = true;
            if (settingForCutting.cutGorRoof)
                chbxGorRoof.Checked = true;
            if (settingForCutting.cutGorBeam)
                chbxGorBeam.Checked = true;

            SetTreeConstruct();
        }

        /// <summary>
        /// FormClosing fires for any close, not only the OK button, so closing from the title bar
        /// also saves the settings.
        /// </summary>
        private void FrmSettingCut_FormClosing(object sender, FormClosingEventArgs e)
        {
            SettingForCutting.WriteJournalSetting(
                chbxVertWall.Checked,
                chbxVertFloor.Checked,
                chbxVertCeiling.Checked,
                chbxVertRoof.Checked,
                chbxVertBeam.Checked,

                chbxGorWall.Checked,
                chbxGorFloor.Checked,
                chbxGorCeiling.Checked,
                chbxGorRoof.Checked,
                chbxGorBeam.Checked);

            GARDELIX.Config conf = new GARDELIX.Config("");
            // This key must stay identical to the one read in SetTreeConstruct, or the saved tree
            // state is never found.
            conf.Write("FrmSettingCutConstrtreeConstructions", HelpForms.SaveTreeViewState(treeConstructions));
        }

        private void SetTreeConstruct()
        {
            // Clearing first keeps a second call from duplicating category nodes.
            treeConstructions.Nodes.Clear();
            foreach (BuiltInCategory structuralCategory in structuralCategories)
            {
                // Categories that do not exist in this document return null and are skipped.
                if (Autodesk.Revit.DB.Category.GetCategory(doc, structuralCategory) != null)
                {
                    string nameCategories = Autodesk.Revit.DB.Category.GetCategory(doc, structuralCategory).Name;
                    // Only instances whose type id resolves to an element are kept, so the Name
                    // lookup below never dereferences a missing type.
                    List<Element> elements = new FilteredElementCollector(doc)
                        .OfCategory(structuralCategory)
                        .WhereElementIsNotElementType().ToList()
                        .Where(x => x.GetTypeId() != null && doc.GetElement(x.GetTypeId()) != null)
                        .ToList();
                    // Instances of types "B", "A", "B" give the child nodes "A", "B" after
                    // Distinct and Sort, so differently typed elements sharing a type name become
                    // one node.
                    List<string> nametype = elements.Select(x => doc.GetElement(x.GetTypeId()).Name)
                        .Distinct().ToList();
                    nametype.Sort();
                    // A category with no typed instances gets no node at all.
                    if (nametype.Count > 0)
                    {
                        TreeNode treeCategori = new TreeNode(nameCategories);
                        
                        foreach (var _nametype in nametype)
                        {
                            TreeNode treeTypeW = new TreeNode(_nametype);
                            treeCategori.Nodes.Add(treeTypeW);
                        }

                        treeConstructions.Nodes.Add(treeCategori);
                    }
                }
            }

            GARDELIX.Config conf = new GARDELIX.Config("");
            // State is restored only after all nodes exist; when nothing has been saved yet, the
            // empty default is passed in.
            HelpForms.LoadTreeViewState(treeConstructions, conf.Read("FrmSettingCutConstrtreeConstructions", ""));
        }
    }
}
