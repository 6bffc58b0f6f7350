/*
 * Shows a borderless pop-up with two buttons that each open a help video for the name given to the
 * constructor. A 5 ms timer closes the form once the cursor leaves its bounds.
 */
using System;
using System.Windows.Forms;
using System.Linq;

using System.Windows.Forms;
using System.Drawing;
using Autodesk.Revit.DB;

namespace TorteVan
{
    public partial class FrmSelectVideo : BimForm
    {
        public string nameVideo;
        public int workFormat = 0;
        public FrmSelectVideo(string _nameVideo)
        {
            // Этот вызов является обязательным для конструктора.
            InitializeComponent();

            this.nameVideo = _nameVideo;

            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.AllowTransparency = true;

            this.BackColor = System.Drawing.Color.AliceBlue;
            // Making the background colour the transparency key hides the form surface, so only
            // the buttons show.
            this.TransparencyKey = this.BackColor;

            // The timer is local; the tick handler stops and disposes it through sender.
            Timer Timer1 = new Timer();
            Timer1.Interval = 5;
            Timer1.Tick += new EventHandler(this.timer_Tick);
            Timer1.Start();
        }

        /// <summary>
        /// If the form opens away from the cursor, it closes on the first tick.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            // Если курсор НЕ над окном, то закрываем
            if (!this.Bounds.Contains(Cursor.Position))
            {
                ((Timer)sender).Stop();
                ((Timer)sender).Dispose();
                this.Close();
            }
        }

        private void btnYouTube_Click(object sender, EventArgs e)
        {
            HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(this.nameVideo, 1));
        }

        private void btnVK_Click(object sender, EventArgs e)
        {
            // The same opener as YouTube, but with 2 instead of 1 for GetLink.
            HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(this.nameVideo, 2));
        }
    }
}
