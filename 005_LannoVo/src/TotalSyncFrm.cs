/*
 * Fills two checked lists with the titles of the open, non-linked Revit documents, with projects
 * in one and families in the other, and restores three option checkboxes from Config. While the
 * form is open, EnableControls shows the "close Revit" option only when every listed document in
 * both lists is checked. On closing, the form writes its position and the three options back to
 * Config, where the constructor reads them the next time it opens.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using GARDELIX;
using System.Drawing;

namespace LannoVo
{
    public partial class TotalSyncFrm : BimForm
    {
        /// <summary>
        /// Passed as the key to every help call below (video link, tooltip, instruction).
        /// </summary>
        private string namePlug = "Сохранить все";

        public TotalSyncFrm(UIApplication uiapp)
        {
            // Matches the ClientSize set in InitializeComponent (284×447).
            _designerSize = new Size(284, 447);

            InitializeComponent();

            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += (HelpForms.btnYouTube_MouseLeave);
            // Replaces the coloured image assigned in InitializeComponent with the grey one.
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);

            this.Location = HelpForms.Position();


            btnGuide.MouseEnter += (HelpForms.btnGuide_MouseEnter);
            btnGuide.MouseLeave += (HelpForms.btnGuide_MouseLeave);
            btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide.Click += new System.EventHandler((sender, e) => HelpForms.OpenInstruction(namePlug));
            cbxSelctAllDocs.CheckedChanged += new System.EventHandler((sender, e) => HelpForms.cbx1_CheckedChanged(cbxSelctAllDocs, chlbxDocs));
            cbxSelctAllFamilies.CheckedChanged += new System.EventHandler((sender, e) => HelpForms.cbx1_CheckedChanged(cbxSelctAllFamilies, chlbxFamilies));
            // ItemCheck is raised before the check state changes, so both lists read the
            // counts once the change is applied. The other handlers call EnableControls again after a change.
            chlbxDocs.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler((sender, e) => BeginInvoke((MethodInvoker)EnableControls));
            // Runs synchronously, so with CheckOnClick it can still see the old count; the
            // deferred ItemCheck call corrects it.
            chlbxDocs.SelectedValueChanged += new System.EventHandler((sender, e) => EnableControls());
            // Delegates run in subscription order, so this runs after the select-all helper
            // subscribed above.
            cbxSelctAllDocs.CheckedChanged += new System.EventHandler((sender, e) => EnableControls());

            chlbxFamilies.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler((sender, e) => BeginInvoke((MethodInvoker)EnableControls));
            chlbxFamilies.SelectedValueChanged += new System.EventHandler((sender, e) => EnableControls());
            cbxSelctAllFamilies.CheckedChanged += new System.EventHandler((sender, e) => EnableControls());


            TR.TranslateForm(this);

            Config config = new Config("");
            // Only the exact value "Да" checks a box; on first run the defaults leave sync on and
            // both close options off.
            if (config.Read("TotalSyncFrmchbxSynk", "Да") == "Да") chbxSynk.Checked = true; else chbxSynk.Checked = false;
            if (config.Read("TotalSyncFrmchbxCloseDoc", "Нет") == "Да") chbxCloseDoc.Checked = true; else chbxCloseDoc.Checked = false;
            if (config.Read("TotalSyncFrmchbxCloseRevit", "Нет") == "Да") chbxCloseRevit.Checked = true; else chbxCloseRevit.Checked = false;

            // Linked documents are dropped before the project/family split.
            var documents = uiapp.Application.Documents.Cast<Document>().ToList().Where(x => x.IsLinked == false).Select(x => x).ToList();
            var projDocs = documents.Where(x => x.IsFamilyDocument == false).Select(x => x.Title).ToList();
            var famDocs = documents.Where(x => x.IsFamilyDocument == true).Select(x => x.Title).ToList();

            // Both lists are sorted with the same comparer before being shown.
            projDocs.Sort(new NameComparer());
            famDocs.Sort(new NameComparer());

            chlbxDocs.Items.AddRange(projDocs.ToArray());
            chlbxFamilies.Items.AddRange(famDocs.ToArray());

            // Sets the initial visibility: two projects and one family, all unchecked, give 3 ≠ 0,
            // so the option is hidden; with no documents, 0 = 0, so it is shown.
            EnableControls();
        }

        /// <summary>
        /// Wired to FormClosing in InitializeComponent; each option is stored as "Да" or "Нет"
        /// under the keys the constructor reads.
        /// </summary>
        private void ShtampSizeFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Config config = new Config("");
            config.Write("X", this.Location.X.ToString());
            config.Write("Y", this.Location.Y.ToString());

            if (chbxSynk.Checked) config.Write("TotalSyncFrmchbxSynk", "Да"); else config.Write("TotalSyncFrmchbxSynk", "Нет");
            if (chbxCloseDoc.Checked) config.Write("TotalSyncFrmchbxCloseDoc", "Да"); else config.Write("TotalSyncFrmchbxCloseDoc", "Нет");
            if (chbxCloseRevit.Checked) config.Write("TotalSyncFrmchbxCloseRevit", "Да"); else config.Write("TotalSyncFrmchbxCloseRevit", "Нет");
        }

        private void EnableControls()
        {
            // Compares the totals across both lists: with 2 projects and 1 family all checked, 3 =
            // 3 and the option is shown; unchecking one gives 3 ≠ 2 and hides it.
            if (chlbxDocs.Items.Count + chlbxFamilies.Items.Count == chlbxDocs.CheckedItems.Count + chlbxFamilies.CheckedItems.Count)
                chbxCloseRevit.Visible = true;
            else
                chbxCloseRevit.Visible = false;
        }
    }
}
