/*
 * Shows the change history of one hole in a dialog. The constructor copies the approval users and
 * flags from HoleInfoClass into the form, fills the action and user check lists with the distinct
 * story types and users, checks every entry and renders the history once. ShowStory then runs
 * again when a list item or a select-all box changes, filtering stories by both checked types and
 * checked users into the large text box. Two buttons open modal child forms with the detailed log
 * or union info, and closing the form saves its position to config.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;
using System.Drawing;

namespace TorteVan
{
    public partial class FrmLogHole : BimForm
    {
        /// <summary>
        /// Single data source for ShowStory and both button handlers; set once in the constructor.
        /// </summary>
        HoleInfoClass holeInfo;
        /// <summary>
        /// Key passed to the YouTube help link lookup and its mouse-enter handler.
        /// </summary>
        string namePlug = "История";

        public FrmLogHole(HoleInfoClass _holeInfo)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);
            Location = HelpForms.Position();
            TR.TranslateForm(this);

            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction("Процесс согласования");


            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);

            holeInfo = _holeInfo;

            GARDELIX.Config config = new GARDELIX.Config("NoLogMEP");

            tbx2.Text = holeInfo.ARUser;
            tbx3.Text = holeInfo.KRUser;
            tbx4.Text = holeInfo.IOSUser;
            if (holeInfo.ARUserAgree) cbx1.Checked = true; else cbx1.Checked = false;
            if (holeInfo.KRUserAgree) cbx2.Checked = true; else cbx2.Checked = false;
            if (holeInfo.IOSUserAgree) cbx3.Checked = true; else cbx3.Checked = false;

            // The union button is hidden when there is no union info, so its click handler is
            // reachable only with at least one entry.
            if (holeInfo.ListInfosUnion.Count == 0) btnInfoUnion.Visible = false; else btnInfoUnion.Visible = true;

            // заполнить поля
            var listTypes = holeInfo.ListStories.Select(x => x.typeStory).Distinct().ToList();
            List<string> listTypesStrings = listTypes.Select(x => x.GetDescription()).ToList();
            if (listTypesStrings.Count > 0)
            {
                foreach (var item in listTypes)
                {
                    string desc = item.GetDescription();
                    // Items are description strings, not enum values; ShowStory matches stories by
                    // comparing descriptions, so types sharing one description end up as a single
                    // entry.
                    chlbxActions.Items.Add(desc);
                }
            }
            // Checking happens before any handler is attached, so it does not trigger ShowStory;
            // the explicit call further down does the first render.
            for (int i = 0; i < chlbxActions.Items.Count; i++)
                chlbxActions.SetItemChecked(i, true);
            chbxSelectAllActions.Checked = true;
            // Subscribed before the ShowStory handler below, so ShowStory runs after HelpForms has
            // processed the select-all change.
            chbxSelectAllActions.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(chbxSelectAllActions, chlbxActions);
            chlbxActions.SelectedIndexChanged += (sender, e) => ShowStory();
            // ItemCheck fires before CheckedItems reflects the new state, so ShowStory is queued
            // with BeginInvoke to run once the check is applied.
            chlbxActions.ItemCheck += (sender, e) => BeginInvoke((MethodInvoker)ShowStory);
            chbxSelectAllActions.CheckedChanged += (sender, e) => ShowStory();

            var listUsers = holeInfo.ListStories.Select(x => x.user).Distinct().ToList();
            if (listUsers.Count > 0)
            {
                foreach (var item in listUsers)
                    chlbxUsers.Items.Add(item);
            }
            for (int i = 0; i < chlbxUsers.Items.Count; i++)
                chlbxUsers.SetItemChecked(i, true);
            chbxSelectAllUsers.Checked = true;
            chbxSelectAllUsers.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(chbxSelectAllUsers, chlbxUsers);
            chlbxUsers.SelectedIndexChanged += (sender, e) => ShowStory();
            chlbxUsers.ItemCheck += (sender, e) => BeginInvoke((MethodInvoker)ShowStory);
            chbxSelectAllUsers.CheckedChanged += (sender, e) => ShowStory();

            ShowStory();

            if (holeInfo.isElementInChain)
            {
                // Ids 101 and 205 give the text "101,205".
                string listIds = string.Join(",", holeInfo.ListElemsChain.Select(x => x.Id.ToString()));
                tbxListIdsElsInChain.Text = listIds;
            }
            else
            {
                lblChainEls.Visible = false;
                tbxListIdsElsInChain.Visible = false;
            }

        }

        public void ShowStory()
        {
            // Works on a copy of the stories so that filtering never changes holeInfo.
            List<StoryInfo> ListStories = holeInfo.ListStories.ToList();

            var ListSelectedTypeStories = chlbxActions.CheckedItems.Cast<string>().ToList();
            // With nothing checked in either list, the result is empty and the text box is
            // cleared.
            ListStories = ListStories.Where(x => ListSelectedTypeStories.Contains(x.typeStory.GetDescription())).ToList();

            var ListSelectedUsers = chlbxUsers.CheckedItems.Cast<string>().ToList();
            ListStories = ListStories.Where(x => ListSelectedUsers.Contains(x.user)).ToList();

            string story = "";
            foreach (var item in ListStories)
            {
                // Each line reads date, user, role in parentheses, then the description.
                string name = item.date.ToString() + " " + item.user + " (" + item.role + ") " + item.description;
                // The line break goes only between entries, so the text has no leading or trailing
                // newline.
                if (string.IsNullOrEmpty(story))
                    story = name;
                else
                    story += "\r\n" + name;
            }

            tbx1.Text = story;
        }

        /// <summary>
        ///  кнопка подробной истории
        /// </summary>
		private void btnAllLog_Click(object sender, EventArgs e)
        {
            // Opens modally with the full story text; this form waits until it closes.
            FrmAllLogHole frm = new FrmAllLogHole(holeInfo.storyAll);
            frm.ShowDialog();
        }

        private void FrmLogHole_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("NoLogMEP");
            // Coordinates are stored as strings under the keys X and Y.
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
        }

        private void btnInfoUnion_Click(object sender, EventArgs e)
        {
            FrmUnionHoleInfo frm = new FrmUnionHoleInfo(holeInfo.ListInfosUnion);
            frm.ShowDialog();
        }



    }


}
