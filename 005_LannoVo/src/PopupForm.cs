/*
 * Borderless 300 by 300 form, placed at the screen origin and filled by one multiline text box.
 * tbxComment is public, so other code can set or read its text.
 */
using System.Windows.Forms;
using System.ComponentModel;

namespace LannoVo
{
    public class PopupForm : BimForm
    {
        private FrmClash f1;

        public TextBox tbxComment;

        private IContainer components = null;

        public PopupForm()
        {
            InitializeComponent();
        }

        #region Код, автоматически созданный конструктором форм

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
            this.tbxComment = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // tbxComment
            this.tbxComment.Location = new System.Drawing.Point(0, 0);
            this.tbxComment.Multiline = true;
            this.tbxComment.Name = "tbxComment";
            this.tbxComment.Size = new System.Drawing.Size(300, 300);
            this.tbxComment.TabIndex = 3;
            // PopupForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.tbxComment);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "PopupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Добавить комментарий для коллизий";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
