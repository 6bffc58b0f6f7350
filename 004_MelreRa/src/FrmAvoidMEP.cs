/*
 * A fixed-size dialog that collects one choice: either a vertical shift (top or bottom, plus a Z
 * offset) or a horizontal shift (left or right, plus a Y offset), together with an angle and an X
 * offset in millimetres. The constructor wires the help buttons and then restores every control
 * from a GARDELIX.Config store. The FormClosing handler writes the same keys back, along with the
 * window position. EnableControls keeps one of the two group boxes enabled, following rbtVert. The
 * input controls are public, so code outside the form can read them after the dialog closes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MelreRa;

public class FrmAvoidMEP : BimForm
{
    /// <summary>
    /// Passed to the help helpers, which use it to pick video link 1 and the instruction for this
    /// dialog.
    /// </summary>
    private string namePlug = "Обход коммуникаций";
    private System.ComponentModel.IContainer components = null;
    private Label lbl1;
    public Button btnOk;
    public TextBox txtZ;
    public RadioButton rbtTop;
    public RadioButton rbtBottom;
    private Label label1;
    public TextBox txtX;
    private Label label2;
    public TextBox txt3;
    public RadioButton rbtLeft;
    public RadioButton rbtRight;
    private GroupBox gbGor;
    private Label label3;
    public TextBox txtY;
    private GroupBox gbVert;
    private PictureBox pictureBox1;
    private PictureBox pictureBox2;
    private Button btnYouTube;
    public RadioButton rbtVert;
    public RadioButton rbtGor;
    private Button btnGuide;

    public FrmAvoidMEP()
    {
        _designerSize = new System.Drawing.Size(556, 353);
        InitializeComponent();
        KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
        btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
        btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
        btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
        // Replaces the image that InitializeComponent assigned with the grey variant.
        btnYouTube.Image = new System.Drawing.Bitmap(MelreRa.Properties.Resources.YouTube_Серый);
        // This handler is attached before the settings are restored, so setting rbtVert.Checked
        // below can already call EnableControls.
        this.rbtVert.CheckedChanged += (sender, e) => { EnableControls(); };
        Location = HelpForms.Position();
        TR.TranslateForm(this);

        btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
        btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
        btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);

        btnGuide.Image = new System.Drawing.Bitmap(MelreRa.Properties.Resources._BS_info_grey_24);

        GARDELIX.Config osnova = new GARDELIX.Config("");

        // Each key has its own default: top, Z 100, X 200, angle 45, left, Y 0, vertical.
        string brbtTop = osnova.Read("FrmAvoidMEPradioButton1", "Да");

        // Only the exact string "Да" selects the first option; any other stored text, "Нет"
        // included, selects the second.
        if (brbtTop == "Да")
        {
            rbtTop.Checked = true;
            rbtBottom.Checked = false;
        }
        else
        {
            rbtTop.Checked = false;
            rbtBottom.Checked = true;
        }

        // Values are copied back as raw text with no parsing, so whatever was typed at closing
        // reappears unchanged.
        string txtZ = osnova.Read("FrmAvoidMEPtxt1", "100");
        this.txtZ.Text = txtZ;
        string txtX = osnova.Read("FrmAvoidMEPtxt2", "200");
        this.txtX.Text = txtX;
        string txtCorner = osnova.Read("FrmAvoidMEPtxt3", "45");
        this.txt3.Text = txtCorner;

        string brbtLeft = osnova.Read("FrmAvoidMEPradioButton3", "Да");

        if (brbtLeft == "Да")
        {
            rbtLeft.Checked = true;
            rbtRight.Checked = false;
        }
        else
        {
            rbtLeft.Checked = false;
            rbtRight.Checked = true;
        }

        string txtY = osnova.Read("FrmAvoidMEPtxt4", "0");
        this.txtY.Text = txtY;

        string rbtVert = osnova.Read("FrmAvoidMEPrbtVert", "Да");

        if (rbtVert == "Да")
        {
            this.rbtVert.Checked = true;
            this.rbtGor.Checked = false;
        }
        else
        {
            this.rbtVert.Checked = false;
            this.rbtGor.Checked = true;
        }

        // Still needed because CheckedChanged does not fire when the restored state equals the
        // current one.
        EnableControls();
    }

    /// <summary>
    /// InitializeComponent subscribes this to FormClosing. It runs on every close, not only after
    /// OK, so edits are saved even when the dialog is dismissed.
    /// </summary>
    private void RenumberSheetFrm_FormClosing(object sender, FormClosingEventArgs e)
    {
        GARDELIX.Config osnova = new GARDELIX.Config("");

        // The position uses the unprefixed keys "X" and "Y", unlike the other entries.
        osnova.Write("X", Location.X.ToString());
        osnova.Write("Y", Location.Y.ToString());

        // Stored as "Да" or "Нет", the values the constructor compares against.
        if (rbtTop.Checked)
            osnova.Write("FrmAvoidMEPradioButton1", "Да");
        else
            osnova.Write("FrmAvoidMEPradioButton1", "Нет");

        osnova.Write("FrmAvoidMEPtxt1", this.txtZ.Text);

        osnova.Write("FrmAvoidMEPtxt2", this.txtX.Text);
        osnova.Write("FrmAvoidMEPtxt3", this.txt3.Text);

        if (rbtLeft.Checked)
            osnova.Write("FrmAvoidMEPradioButton3", "Да");
        else
            osnova.Write("FrmAvoidMEPradioButton3", "Нет");

        osnova.Write("FrmAvoidMEPtxt4", this.txtY.Text);

        if (rbtVert.Checked)
            osnova.Write("FrmAvoidMEPrbtVert", "Да");
        else
            osnova.Write("FrmAvoidMEPrbtVert", "Нет");
    }

    private void EnableControls()
    {

        // The two groups are always in opposite enabled states.
        if (rbtVert.Checked)
        {
            gbVert.Enabled = true;
            gbGor.Enabled = false;
        }
        else
        {
            gbVert.Enabled = false;
            gbGor.Enabled = true;
        }
    }

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// btnOk carries DialogResult.OK, so clicking it closes a modal dialog with that result.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAvoidMEP));
        lbl1 = new Label();
        btnOk = new Button();
        txtZ = new TextBox();
        rbtTop = new RadioButton();
        rbtBottom = new RadioButton();
        label1 = new Label();
        txtX = new TextBox();
        label2 = new Label();
        txt3 = new TextBox();
        rbtLeft = new RadioButton();
        rbtRight = new RadioButton();
        gbGor = new GroupBox();
        label3 = new Label();
        txtY = new TextBox();
        pictureBox2 = new PictureBox();
        gbVert = new GroupBox();
        pictureBox1 = new PictureBox();
        btnYouTube = new Button();
        rbtVert = new RadioButton();
        rbtGor = new RadioButton();
        btnGuide = new Button();
        gbGor.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
        gbVert.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
        SuspendLayout();
        // 
        // lbl1
        // 
        lbl1.AutoSize = true;
        lbl1.Location = new Point(15, 55);
        lbl1.Margin = new Padding(4, 0, 4, 0);
        lbl1.Name = "lbl1";
        lbl1.Size = new Size(101, 15);
        lbl1.TabIndex = 0;
        lbl1.Text = "Смещение Z, мм";
        // 
        // btnOk
        // 
        btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        btnOk.DialogResult = DialogResult.OK;
        btnOk.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 204);
        btnOk.Location = new Point(438, 306);
        btnOk.Margin = new Padding(4, 3, 4, 3);
        btnOk.Name = "btnOk";
        btnOk.Size = new Size(105, 35);
        btnOk.TabIndex = 0;
        btnOk.Text = "Готово";
        btnOk.UseVisualStyleBackColor = true;
        // 
        // txtZ
        // 
        txtZ.Location = new Point(135, 52);
        txtZ.Margin = new Padding(4, 3, 4, 3);
        txtZ.Name = "txtZ";
        txtZ.Size = new Size(106, 23);
        txtZ.TabIndex = 3;
        // 
        // rbtTop
        // 
        rbtTop.AutoSize = true;
        rbtTop.Location = new Point(15, 22);
        rbtTop.Margin = new Padding(4, 3, 4, 3);
        rbtTop.Name = "rbtTop";
        rbtTop.Size = new Size(98, 19);
        rbtTop.TabIndex = 1;
        rbtTop.TabStop = true;
        rbtTop.Text = "Обход сверху";
        rbtTop.UseVisualStyleBackColor = true;
        // 
        // rbtBottom
        // 
        rbtBottom.AutoSize = true;
        rbtBottom.Location = new Point(131, 22);
        rbtBottom.Margin = new Padding(4, 3, 4, 3);
        rbtBottom.Name = "rbtBottom";
        rbtBottom.Size = new Size(93, 19);
        rbtBottom.TabIndex = 2;
        rbtBottom.TabStop = true;
        rbtBottom.Text = "Обход снизу";
        rbtBottom.UseVisualStyleBackColor = true;
        // 
        // label1
        // 
        label1.AutoSize = true;
        label1.Location = new Point(312, 279);
        label1.Margin = new Padding(4, 0, 4, 0);
        label1.Name = "label1";
        label1.Size = new Size(101, 15);
        label1.TabIndex = 0;
        label1.Text = "Смещение X, мм";
        // 
        // txtX
        // 
        txtX.Location = new Point(432, 276);
        txtX.Margin = new Padding(4, 3, 4, 3);
        txtX.Name = "txtX";
        txtX.Size = new Size(106, 23);
        txtX.TabIndex = 4;
        // 
        // label2
        // 
        label2.AutoSize = true;
        label2.Location = new Point(312, 250);
        label2.Margin = new Padding(4, 0, 4, 0);
        label2.Name = "label2";
        label2.Size = new Size(63, 15);
        label2.TabIndex = 0;
        label2.Text = "Угол, град";
        // 
        // txt3
        // 
        txt3.Location = new Point(432, 247);
        txt3.Margin = new Padding(4, 3, 4, 3);
        txt3.Name = "txt3";
        txt3.Size = new Size(106, 23);
        txt3.TabIndex = 5;
        // 
        // rbtLeft
        // 
        rbtLeft.AutoSize = true;
        rbtLeft.Location = new Point(7, 20);
        rbtLeft.Margin = new Padding(4, 3, 4, 3);
        rbtLeft.Name = "rbtLeft";
        rbtLeft.Size = new Size(93, 19);
        rbtLeft.TabIndex = 6;
        rbtLeft.TabStop = true;
        rbtLeft.Text = "Обход слева";
        rbtLeft.UseVisualStyleBackColor = true;
        // 
        // rbtRight
        // 
        rbtRight.AutoSize = true;
        rbtRight.Location = new Point(115, 20);
        rbtRight.Margin = new Padding(4, 3, 4, 3);
        rbtRight.Name = "rbtRight";
        rbtRight.Size = new Size(100, 19);
        rbtRight.TabIndex = 7;
        rbtRight.TabStop = true;
        rbtRight.Text = "Обход справа";
        rbtRight.UseVisualStyleBackColor = true;
        // 
        // gbGor
        // 
        gbGor.Controls.Add(rbtRight);
        gbGor.Controls.Add(label3);
        gbGor.Controls.Add(rbtLeft);
        gbGor.Controls.Add(txtY);
        gbGor.Location = new Point(298, 150);
        gbGor.Margin = new Padding(4, 3, 4, 3);
        gbGor.Name = "gbGor";
        gbGor.Padding = new Padding(4, 3, 4, 3);
        gbGor.Size = new Size(253, 82);
        gbGor.TabIndex = 5;
        gbGor.TabStop = false;
        // 
        // label3
        // 
        label3.AutoSize = true;
        label3.Location = new Point(10, 52);
        label3.Margin = new Padding(4, 0, 4, 0);
        label3.Name = "label3";
        label3.Size = new Size(101, 15);
        label3.TabIndex = 0;
        label3.Text = "Смещение Y, мм";
        // 
        // txtY
        // 
        txtY.Location = new Point(135, 47);
        txtY.Margin = new Padding(4, 3, 4, 3);
        txtY.Name = "txtY";
        txtY.Size = new Size(106, 23);
        txtY.TabIndex = 8;
        // 
        // pictureBox2
        // 
        pictureBox2.Image = (Image)resources.GetObject("pictureBox2.Image");
        pictureBox2.Location = new Point(19, 12);
        pictureBox2.Margin = new Padding(4, 3, 4, 3);
        pictureBox2.Name = "pictureBox2";
        pictureBox2.Size = new Size(270, 135);
        pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
        pictureBox2.TabIndex = 5;
        pictureBox2.TabStop = false;
        // 
        // gbVert
        // 
        gbVert.Controls.Add(rbtBottom);
        gbVert.Controls.Add(lbl1);
        gbVert.Controls.Add(rbtTop);
        gbVert.Controls.Add(txtZ);
        gbVert.Location = new Point(298, 37);
        gbVert.Margin = new Padding(4, 3, 4, 3);
        gbVert.Name = "gbVert";
        gbVert.Padding = new Padding(4, 3, 4, 3);
        gbVert.Size = new Size(253, 87);
        gbVert.TabIndex = 6;
        gbVert.TabStop = false;
        // 
        // pictureBox1
        // 
        pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
        pictureBox1.Location = new Point(19, 153);
        pictureBox1.Margin = new Padding(4, 3, 4, 3);
        pictureBox1.Name = "pictureBox1";
        pictureBox1.Size = new Size(270, 147);
        pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
        pictureBox1.TabIndex = 5;
        pictureBox1.TabStop = false;
        // 
        // btnYouTube
        // 
        btnYouTube.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnYouTube.BackColor = Color.WhiteSmoke;
        btnYouTube.FlatAppearance.BorderColor = Color.WhiteSmoke;
        btnYouTube.FlatAppearance.BorderSize = 0;
        btnYouTube.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
        btnYouTube.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
        btnYouTube.FlatStyle = FlatStyle.Flat;
        btnYouTube.ForeColor = SystemColors.ButtonHighlight;
        btnYouTube.Image = MelreRa.Properties.Resources.YouTube;
        btnYouTube.Location = new Point(19, 312);
        btnYouTube.Margin = new Padding(4, 3, 4, 3);
        btnYouTube.Name = "btnYouTube";
        btnYouTube.Size = new Size(47, 37);
        btnYouTube.TabIndex = 29;
        btnYouTube.UseVisualStyleBackColor = false;
        // 
        // rbtVert
        // 
        rbtVert.AutoSize = true;
        rbtVert.Location = new Point(298, 12);
        rbtVert.Margin = new Padding(4, 3, 4, 3);
        rbtVert.Name = "rbtVert";
        rbtVert.Size = new Size(138, 19);
        rbtVert.TabIndex = 6;
        rbtVert.TabStop = true;
        rbtVert.Text = "Вертикальный сдвиг";
        rbtVert.UseVisualStyleBackColor = true;
        // 
        // rbtGor
        // 
        rbtGor.AutoSize = true;
        rbtGor.Location = new Point(298, 128);
        rbtGor.Margin = new Padding(4, 3, 4, 3);
        rbtGor.Name = "rbtGor";
        rbtGor.Size = new Size(151, 19);
        rbtGor.TabIndex = 30;
        rbtGor.TabStop = true;
        rbtGor.Text = "Горизонтальный сдвиг";
        rbtGor.UseVisualStyleBackColor = true;
        // 
        // btnGuide
        // 
        btnGuide.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnGuide.BackColor = Color.WhiteSmoke;
        btnGuide.FlatAppearance.BorderColor = Color.WhiteSmoke;
        btnGuide.FlatAppearance.BorderSize = 0;
        btnGuide.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
        btnGuide.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
        btnGuide.FlatStyle = FlatStyle.Flat;
        btnGuide.ForeColor = SystemColors.ButtonHighlight;
        btnGuide.Image = MelreRa.Properties.Resources._BS_info_color_24;
        btnGuide.Location = new Point(72, 312);
        btnGuide.Margin = new Padding(4, 3, 4, 3);
        btnGuide.Name = "btnGuide";
        btnGuide.Size = new Size(37, 37);
        btnGuide.TabIndex = 36;
        btnGuide.UseVisualStyleBackColor = false;
        // 
        // FrmAvoidMEP
        // 
        AutoScaleDimensions = new SizeF(7F, 15F);
        AutoScaleMode = AutoScaleMode.Font;
        AutoScroll = false;
        BackColor = Color.WhiteSmoke;
        ClientSize = new Size(556, 353);
        Controls.Add(btnGuide);
        Controls.Add(rbtGor);
        Controls.Add(rbtVert);
        Controls.Add(label1);
        Controls.Add(pictureBox1);
        Controls.Add(pictureBox2);
        Controls.Add(btnYouTube);
        Controls.Add(txtX);
        Controls.Add(txt3);
        Controls.Add(label2);
        Controls.Add(gbVert);
        Controls.Add(gbGor);
        Controls.Add(btnOk);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Margin = new Padding(5, 3, 5, 3);
        Name = "FrmAvoidMEP";
        Text = "Обход коммуникаций";
        FormClosing += RenumberSheetFrm_FormClosing;
        gbGor.ResumeLayout(false);
        gbGor.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
        gbVert.ResumeLayout(false);
        gbVert.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
}
