/*
 * Shows a given string in a multiline text box that fills the form, places the window at
 * HelpForms.Position(), and on closing saves the window's screen X and Y through a
 * GARDELIX.Config.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorteVan
{
    public class FrmAllLogHole : BimForm
    {

        public TextBox tbx1;
        private IContainer components = null;

        public FrmAllLogHole(string s)
        {
            InitializeComponent();
            GARDELIX.Config conf = new GARDELIX.Config("");
            this.Location = HelpForms.Position();
            TR.TranslateForm(this);
            // The text is set after TR.TranslateForm, so the translation pass cannot change the
            // passed-in string.
            tbx1.Text = s;
        }

        private void FrmAllLogHole_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config conf = new GARDELIX.Config("");
            // The location is stored as decimal text, with one Write per coordinate.
            conf.Write("X", this.Location.X.ToString());
            conf.Write("Y", this.Location.Y.ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tbx1 = new TextBox();
            SuspendLayout();
            // 
            // tbx1
            // 
            tbx1.Dock = DockStyle.Fill;
            tbx1.Location = new Point(0, 0);
            tbx1.Multiline = true;
            tbx1.Name = "tbx1";
            tbx1.ScrollBars = ScrollBars.Vertical;
            tbx1.Size = new Size(653, 267);
            tbx1.TabIndex = 3;
            // 
            // FrmAllLogHole
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(653, 267);
            Controls.Add(tbx1);
            Name = "FrmAllLogHole";
            StartPosition = FormStartPosition.Manual;
            Text = "Подробная история размеров";
            FormClosing += FrmAllLogHole_FormClosing;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
