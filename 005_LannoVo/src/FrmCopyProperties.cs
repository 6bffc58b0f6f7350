/*
 * Shows the parameter names as a sorted checklist, restores which ones were checked last time and
 * saves the choice when the form closes. Each name is stored in Config under the key
 * FrmCopyPropertiesclb1 plus the name: the name itself marks it checked, and Нет marks it
 * unchecked. The help, video and select-all controls are wired to HelpForms.
 */
using GARDELIX;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LannoVo
{
    public partial class FrmCopyProperties : BimForm
    {        
       private string namePlug = "Копия свойств";
      
        public FrmCopyProperties(List<string> allParameters)
        {
            _designerSize = new System.Drawing.Size(268, 338);
            InitializeComponent();

            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new System.Drawing.Bitmap(Properties.Resources.YouTube_Серый);
            cbx1.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(cbx1, cbxl1);
            // The designer sets StartPosition to Manual, so this location is honoured.
            Location = HelpForms.Position();

            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image = new System.Drawing.Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);

            TR.TranslateForm(this);

            // Sorts the caller's list in place with the default string order before filling the
            // list box.
            allParameters.Sort();
            cbxl1.Items.AddRange(allParameters.ToArray());

            Config configFrm = new Config("");

            for (int i = 0; i < cbxl1.Items.Count; i++)
            {
                object item = cbxl1.Items[i];
                // For a parameter Mark, the key is FrmCopyPropertiesclb1Mark; a stored value of
                // Mark checks it, while a missing key falls back to Нет and leaves it unchecked.
                if (item.ToString() == configFrm.Read("FrmCopyPropertiesclb1" + item.ToString(), "Нет"))
                    cbxl1.SetItemChecked(i, true);
            }
        }

        private void FrmIdToParameter_FormClosing(object sender, FormClosingEventArgs e)
        {
            Config configFrm = new Config("");

            configFrm.Write("X", Location.X.ToString());
            configFrm.Write("Y", Location.Y.ToString());

            System.Windows.Forms.CheckedListBox.CheckedItemCollection checkedItems = cbxl1.CheckedItems;
            // Every item is written, so a name that is unchecked now overwrites an earlier checked
            // state.
            for (int i = 0; i < cbxl1.Items.Count; i++)
            {
                object item = cbxl1.Items[i];
                if (checkedItems.Contains(item))
                    configFrm.Write("FrmCopyPropertiesclb1" + item.ToString(), item.ToString());
                else configFrm.Write("FrmCopyPropertiesclb1" + item.ToString(), "Нет");
            }
        }
    }
}
