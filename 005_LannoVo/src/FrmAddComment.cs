/*
 * Dialog that attaches one comment, plus optional images, to every clash row selected in the
 * parent clash form's table. Images come from a file picker or the clipboard. Each image goes into
 * a list and also gets a thumbnail tile with its own remove button. Pressing OK reads id1 and id2
 * from each selected row and passes them to WorkSharingClash.CreateComment, along with the text,
 * the path from the parent form, the parent's journal field by reference and the image list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LannoVo
{
    public class FrmAddComment : BimForm
    {
        private FrmClash f1;
        public System.Windows.Forms.Button btnOk;
        public TextBox tbxComment;
        private System.Windows.Forms.Label label1;
        private FlowLayoutPanel imagePanel;
        public System.Windows.Forms.Button btnAddImage;
        public System.Windows.Forms.Button btnAddFromBufer;
        /// <summary>
        /// Kept in step with the thumbnail tiles: both add handlers append here and build a tile,
        /// and RemoveImage drops both together.
        /// </summary>
        List<Image> imageList = new List<Image>();

        private System.ComponentModel.IContainer components = null;

        public FrmAddComment(FrmClash _f1)
        {
            _designerSize = new Size(580, 236);
            InitializeComponent();
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            f1 = _f1;
            // The dialog works only on selected clash rows, so with an empty table or no selection
            // it closes itself as soon as it loads.
            if (f1.dgvTableClash.RowCount <= 0) Load += (s, e) => Close();
            else if (f1.dgvTableClash.SelectedRows.Count <= 0) Load += (s, e) => Close();
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Only a null or empty text blocks saving; text of only spaces passes.
            if (string.IsNullOrEmpty(tbxComment.Text))
            {
                MessageBox.Show(TR.GT("Не указан комментарий!"));
                return;
            }
            else
            {
                string comment = tbxComment.Text;
                var selectedRows = f1.dgvTableClash.SelectedRows;
                if (selectedRows != null && selectedRows.Count > 0)
                {
                    // Every selected row gets a separate CreateComment call with the same text and
                    // image list. lastUpdateJournal goes by ref, so each call can update the
                    // parent form's field before the next call runs.
                    foreach (DataGridViewRow element in selectedRows)
                    {
                        // Both id cells are expected to hold values; their string forms identify
                        // the clash pair.
                        string id1 = element.Cells["id1"].Value.ToString();
                        string id2 = element.Cells["id2"].Value.ToString();
                        WorkSharingClash.CreateComment(id1, id2, comment, f1.pathSimplePath.Text, ref f1.lastUpdateJournal, f1, imageList);
                    }
                }
                Close();
            }
        }

        private void btnAddImage_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog())
            {
                ofd.Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp";

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // Image.FromFile keeps the file open for as long as the image is alive.
                    var img = Image.FromFile(ofd.FileName);

                    imageList.Add(img);
                    AddImageToPanel(img);
                }
            }
        }
        private void AddImageToPanel(Image img)
        {
            // The 80×80 zoomed thumbnail sits in a 90×100 tile. The 20-pixel remove button at x=60
            // spans 60–80, covering the thumbnail's top-right corner.
            var pb = new PictureBox
            {
                Image = img,
                Width = 80,
                Height = 80,
                SizeMode = PictureBoxSizeMode.Zoom,
                BorderStyle = BorderStyle.FixedSingle,
                Location = new System.Drawing.Point(5, 5)
            };

            var btnRemove = new Button
            {
                Text = "X",
                Width = 20,
                Height = 20,
                Font = new Font("Arial", 8, FontStyle.Bold),
                BackColor = Color.Red,
                ForeColor = Color.White,
                FlatStyle = FlatStyle.Flat,
                Location = new System.Drawing.Point(60, 0),
                Tag = img
            };

            var imgPanel = new Panel()
            {
                Width = 90,
                Height = 100
            };

            // The image is read back from Tag and the tile is captured, so a click removes exactly
            // this image and this tile.
            btnRemove.Click += (s, e) => RemoveImage((Image)btnRemove.Tag, imgPanel);

            // Adding the button first puts it in front in the z-order, so it is drawn over the
            // picture.
            imgPanel.Controls.Add(btnRemove);
            imgPanel.Controls.Add(pb);

            imagePanel.Controls.Add(imgPanel);
        }

        private void RemoveImage(Image img, Panel imgPanel)
        {
            imageList.Remove(img);
            imagePanel.Controls.Remove(imgPanel);
        }

        private void btnAddFromBufer_Click(object sender, EventArgs e)
        {
            if (Clipboard.ContainsImage())
            {
                Image img = Clipboard.GetImage();
                imageList.Add(img);
                AddImageToPanel(img);
            }
            else
            {
                MessageBox.Show(TR.GT("В буфере нет изображения."));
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
        /// The comment box sits on the left and the image strip on the right. With WrapContents
        /// off, tiles line up in one row and AutoScroll scrolls them.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.tbxComment = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.imagePanel = new FlowLayoutPanel();
            this.btnAddImage = new Button();
            this.btnAddFromBufer = new Button();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(237, 193);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(92, 36);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // tbxComment
            // 
            this.tbxComment.Location = new System.Drawing.Point(15, 25);
            this.tbxComment.Multiline = true;
            this.tbxComment.Name = "tbxComment";
            this.tbxComment.ScrollBars = ScrollBars.Vertical;
            this.tbxComment.Size = new System.Drawing.Size(314, 162);
            this.tbxComment.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.MaximumSize = new System.Drawing.Size(250, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Введите комментарий";
            // 
            // imagePanel
            // 
            this.imagePanel.AutoScroll = true;
            this.imagePanel.BorderStyle = BorderStyle.FixedSingle;
            this.imagePanel.Location = new Point(335, 34);
            this.imagePanel.Name = "imagePanel";
            this.imagePanel.Size = new System.Drawing.Size(233, 195);
            this.imagePanel.TabIndex = 5;
            this.imagePanel.WrapContents = false;
            // 
            // btnAddImage
            // 
            this.btnAddImage.Location = new System.Drawing.Point(476, 2);
            this.btnAddImage.Name = "btnAddImage";
            this.btnAddImage.Size = new System.Drawing.Size(92, 26);
            this.btnAddImage.TabIndex = 6;
            this.btnAddImage.Text = "Добавить";
            this.btnAddImage.UseVisualStyleBackColor = true;
            this.btnAddImage.Click += new System.EventHandler(btnAddImage_Click);
            // 
            // btnAddFromBufer
            // 
            this.btnAddFromBufer.Location = new System.Drawing.Point(378, 2);
            this.btnAddFromBufer.Name = "btnAddFromBufer";
            this.btnAddFromBufer.Size = new System.Drawing.Size(92, 26);
            this.btnAddFromBufer.TabIndex = 7;
            this.btnAddFromBufer.Text = "Буфер";
            this.btnAddFromBufer.UseVisualStyleBackColor = true;
            this.btnAddFromBufer.Click += new System.EventHandler(btnAddFromBufer_Click);
            // 
            // FrmAddComment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(580, 236);
            this.Controls.Add(this.btnAddFromBufer);
            this.Controls.Add(this.btnAddImage);
            this.Controls.Add(this.imagePanel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxComment);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FrmAddComment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Добавить комментарий для коллизий";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
