/*
 * Shows a small borderless popup whose two image buttons each pass a link for the constructor's
 * video name to HelpForms.btnYouTube_Click, using GetLink variant 1 or 2. A 5 ms timer closes the
 * popup once the cursor leaves its bounds, and closing the form disposes the timer.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using BriraRel;
using Timer = System.Windows.Forms.Timer;

namespace BriraRel
{
    public partial class FrmSelectVideo : Form
    {
        public string nameVideo;

        public int workFormat = 0;

        public FrmSelectVideo(string _nameVideo)
        {
            InitializeComponent();

            nameVideo = _nameVideo;

            FormBorderStyle = FormBorderStyle.None;
          

            AllowTransparency = true;
            BackColor = Color.AliceBlue;
            // Pixels in the back color become see-through, so only the button images stay visible.
            TransparencyKey = BackColor;

            var closeFormByTimer = new Timer {Interval = 5};
            closeFormByTimer.Tick += timer_Tick;
            closeFormByTimer.Start();
            // Disposing the timer on close stops any further ticks after Close has run.
            FormClosed += (sender, args) => closeFormByTimer.Dispose();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // Если курсор не находится в форме, закрываем форму
            if (!Bounds.Contains(Cursor.Position)) Close();
        }

        private void btnYouTube_Click(object sender, EventArgs e)
        {
            HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(nameVideo, 1));
        }

        private void btnVK_Click(object sender, EventArgs e)
        {
            HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(nameVideo, 2));
        }
    }
}
