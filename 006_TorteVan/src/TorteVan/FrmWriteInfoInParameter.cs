/*
 * Dialog for choosing which history actions and participants to include, plus a generic-model text
 * parameter to receive them, or a parameter for the shaft-level write. The constructor fills both
 * checked lists from the stories in AllHoles and both combo boxes from the document. It then
 * restores earlier choices from GARDELIX.Config, and closing the form saves them under the same
 * keys. Each write button only sets run and formatWork. These fields and the public controls hold
 * the result once the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

using TorteVan;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Structure;

namespace TorteVan
{
    public partial class FrmWriteInfoInParameter : BimForm
    {

        /// <summary>
        /// Holes whose ListStories supply the action types and user names; the list is stored as
        /// passed in.
        /// </summary>
        public List<HoleInfoClass> AllHoles;



        public FrmWriteInfoInParameter(List<HoleInfoClass> _AllHoles, Autodesk.Revit.DB.Document doc )
        {
            InitializeComponent();
            this.Location = HelpForms.Position();
            
            TR.TranslateForm(this);
            AllHoles = _AllHoles;

            // A stored "1" means checked. Missing keys default to checked for the four output
            // options and unchecked for last-action-only.
            GARDELIX.Config cs12 = new GARDELIX.Config("");
            if (cs12.Read("FrmWriteStoryInParameterchbxWriteDate", "1") == "1") chbxWriteDate.Checked = true; else chbxWriteDate.Checked = false;
            if (cs12.Read("FrmWriteStoryInParameterchbxNameUser", "1") == "1") chbxNameUser.Checked = true; else chbxNameUser.Checked = false;
            if (cs12.Read("FrmWriteStoryInParameterchbxRol", "1") == "1") chbxRol.Checked = true; else chbxRol.Checked = false;
            if (cs12.Read("FrmWriteStoryInParameterchbxdescription", "1") == "1") chbxdescription.Checked = true; else chbxdescription.Checked = false;
            if (cs12.Read("FrmWriteStoryInParameterchbxWriteLastAction", "0") == "1") chbxWriteLastAction.Checked = true;
            else chbxWriteLastAction.Checked = false;

            // Flattens every story of every hole to its typeStory and removes duplicates, so two
            // holes sharing one action type give a single item. Items are added as description
            // text, not enum values.
            List<typeStory> actions = AllHoles.Select(x => x.ListStories.Select(y => y.typeStory)).ToList().SelectMany(x => x).Distinct().ToList();
            List<String> ss = actions.Select(x => x.GetDescription()).ToList();
            // The count check only guards the loop; with no stories both lists stay empty.
            if (ss.Count > 0)
            {
                foreach (typeStory ds in actions)
                {
                    String dz = ds.GetDescription();
                    chlbxActions.Items.Add(dz);
                }
            }

            // Everything starts checked. The select-all handler is attached after Checked is set
            // to true, so setting it here does not run the handler.
            for (int i = 0; i < chlbxActions.Items.Count; i++) chlbxActions.SetItemChecked(i, true);//ставим везде галки
            chbxSelectAllActions.Checked = true;
            chbxSelectAllActions.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(chbxSelectAllActions, chlbxActions);


            // Same flattening for user names: one list entry per distinct user across all stories.
            List<String> users = AllHoles.Select(x => x.ListStories.Select(y => y.user)).ToList().SelectMany(x => x).Distinct().ToList();
            if (users.Count > 0)
            {
                foreach (String ds in users) chlbxUsers.Items.Add(ds);
            }
            for (int i = 0; i < chlbxUsers.Items.Count; i++) chlbxUsers.SetItemChecked(i, true);//ставим везде галки
            chbxSelectAllUsers.Checked = true;
            chbxSelectAllUsers.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(chbxSelectAllUsers, chlbxUsers);

            // Both combo boxes get the same list of String-stored parameter names for generic
            // models.
            List<String> ParamNames = GetAnything.GetUniqParametersSelectCategories(doc, new List<BuiltInCategory>() { BuiltInCategory.OST_GenericModel }, new List<StorageType>() { StorageType.String }, false, true, true);
            cmbxAllTextParams.Items.AddRange(ParamNames.ToArray());
            HelpForms.AutoSizeCombobox(cmbxAllTextParams);

            cbxParamForShafts.Items.AddRange(ParamNames.ToArray());
            HelpForms.AutoSizeCombobox(cbxParamForShafts);
            // A saved name is restored only if the document still offers it; otherwise the combo
            // box stays empty.
            string s1 = cs12.Read("FrmWriteStoryInParametercmbxAllTextParams", "");
            if (ParamNames.Contains(s1)) cmbxAllTextParams.Text=s1;

            string s2 = cs12.Read("FrmWriteStoryInParametercbxParamForShafts", "");
            if (ParamNames.Contains(s2)) cbxParamForShafts.Text = s2;

            EnableControls();
        }
        public bool run = false;
        public int formatWork = 0;

        /// <summary>
        /// Saves the window position and every option under the keys the constructor reads. Combo
        /// box text is saved as typed, even if empty.
        /// </summary>
        private void FrmClashSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config cs12 = new GARDELIX.Config("");
            cs12.Write("X", this.Location.X.ToString());
            cs12.Write("Y", this.Location.Y.ToString());
            if (chbxWriteDate.Checked) cs12.Write("FrmWriteStoryInParameterchbxWriteDate", "1");
            else cs12.Write("FrmWriteStoryInParameterchbxWriteDate", "0");
            if (chbxNameUser.Checked) cs12.Write("FrmWriteStoryInParameterchbxNameUser", "1");
            else cs12.Write("FrmWriteStoryInParameterchbxNameUser", "0");
            if (chbxRol.Checked) cs12.Write("FrmWriteStoryInParameterchbxRol", "1");
            else cs12.Write("FrmWriteStoryInParameterchbxRol", "0");
            if (chbxdescription.Checked) cs12.Write("FrmWriteStoryInParameterchbxdescription", "1");
            else cs12.Write("FrmWriteStoryInParameterchbxdescription", "0");
            if (chbxWriteLastAction.Checked) cs12.Write("FrmWriteStoryInParameterchbxWriteLastAction", "1");
            else cs12.Write("FrmWriteStoryInParameterchbxWriteLastAction", "0");


            cs12.Write("FrmWriteStoryInParametercmbxAllTextParams", cmbxAllTextParams.Text);
            cs12.Write("FrmWriteStoryInParametercbxParamForShafts", cbxParamForShafts.Text);
        }

        public void EnableControls()
        {

        }

        /// <summary>
        /// This button sits in the history group: formatWork 1 selects the history write. If the
        /// form closes without either button, run stays false.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            run = true;
            formatWork = 1;
        }

        /// <summary>
        /// This button sits in the shaft-level group and selects formatWork 2, which goes with
        /// cbxParamForShafts.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            run = true;
            formatWork = 2;
        }
    }
}
