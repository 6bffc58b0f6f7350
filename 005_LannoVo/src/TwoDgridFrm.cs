/*
 * Dialog that lets the user pick one of the two radio options, remembers that choice and the
 * window position between sessions, and wires the shared help buttons. The constructor builds the
 * controls, attaches help handlers, places and translates the form, then restores the stored
 * choice. The closing handler writes the position and choice back through a config object made the
 * same way. The two methods must agree on the key "TwoDgridFrmrbt1" and its values.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LannoVo
{
    public partial class TwoDgridFrm : BimForm
    {

        private string namePlug = "2D_3D оси";
        public TwoDgridFrm()
        {
            // Set before InitializeComponent and equal to the designer's ClientSize of 284×181.
            _designerSize = new System.Drawing.Size(284, 181);
            InitializeComponent();

            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => { HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube); };
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new Bitmap(LannoVo.Properties.Resources.YouTube_Серый);
            Location = HelpForms.Position();
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image = new Bitmap(LannoVo.Properties.Resources.BS_info_grey_24);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);

            TR.TranslateForm(this);

            GARDELIX.Config con = new GARDELIX.Config("");
            // With no stored key the default "Да" checks rbt1. Any other stored value, not only
            // "Нет", selects rbt2.
            string st = con.Read("TwoDgridFrmrbt1", "Да");
            if (st == "Да")
            {
                rbt1.Checked = true;
                rbt2.Checked = false;
            }
            else
            {
                rbt1.Checked = false;
                rbt2.Checked = true;
            }
        }

        private void TwoDgridFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config con = new GARDELIX.Config("");

            con.Write("X", this.Location.X.ToString());
            con.Write("Y", this.Location.Y.ToString());
            // Writes the same "Да"/"Нет" strings the constructor compares against, so changing one
            // side means changing the other.
            if (rbt1.Checked) con.Write("TwoDgridFrmrbt1", "Да"); else con.Write("TwoDgridFrmrbt1", "Нет");
        }
    }
}
