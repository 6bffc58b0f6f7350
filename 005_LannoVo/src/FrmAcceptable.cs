/*
 * Shows a dialog that asks for a comment and then marks every selected row of the owning clash
 * grid as acceptable or not acceptable. The constructor stores the owning FrmClash and the flag.
 * Clicking the button passes the typed text to CreateAccessibleMain and then closes the dialog.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace LannoVo
{
    public class FrmAcceptable : BimForm
    {
        private FrmClash f1;
        private bool isChecked;

        public Button btnOk;
        public TextBox tbxComment;
        private Label label1;

        private IContainer components = null;

        public FrmAcceptable(FrmClash _f1, bool _isChecked)
        {
            _designerSize = new System.Drawing.Size(341, 241);
            InitializeComponent();
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            f1 = _f1;
            isChecked = _isChecked;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string comment = tbxComment.Text;
            CreateAccessibleMain(f1, isChecked, comment);
            this.Close();
        }

        /// <summary>
        /// Public and static, so callers can apply the flag without opening the dialog. Nothing
        /// happens when no rows are selected. Otherwise each row's id1 and id2 cells go to
        /// WorkSharingClash.Acceptable with the same flag, path and comment. f1.lastUpdateJournal
        /// is passed by ref, so a value written while handling one row is seen by the next.
        /// </summary>
        public static void CreateAccessibleMain(FrmClash f1, bool isChecked, string comment)
        {
            DataGridViewSelectedRowCollection SelectedRows = f1.dgvTableClash.SelectedRows;
            if (SelectedRows != null && SelectedRows.Count != 0)
            {
                foreach (DataGridViewRow row in SelectedRows)
                {
                    string cellId1 = row.Cells["id1"].Value.ToString();
                    string cellId2 = row.Cells["id2"].Value.ToString();

                    WorkSharingClash.Acceptable(cellId1, cellId2, isChecked, f1.pathSimplePath.Text, comment,
                                                ref f1.lastUpdateJournal, f1);
                }
            }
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
            this.btnOk = new System.Windows.Forms.Button();
            this.tbxComment = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // btnOk
            this.btnOk.Location = new System.Drawing.Point(237, 193);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(92, 43);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // tbxComment
            this.tbxComment.Location = new System.Drawing.Point(15, 25);
            this.tbxComment.Multiline = true;
            this.tbxComment.Name = "tbxComment";
            this.tbxComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxComment.Size = new System.Drawing.Size(314, 162);
            this.tbxComment.TabIndex = 3;
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.MaximumSize = new System.Drawing.Size(250, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(129, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Введите комментарий";
            // FrmAcceptable
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(341, 241);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxComment);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FrmAcceptable";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Добавить комментарий для коллизий";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
