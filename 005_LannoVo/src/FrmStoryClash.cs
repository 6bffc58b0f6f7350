/*
 * Shows the event history of one clash from a WorkSharingInfo in a rich text box, followed by a
 * row of thumbnails for images attached to comments. Four checkboxes filter the history by type:
 * comments, responsible-person assignments, done marks and acceptable marks. The constructor
 * restores the checkboxes from the GARDELIX config, wires each one to SetStory, draws the history
 * once and then calls WorkWithImages. SetStory fills ListImagesText and WorkWithImages reads it,
 * so that order matters. On closing, the form writes its position and the four checkbox states
 * back to the config.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;


namespace LannoVo
{
    public class FrmStoryClash : BimForm
    {
        private FrmClash f1;
        public WorkSharingInfo workSharingInfo;
        private CheckBox chbxComment;
        private CheckBox chbxResponsible;
        private CheckBox chbxDone;
        private CheckBox chbxAccaptable;
        private RichTextBox richTextBox;
        /// <summary>
        /// Names of images attached to the comments that are shown. SetStory appends to this list,
        /// and WorkWithImages uses it both to fetch the images and to label the thumbnails.
        /// </summary>
        public List<string> ListImagesText = new List<string>();
        /// <summary>
        /// True when the owning form's format combo shows the translated "SQL Server" text. It
        /// decides whether ImageHelper.GetAllImages reads images from the database or from the
        /// shared folder.
        /// </summary>
        public bool server = false;

        private IContainer components = null;

        public FrmStoryClash(WorkSharingInfo _workSharingInfo, FrmClash _f1)
        {
            _designerSize = new System.Drawing.Size(659, 447);
            InitializeComponent();

            Location = HelpForms.Position();
            TR.TranslateForm(this);
            f1 = _f1;
            workSharingInfo = _workSharingInfo;
            if (f1.cbxFormatWork.Text == TR.GT("SQL Server")) server = true;

            // Each setting falls back to "Да" when it is absent, so all four filters start checked
            // on a first run. A box is checked only when the stored value equals "Да" exactly.
            GARDELIX.Config config = new GARDELIX.Config("");
            string chbxСomment = config.Read("FrmStoryClashchbxComment", "Да");
            if (chbxСomment == "Да") chbxComment.Checked = true; else chbxComment.Checked = false;

            string chbxResponsible = config.Read("FrmStoryClashchbxResponsible", "Да");
            if (chbxResponsible == "Да") this.chbxResponsible.Checked = true; else this.chbxResponsible.Checked = false;

            string chbxDone = config.Read("FrmStoryClashchbxDone", "Да");
            if (chbxDone == "Да") this.chbxDone.Checked = true; else this.chbxDone.Checked = false;

            string chbxAccaptable = config.Read("FrmStoryClashchbxAccaptable", "Да");
            if (chbxAccaptable == "Да") this.chbxAccaptable.Checked = true; else this.chbxAccaptable.Checked = false;

            // The handlers are attached only after the saved Checked values are restored, so
            // restoring them does not trigger redraws. SetStory is then called once directly.
            this.chbxComment.CheckedChanged += (sender, e) => SetStory();
            this.chbxResponsible.CheckedChanged += (sender, e) => SetStory();
            this.chbxDone.CheckedChanged += (sender, e) => SetStory();
            this.chbxAccaptable.CheckedChanged += (sender, e) => SetStory();

            SetStory();

            // Runs after SetStory, so ListImagesText already holds the image names from the
            // comments that are shown. If the comments filter is off at startup, no names are
            // collected and the form is shortened instead.
            WorkWithImages();
        }

        /// <summary>
        /// Position is saved under the keys X and Y. The checkbox keys match those read in the
        /// constructor and store "Да" when checked or "Нет" when not.
        /// </summary>
        private void FrmStoryClash_FormClosing(System.Object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());

            if (this.chbxComment.Checked) config.Write("FrmStoryClashchbxComment", "Да");
            else config.Write("FrmStoryClashchbxComment", "Нет");

            if (this.chbxResponsible.Checked) config.Write("FrmStoryClashchbxResponsible", "Да");
            else config.Write("FrmStoryClashchbxResponsible", "Нет");

            if (this.chbxDone.Checked) config.Write("FrmStoryClashchbxDone", "Да");
            else config.Write("FrmStoryClashchbxDone", "Нет");

            if (this.chbxAccaptable.Checked) config.Write("FrmStoryClashchbxAccaptable", "Да");
            else config.Write("FrmStoryClashchbxAccaptable", "Нет");
        }

        /// <summary>
        /// Rebuilds the whole text from workSharingInfo.ListStory each time a filter changes. Every
        /// entry appends one line, and a filtered-out entry appends an empty line. For done and
        /// acceptable entries, a comment of "Yes" gives the positive wording and any other value
        /// gives the negative one. Responsible entries show the user name followed directly by the
        /// stored comment.
        /// </summary>
        private void SetStory()
        {
            // The colour is reset to black before clearing, because image lines switch the
            // selection colour to green.
            richTextBox.SelectionColor = Color.Black;
            richTextBox.Text = "";

            foreach (var item in workSharingInfo.ListStory)
            {
                string comment = "";
                string setText = "";

                if ((item.typeStory == TypeStory.comment) && this.chbxComment.Checked)
                {
                    comment = TR.GT(" оставил(а) комментарий");
                    setText = item.data + " " + item.nameuser + comment + ": " + item.comment;
                }

                if ((item.typeStory == TypeStory.done) && this.chbxDone.Checked)
                {
                    if (item.comment == "Yes") comment = TR.GT(" отметил(а) коллизию обработанной");
                    else comment = TR.GT(" отметил(а) коллизию НЕобработанной");

                    setText = item.data + " " + item.nameuser + comment;
                }

                if ((item.typeStory == TypeStory.acceptable) && this.chbxAccaptable.Checked)
                {
                    if (item.comment == "Yes") comment = TR.GT(" отметил(а) коллизию допустимой");
                    else comment = TR.GT(" отметил(а) коллизию НЕдопустимой");

                    setText = item.data + " " + item.nameuser + comment;
                }

                if ((item.typeStory == TypeStory.responsible) && this.chbxResponsible.Checked)
                {
                    setText = item.data + " " + item.nameuser + ": " + item.comment;
                }

                richTextBox.AppendText(setText + "\n");

                // Image names are written only for comment entries while the comments filter is
                // on. Each name is also appended to ListImagesText as it is shown.
                if (((item.typeStory == TypeStory.comment) && this.chbxComment.Checked) && (item.ListImages.Count != 0))
                {
                    foreach (var item2 in item.ListImages)
                    {
                        richTextBox.SelectionColor = Color.Green;
                        richTextBox.DetectUrls = true;
                        richTextBox.AppendText("Добавлено изображение: " + item2 + "\n");

                        ListImagesText.Add(item2);
                    }
                }
            }
        }

        /// <summary>
        /// Turns the collected image names into a horizontal, scrolling row of clickable thumbnails
        /// below the text box. ImageHelper.GetAllImages loads the images, and each one is re-saved
        /// as a PNG in the temp folder so the thumbnail can point to a file the shell can open.
        /// With no image names, the form height is cut to 260, which hides the empty thumbnail
        /// area.
        /// </summary>
        private void WorkWithImages()
        {
            if (ListImagesText.Count != 0)
            {
                var ListImages = ImageHelper.GetAllImages(server, f1, ListImagesText);

                if (ListImages.Count > 0)
                {

                    List<string> paths = new List<string>();
                    foreach (var item in ListImages)
                    {
                        string tempPath = Path.GetTempPath();
                        // A GUID in the name keeps files from different images, or from other open
                        // forms, from overwriting each other.
                        string path = Path.Combine(tempPath, $"temp_image_{Guid.NewGuid()}.png");

                        item.Save(path, System.Drawing.Imaging.ImageFormat.Png);
                        if (File.Exists(path)) paths.Add(path);
                    }

                    // Placed at y = 228, just below the 223-pixel-high text box. WrapContents
                    // false keeps every thumbnail on one line, and AutoScroll adds a scrollbar
                    // when they overflow the 474-pixel width.
                    FlowLayoutPanel flowLayoutPanel = new FlowLayoutPanel
                    {
                        Location = new System.Drawing.Point(0, 228),
                        Size = new System.Drawing.Size(474, 220),
                        AutoScroll = true,
                        WrapContents = false,
                        FlowDirection = FlowDirection.LeftToRight
                    };

                    for (int i = 0; i < paths.Count; i++)
                    {
                        string imagePath = paths[i];
                        // The label text is paired by position: the i-th saved file gets the i-th
                        // collected name.
                        string imageName = ListImagesText[i];

                        if (File.Exists(imagePath))
                        {
                            Image img = Image.FromFile(imagePath);

                            Panel panel = new Panel
                            {
                                Width = 110,
                                Height = 130,
                                Margin = new Padding(5)
                            };

                            // The picture box gets its own Bitmap copy of img. Tag keeps the temp
                            // PNG path for PictureBox_Click to open.
                            PictureBox pictureBox = new PictureBox
                            {
                                Image = new Bitmap(img),
                                Width = 100,
                                Height = 100,
                                SizeMode = PictureBoxSizeMode.Zoom,
                                BorderStyle = BorderStyle.FixedSingle,
                                Cursor = Cursors.Hand,
                                Tag = imagePath
                            };

                            pictureBox.Click += PictureBox_Click;

                            Label label = new Label
                            {
                                Text = imageName,
                                TextAlign = ContentAlignment.MiddleCenter,
                                AutoSize = false,
                                Dock = DockStyle.Bottom,
                                Height = 30,
                                BackColor = Color.White,
                                ForeColor = Color.Green
                            };

                            // The label is docked to the bottom 30 pixels of the 130-pixel panel,
                            // which leaves room above it for the 100-pixel picture.
                            panel.Controls.Add(label);
                            panel.Controls.Add(pictureBox);
                            flowLayoutPanel.Controls.Add(panel);
                        }
                    }
                    Controls.Add(flowLayoutPanel);
                }
            }
            else
            {
                this.Size = new System.Drawing.Size(this.Size.Width, 260);
            }
        }

        /// <summary>
        /// Opens the clicked thumbnail's temp PNG in the shell's default viewer. UseShellExecute is
        /// needed to open a document rather than start an executable. If the temp file no longer
        /// exists, a message with its path is shown instead.
        /// </summary>
        private void PictureBox_Click(object sender, EventArgs e)
        {
            PictureBox clickedPictureBox = sender as PictureBox;
            string path = clickedPictureBox.Tag.ToString();

            if (File.Exists(path))
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(path)
                {
                    UseShellExecute = true
                });
            }
            else
            {
                MessageBox.Show(TR.GT("Файл не найден: ") + path);
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм

        private void InitializeComponent()
        {
            this.chbxComment = new System.Windows.Forms.CheckBox();
            this.chbxResponsible = new System.Windows.Forms.CheckBox();
            this.chbxDone = new System.Windows.Forms.CheckBox();
            this.chbxAccaptable = new System.Windows.Forms.CheckBox();
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // chbxComment
            this.chbxComment.AutoSize = true;
            this.chbxComment.Location = new System.Drawing.Point(480, 12);
            this.chbxComment.Name = "chbxComment";
            this.chbxComment.Size = new System.Drawing.Size(103, 19);
            this.chbxComment.TabIndex = 4;
            this.chbxComment.Text = "Комментарии";
            this.chbxComment.UseVisualStyleBackColor = true;
            // chbxResponsible
            this.chbxResponsible.AutoSize = true;
            this.chbxResponsible.Location = new System.Drawing.Point(480, 35);
            this.chbxResponsible.Name = "chbxResponsible";
            this.chbxResponsible.Size = new System.Drawing.Size(179, 19);
            this.chbxResponsible.TabIndex = 5;
            this.chbxResponsible.Text = "Назначение ответственным";
            this.chbxResponsible.UseVisualStyleBackColor = true;
            // chbxDone
            this.chbxDone.AutoSize = true;
            this.chbxDone.Location = new System.Drawing.Point(480, 58);
            this.chbxDone.Name = "chbxDone";
            this.chbxDone.Size = new System.Drawing.Size(161, 19);
            this.chbxDone.TabIndex = 6;
            this.chbxDone.Text = "Обработанная коллизия";
            this.chbxDone.UseVisualStyleBackColor = true;
            // chbxAccaptable
            this.chbxAccaptable.AutoSize = true;
            this.chbxAccaptable.Location = new System.Drawing.Point(480, 81);
            this.chbxAccaptable.Name = "chbxAccaptable";
            this.chbxAccaptable.Size = new System.Drawing.Size(148, 19);
            this.chbxAccaptable.TabIndex = 7;
            this.chbxAccaptable.Text = "Допустимая коллизия";
            this.chbxAccaptable.UseVisualStyleBackColor = true;
            // richTextBox
            this.richTextBox.Location = new System.Drawing.Point(0, -1);
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.Size = new System.Drawing.Size(474, 223);
            this.richTextBox.TabIndex = 8;
            this.richTextBox.Text = "";
            // FrmStoryClash
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(659, 447);
            this.Controls.Add(this.richTextBox);
            this.Controls.Add(this.chbxAccaptable);
            this.Controls.Add(this.chbxDone);
            this.Controls.Add(this.chbxResponsible);
            this.Controls.Add(this.chbxComment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmStoryClash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "История коллизии";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmStoryClash_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
