/*
 * Hosts a progress bar in a borderless 500x30 form centred on screen. The constructor builds a
 * NewProgressBarNew from the title, docks it to fill the form, then applies the given minimum and
 * maximum.
 */
using System.Drawing;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;

namespace BriraRel;
public partial class ProgressBarFormNew : Form
{
    /// <summary>
    /// Keeps the title passed to the constructor, which is also handed separately to the bar.
    /// </summary>
    public string nameTitle;
    public ProgressBar progressBar1;

    public ProgressBarFormNew(int min, int max, string nameTitle)
    {
        InitializeComponent();

        //========================================================
        progressBar1 = new NewProgressBarNew(nameTitle);
        SuspendLayout();
        // 
        // progressBar1
        // 
        progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
        progressBar1.Location = new System.Drawing.Point(0, 0);
        progressBar1.Name = "progressBar1";
        progressBar1.Size = new System.Drawing.Size(500, 30);
        progressBar1.TabIndex = 0;
        progressBar1.Dock = DockStyle.Fill;
        Controls.Add(progressBar1);
        //========================================================

        progressBar1.Minimum = min;
        progressBar1.Maximum = max;
        this.nameTitle = nameTitle;
    }
}
