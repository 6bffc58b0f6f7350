/*
 * Lets the user pick a family and a type for each of eight custom buttons in the open Revit
 * document and keeps those picks in a config store between sessions. The constructor wires each
 * family combo to its type combo, restores the sixteen saved texts and fills every family combo
 * with the same sorted list of family names. Picking a family refills its paired type combo from
 * the document's symbols for that family. Closing the form by any route writes the window position
 * and all sixteen texts back under the same keys the constructor read.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Drawing;
using System.Windows.Forms;
using HelpForms = DorriTia_Библиотека.HelpForms;

namespace LannoVo
{
    public partial class FrmSettingsCustomButtons : BimForm
    {
        /// <summary>
        /// Passed to the help handlers below as the key for the video link, the hover tooltip and
        /// the instruction to open.
        /// </summary>
        private string namePlug = "Горячие семейства";

        /// <summary>
        /// Kept so SetTypesSelectFamily can look up a family's symbols long after the constructor
        /// returns.
        /// </summary>
        private Document _doc;

        public FrmSettingsCustomButtons(Document doc)
        {
            // Matches the ClientSize the designer sets (520 by 294) and is assigned before
            // InitializeComponent builds the controls.
            _designerSize = new Size(520, 294);
            InitializeComponent();

            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            // Pairs are fixed by index: family combo N only ever drives type combo N, so adding a
            // ninth button means adding a handler here, a config read and write, and a fill call.
            cbxFam1.SelectedIndexChanged += (sender, e) => { SetTypesSelectFamily(cbxFam1, cbxType1); };
            cbxFam2.SelectedIndexChanged += (sender, e) => { SetTypesSelectFamily(cbxFam2, cbxType2); };
            cbxFam3.SelectedIndexChanged += (sender, e) => { SetTypesSelectFamily(cbxFam3, cbxType3); };
            cbxFam4.SelectedIndexChanged += (sender, e) => { SetTypesSelectFamily(cbxFam4, cbxType4); };
            cbxFam5.SelectedIndexChanged += (sender, e) => { SetTypesSelectFamily(cbxFam5, cbxType5); };
            cbxFam6.SelectedIndexChanged += (sender, e) => { SetTypesSelectFamily(cbxFam6, cbxType6); };
            cbxFam7.SelectedIndexChanged += (sender, e) => { SetTypesSelectFamily(cbxFam7, cbxType7); };
            cbxFam8.SelectedIndexChanged += (sender, e) => { SetTypesSelectFamily(cbxFam8, cbxType8); };
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);
            Location = HelpForms.Position();
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            TR.TranslateForm(this);
            _doc = doc;

            // Keys are "FrmSettingsCustomButtons" plus the control name, e.g.
            // "FrmSettingsCustomButtonscbxFam1"; FrmSettings_FormClosed must write exactly these
            // strings or the values will not be restored.
            var cnf = new GARDELIX.Config("");
            cbxFam1.Text =  cnf.Read("FrmSettingsCustomButtonscbxFam1", "");
            cbxFam2.Text = cnf.Read("FrmSettingsCustomButtonscbxFam2", "");
            cbxFam3.Text = cnf.Read("FrmSettingsCustomButtonscbxFam3", "");
            cbxFam4.Text = cnf.Read("FrmSettingsCustomButtonscbxFam4", "");
            cbxFam5.Text = cnf.Read("FrmSettingsCustomButtonscbxFam5", "");
            cbxFam6.Text = cnf.Read("FrmSettingsCustomButtonscbxFam6", "");
            cbxFam7.Text = cnf.Read("FrmSettingsCustomButtonscbxFam7", "");
            cbxFam8.Text = cnf.Read("FrmSettingsCustomButtonscbxFam8", "");
            // The type combos have no items at this point, so the saved type is restored only as
            // typed text; their lists stay empty until a family is picked.
            cbxType1.Text = cnf.Read("FrmSettingsCustomButtonscbxType1", "");
            cbxType2.Text = cnf.Read("FrmSettingsCustomButtonscbxType2", "");
            cbxType3.Text = cnf.Read("FrmSettingsCustomButtonscbxType3", "");
            cbxType4.Text = cnf.Read("FrmSettingsCustomButtonscbxType4", "");
            cbxType5.Text = cnf.Read("FrmSettingsCustomButtonscbxType5", "");
            cbxType6.Text = cnf.Read("FrmSettingsCustomButtonscbxType6", "");
            cbxType7.Text = cnf.Read("FrmSettingsCustomButtonscbxType7", "");
            cbxType8.Text = cnf.Read("FrmSettingsCustomButtonscbxType8", "");

            // Collects every loaded family in the document, then keeps only names that fit the
            // filters below.
            IList<Element> families = new FilteredElementCollector(doc).OfClass(typeof(Family)).ToElements();
            List<string> familiesName = new List<string>();
            foreach (Element familyElement in families)
            {
                if (familyElement is Family)
                {
                    Family family = familyElement as Family;
                    // Adaptive families and those with an Invalid placement type are skipped.
                    if (family.FamilyPlacementType != FamilyPlacementType.Adaptive && (family.FamilyPlacementType !=
                        FamilyPlacementType.Invalid))
                    {
                        // The model and annotation checks test different CategoryType values, so a
                        // family can pass at most one of them and is added at most once.
                        if (family.FamilyCategory.CategoryType == CategoryType.Model &&
                            family.FamilyCategory.AllowsBoundParameters)
                            familiesName.Add(family.Name);
                        // Annotation families are kept unless their category is a tag category.
                        if (family.FamilyCategory.CategoryType == CategoryType.Annotation &&
                            !family.FamilyCategory.IsTagCategory)
                            familiesName.Add(family.Name);
                    }
                }
            }
            // Sorting once here gives all eight combos the same alphabetical order.
            familiesName.Sort();
            cbxFam1.Items.AddRange(familiesName.ToArray());
            cbxFam2.Items.AddRange(familiesName.ToArray());
            cbxFam3.Items.AddRange(familiesName.ToArray());
            cbxFam4.Items.AddRange(familiesName.ToArray());
            cbxFam5.Items.AddRange(familiesName.ToArray());
            cbxFam6.Items.AddRange(familiesName.ToArray());
            cbxFam7.Items.AddRange(familiesName.ToArray());
            cbxFam8.Items.AddRange(familiesName.ToArray());
            HelpForms.AutoSizeCombobox(cbxFam1);
            HelpForms.AutoSizeCombobox(cbxFam2);
            HelpForms.AutoSizeCombobox(cbxFam3);
            HelpForms.AutoSizeCombobox(cbxFam4);
            HelpForms.AutoSizeCombobox(cbxFam5);
            HelpForms.AutoSizeCombobox(cbxFam6);
            HelpForms.AutoSizeCombobox(cbxFam7);
            HelpForms.AutoSizeCombobox(cbxFam8);
        }

        /// <summary>
        /// Runs on every close, whether through OK, the close box or any other route, so edits are
        /// saved even when the dialog is not confirmed.
        /// </summary>
        private void FrmSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            var cnf = new GARDELIX.Config("");
            // The position is saved under the plain keys "X" and "Y".
            cnf.Write("X", Location.X.ToString());
            cnf.Write("Y", Location.Y.ToString());
            cnf.Write("FrmSettingsCustomButtonscbxFam1", cbxFam1.Text);
            cnf.Write("FrmSettingsCustomButtonscbxFam2", cbxFam2.Text);
            cnf.Write("FrmSettingsCustomButtonscbxFam3", cbxFam3.Text);
            cnf.Write("FrmSettingsCustomButtonscbxFam4", cbxFam4.Text);
            cnf.Write("FrmSettingsCustomButtonscbxFam5", cbxFam5.Text);
            cnf.Write("FrmSettingsCustomButtonscbxFam6", cbxFam6.Text);
            cnf.Write("FrmSettingsCustomButtonscbxFam7", cbxFam7.Text);
            cnf.Write("FrmSettingsCustomButtonscbxFam8", cbxFam8.Text);
            cnf.Write("FrmSettingsCustomButtonscbxType1", cbxType1.Text);
            cnf.Write("FrmSettingsCustomButtonscbxType2", cbxType2.Text);
            cnf.Write("FrmSettingsCustomButtonscbxType3", cbxType3.Text);
            cnf.Write("FrmSettingsCustomButtonscbxType4", cbxType4.Text);
            cnf.Write("FrmSettingsCustomButtonscbxType5", cbxType5.Text);
            cnf.Write("FrmSettingsCustomButtonscbxType6", cbxType6.Text);
            cnf.Write("FrmSettingsCustomButtonscbxType7", cbxType7.Text);
            cnf.Write("FrmSettingsCustomButtonscbxType8", cbxType8.Text);
        }

        /// <summary>
        /// Replaces the type list of one button with the symbols of the family named in cbxFam.
        /// </summary>
        private void SetTypesSelectFamily(ComboBox cbxFam, ComboBox cbxType)
        {
            // An empty family text leaves the type combo and its current items unchanged.
            if (!string.IsNullOrEmpty(cbxFam.Text))
            {
                cbxType.Items.Clear();
                cbxType.Items.AddRange(SPDSHelper.GetAllFamilySymbolsByFamilyName(_doc, cbxFam.Text).ToArray());
                HelpForms.AutoSizeCombobox(cbxType);
                // Clears the type choice so a type from the previously chosen family cannot stay
                // paired with the new family.
                cbxType.Text = "";
            }
        }
    }
}
