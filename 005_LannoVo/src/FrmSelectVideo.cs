/*
 * A borderless 47 by 92 popup holding two stacked image buttons for the video name it is given.
 * The top button asks HelpYouTubeVideos.GetLink for format 1 and the lower one for format 2, and
 * both pass the result to HelpForms.btnYouTube_Click. A timer closes the popup once the cursor
 * leaves it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LannoVo {
    public class FrmSelectVideo : BimForm {
        public string nameVideo;
        private System.Windows.Forms.Button btnYouTube;
        private System.Windows.Forms.Button btnVK;
        public int workFormat = 0;
        private System.ComponentModel.IContainer components = null;

        public FrmSelectVideo(string _nameVideo) {
            _designerSize = new System.Drawing.Size(47, 92);
            InitializeComponent();

            this.nameVideo = _nameVideo;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;

            this.AllowTransparency = true;
            this.BackColor = Color.AliceBlue;
            // Making the back colour the transparency key hides every AliceBlue pixel, so only the
            // buttons show.
            this.TransparencyKey = this.BackColor;

            Timer timer = new System.Windows.Forms.Timer();
            // The timer checks every 5 ms and closes the form on the first tick with the cursor
            // outside Bounds, so the form closes at once unless it is shown under the cursor.
            timer.Interval = 5;
            timer.Tick += new System.EventHandler(this.timer_Tick);
            timer.Start();
            this.FormClosed += (s, e) => { timer.Stop(); timer.Dispose(); };
        }

        private void timer_Tick(object sender, EventArgs e) {
            if(!this.Bounds.Contains(Cursor.Position))
                this.Close();
        }

        private void btnYouTube_Click(object sender, EventArgs e) {
            HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(nameVideo, 1));
        }

        private void btnVK_Click(object sender, EventArgs e) {
            HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(nameVideo, 2));
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnVK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnYouTube
            // 
            this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.Image = LannoVo.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(0, 0);
            this.btnYouTube.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(47, 46);
            this.btnYouTube.TabIndex = 18;
            this.btnYouTube.UseVisualStyleBackColor = false;
            this.btnYouTube.Click += new System.EventHandler(this.btnYouTube_Click);
            // 
            // btnVK
            // 
            this.btnVK.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnVK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnVK.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnVK.FlatAppearance.BorderSize = 0;
            this.btnVK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnVK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnVK.Image = LannoVo.Properties.Resources.VK_Logo;
            this.btnVK.Location = new System.Drawing.Point(0, 46);
            this.btnVK.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnVK.Name = "btnVK";
            this.btnVK.Size = new System.Drawing.Size(47, 46);
            this.btnVK.TabIndex = 19;
            this.btnVK.UseVisualStyleBackColor = false;
            this.btnVK.Click += new System.EventHandler(this.btnVK_Click);
            // 
            // FrmSelectVideo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(47, 92);
            this.Controls.Add(this.btnVK);
            this.Controls.Add(this.btnYouTube);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.Name = "FrmSelectVideo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "111";
            this.ResumeLayout(false);
        }
    }
}
