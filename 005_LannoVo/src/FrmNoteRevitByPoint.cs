/*
 * Dialog that turns a spot picked in a Revit model into a task record in the PrisaVio database.
 * The constructor looks up the model guid through HelpCreateNotes.GetGuidModel and uses it to fill
 * the assignee list. The OK button saves the task and then a history row tied to it. Closing the
 * form writes its position and the author name to the Config store.
 */
using PrisaVio;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace LannoVo
{
  public class FrmNoteRevitByPoint : BimForm
  {
    private Autodesk.Revit.DB.Document _doc;
    /// <summary>
    /// Point text from the calling command: "X/Y/Z" for a picked point, "X/Y/Z;X/Y/Z;..." for
    /// revision-cloud vertices, or empty for a picked element.
    /// </summary>
    private string _point;
    private Autodesk.Revit.DB.ElementId _elId;
    /// <summary>
    /// Model guid string, empty when GetGuidModel finds none; it filters both the user list and the
    /// task id lookup.
    /// </summary>
    private string guidModel;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox tbxComment;
    public System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox cbxUsers;
    private System.Windows.Forms.DateTimePicker T_dend;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.TextBox T_fio;
    private System.Windows.Forms.Button btnYouTube;
    private System.Windows.Forms.Button btnGuide;
    private string namePlug = "Пометки";
    private System.ComponentModel.IContainer components = null;

    public FrmNoteRevitByPoint(Autodesk.Revit.DB.Document doc, string point, Autodesk.Revit.DB.ElementId elId)
    {
      this._designerSize = new System.Drawing.Size(504, 281);
      this.InitializeComponent();
      // KeyPreview is set in InitializeComponent, so this handler sees key presses before the
      // focused control does.
      this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
      this.btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(this.namePlug, 1));
      this.btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(this.namePlug, this.btnYouTube);
      this.btnYouTube.MouseLeave += new System.EventHandler(HelpForms.btnYouTube_MouseLeave);
      this.btnYouTube.Image = new System.Drawing.Bitmap(LannoVo.Properties.Resources.YouTube_Серый);
      // StartPosition is Manual, so this Location is where the form opens.
      this.Location = HelpForms.Position();
      this.btnGuide.MouseEnter += new System.EventHandler(HelpForms.btnGuide_MouseEnter);
      this.btnGuide.MouseLeave += new System.EventHandler(HelpForms.btnGuide_MouseLeave);
      this.btnGuide.Image = new System.Drawing.Bitmap(LannoVo.Properties.Resources.BS_info_grey_24);
      this.btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(this.namePlug);
      TR.TranslateForm(this);
      this._doc = doc;
      this._point = point;
      this._elId = elId;
      GARDELIX.Config config = new GARDELIX.Config("");
      // Must run before the user list is filled, because that query filters by this guid;
      // GetGuidModel may start its own transaction, so none may be open when the form is built.
      this.guidModel = HelpCreateNotes.GetGuidModel(this._doc);
      string str = config.Read(nameof (FrmNoteRevitByPoint) + "T_fio", "");
      this.T_fio.Text = str;
      this.cbxUsers.Items.AddRange(PrisaVio.DB.GetAllUsers("guid='" + this.guidModel + "'").ToArray());
    }

    private void FindChangeFrm_FormClosing(object sender, FormClosingEventArgs e)
    {
      // Saves the author name under the same key the constructor reads, so the next form opens
      // with it filled in.
      GARDELIX.Config config = new GARDELIX.Config("");
      config.Write("X", this.Location.X.ToString());
      config.Write("Y", this.Location.Y.ToString());
      config.Write(nameof (FrmNoteRevitByPoint) + "T_fio", this.T_fio.Text);
    }

    private void btnOk_Click(object sender, System.EventArgs e)
    {
      // The task goes first: the history row below takes its task id as the highest id stored for
      // this model's guid, so it must run after SaveTask.
      PrisaVio.DB.SaveTask(new PrisaVio.Task()
      {
        comment = this.tbxComment.Text,
        coords = this._point,
        dcreate = new System.DateTime?(System.DateTime.Now),
        dend = new System.DateTime?(this.T_dend.Value.Date),
        fio = this.T_fio.Text,
        fioto = this.cbxUsers.Text,
        guid = this.guidModel,
        idelement = this._elId.ToString(),
        idview = "",
        login = System.Environment.UserName,
        status = TR.GT("Создано")
      });
      // The comment is the date, then "/", the author, the translated "created a note for" text,
      // the assignee and the due date, with both dates as dd.MM.yyyy.
      PrisaVio.DB.SaveHistory(new History()
      {
        comment = System.DateTime.Now.Date.ToString("dd.MM.yyyy") + "/" + this.T_fio.Text + TR.GT(" создал пометку для ") + this.cbxUsers.Text + TR.GT(".Дата выполнения ") + this.T_dend.Value.Date.ToString("dd.MM.yyyy"),
        dcreate = new System.DateTime?(System.DateTime.Now.Date),
        taskid = PrisaVio.DB.GetTasksMaxId("guid='" + this.guidModel + "'"),
        user = this.T_fio.Text
      });
      this.Close();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
        this.components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.label2 = new System.Windows.Forms.Label();
      this.tbxComment = new System.Windows.Forms.TextBox();
      this.btnOk = new System.Windows.Forms.Button();
      this.label3 = new System.Windows.Forms.Label();
      this.cbxUsers = new System.Windows.Forms.ComboBox();
      this.T_dend = new System.Windows.Forms.DateTimePicker();
      this.label11 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.T_fio = new System.Windows.Forms.TextBox();
      this.btnYouTube = new System.Windows.Forms.Button();
      this.btnGuide = new System.Windows.Forms.Button();
      this.SuspendLayout();
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(14, 90);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(129, 15);
      this.label2.TabIndex = 0;
      this.label2.Text = "Введите комментарий";
      this.tbxComment.Location = new System.Drawing.Point(17, 106);
      this.tbxComment.Multiline = true;
      this.tbxComment.Name = "tbxComment";
      this.tbxComment.Size = new System.Drawing.Size(478, 120);
      this.tbxComment.TabIndex = 1;
      this.btnOk.Location = new System.Drawing.Point(384, 232);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(108, 43);
      this.btnOk.TabIndex = 2;
      this.btnOk.Text = "Готово";
      this.btnOk.UseVisualStyleBackColor = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(14, 64);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(182, 15);
      this.label3.TabIndex = 0;
      this.label3.Text = "Укажите кому задается пометка";
      this.cbxUsers.FormattingEnabled = true;
      this.cbxUsers.Location = new System.Drawing.Point(216, 64);
      this.cbxUsers.Name = "cbxUsers";
      this.cbxUsers.Size = new System.Drawing.Size(279, 23);
      this.cbxUsers.TabIndex = 3;
      this.T_dend.Location = new System.Drawing.Point(216, 38);
      this.T_dend.Name = "T_dend";
      this.T_dend.Size = new System.Drawing.Size(279, 23);
      this.T_dend.TabIndex = 26;
      this.label11.AutoSize = true;
      this.label11.Font = new System.Drawing.Font("Segoe UI", 7f);
      this.label11.Location = new System.Drawing.Point(14, 42);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(175, 12);
      this.label11.TabIndex = 25;
      this.label11.Text = "Укажите желаемую дату выполнения";
      this.label10.AutoSize = true;
      this.label10.Location = new System.Drawing.Point(14, 16);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(182, 15);
      this.label10.TabIndex = 28;
      this.label10.Text = "Укажите свое ФИО для истории";
      this.T_fio.Location = new System.Drawing.Point(216, 12);
      this.T_fio.Name = "T_fio";
      this.T_fio.Size = new System.Drawing.Size(279, 23);
      this.T_fio.TabIndex = 27;
      this.btnYouTube.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
      this.btnYouTube.FlatAppearance.BorderSize = 0;
      this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
      this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
      this.btnYouTube.FlatStyle = FlatStyle.Flat;
      this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
      this.btnYouTube.Image = LannoVo.Properties.Resources.YouTube;
      this.btnYouTube.Location = new System.Drawing.Point(17, 237);
      this.btnYouTube.Name = "btnYouTube";
      this.btnYouTube.Size = new System.Drawing.Size(40, 32);
      this.btnYouTube.TabIndex = 29;
      this.btnYouTube.UseVisualStyleBackColor = false;
      this.btnGuide.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
      this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
      this.btnGuide.FlatAppearance.BorderSize = 0;
      this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
      this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
      this.btnGuide.FlatStyle = FlatStyle.Flat;
      this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
      this.btnGuide.Image = LannoVo.Properties.Resources.BS_info_color_24;
      this.btnGuide.Location = new System.Drawing.Point(63, 237);
      this.btnGuide.Name = "btnGuide";
      this.btnGuide.Size = new System.Drawing.Size(32, 32);
      this.btnGuide.TabIndex = 30;
      this.btnGuide.UseVisualStyleBackColor = false;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.AutoScroll = false;
      this.BackColor = System.Drawing.Color.WhiteSmoke;
      this.ClientSize = new System.Drawing.Size(504, 281);
      this.Controls.Add(this.btnGuide);
      this.Controls.Add(this.btnYouTube);
      this.Controls.Add(this.label10);
      this.Controls.Add(this.T_fio);
      this.Controls.Add(this.T_dend);
      this.Controls.Add(this.label11);
      this.Controls.Add(this.cbxUsers);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.tbxComment);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label3);
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.KeyPreview = true;
      this.Name = nameof (FrmNoteRevitByPoint);
      this.StartPosition = FormStartPosition.Manual;
      this.Text = "Создание пометки";
      this.FormClosing += new FormClosingEventHandler(this.FindChangeFrm_FormClosing);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
