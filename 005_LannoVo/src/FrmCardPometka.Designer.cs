using System.Windows.Forms;

namespace LannoVo
{
    partial class FrmCardPometka : BimForm
    {
        private string guidModel;
        private string nomer;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel plStatus;
        private System.Windows.Forms.Label lblStatus;
        private TextBox tbxDate;
        private Label label5;
        private TextBox tbxNameUser;
        private Label label4;
        private Label label1;
        private TextBox tbxComment;
        private Label label2;
        private TextBox tbxStory;
        private Label label3;
        private Label label7;
        private ComboBox cbxFIOWorker;
        private Button btnSave;
        private DateTimePicker tbxDateCompleted;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.plStatus = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.tbxDate = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxNameUser = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxComment = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxStory = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbxFIOWorker = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.tbxDateCompleted = new System.Windows.Forms.DateTimePicker();
            this.SuspendLayout();
            // 
            // plStatus
            // 
            this.plStatus.Location = new System.Drawing.Point(12, 8);
            this.plStatus.Name = "plStatus";
            this.plStatus.Size = new System.Drawing.Size(21, 16);
            this.plStatus.TabIndex = 14;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(38, 9);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(43, 15);
            this.lblStatus.TabIndex = 13;
            this.lblStatus.Text = "Статус";
            // 
            // tbxDate
            // 
            this.tbxDate.Enabled = false;
            this.tbxDate.Location = new System.Drawing.Point(145, 63);
            this.tbxDate.Name = "tbxDate";
            this.tbxDate.Size = new System.Drawing.Size(217, 23);
            this.tbxDate.TabIndex = 17;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(135, 15);
            this.label5.TabIndex = 15;
            this.label5.Text = "Дата создания пометки";
            // 
            // tbxNameUser
            // 
            this.tbxNameUser.Enabled = false;
            this.tbxNameUser.Location = new System.Drawing.Point(145, 37);
            this.tbxNameUser.Name = "tbxNameUser";
            this.tbxNameUser.Size = new System.Drawing.Size(217, 23);
            this.tbxNameUser.TabIndex = 18;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 40);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(138, 15);
            this.label4.TabIndex = 16;
            this.label4.Text = "Имя создателя пометки";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 15);
            this.label1.TabIndex = 15;
            this.label1.Text = "Комментарий";
            // 
            // tbxComment
            // 
            this.tbxComment.Location = new System.Drawing.Point(12, 114);
            this.tbxComment.Multiline = true;
            this.tbxComment.Name = "tbxComment";
            this.tbxComment.Size = new System.Drawing.Size(350, 134);
            this.tbxComment.TabIndex = 17;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 318);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 15);
            this.label2.TabIndex = 15;
            this.label2.Text = "История";
            // 
            // tbxStory
            // 
            this.tbxStory.Location = new System.Drawing.Point(10, 346);
            this.tbxStory.Multiline = true;
            this.tbxStory.Name = "tbxStory";
            this.tbxStory.Size = new System.Drawing.Size(352, 220);
            this.tbxStory.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 257);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(111, 15);
            this.label3.TabIndex = 16;
            this.label3.Text = "Имя кому пометка";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 284);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(86, 15);
            this.label7.TabIndex = 16;
            this.label7.Text = "Дата закрытия";
            // 
            // cbxFIOWorker
            // 
            this.cbxFIOWorker.FormattingEnabled = true;
            this.cbxFIOWorker.Location = new System.Drawing.Point(145, 254);
            this.cbxFIOWorker.Name = "cbxFIOWorker";
            this.cbxFIOWorker.Size = new System.Drawing.Size(217, 23);
            this.cbxFIOWorker.TabIndex = 19;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(221, 572);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(141, 35);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "Сохранить изменения";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // tbxDateCompleted
            // 
            this.tbxDateCompleted.Location = new System.Drawing.Point(145, 284);
            this.tbxDateCompleted.Name = "tbxDateCompleted";
            this.tbxDateCompleted.Size = new System.Drawing.Size(217, 23);
            this.tbxDateCompleted.TabIndex = 27;
            // 
            // FrmCardPometka
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(372, 619);
            this.Controls.Add(this.tbxDateCompleted);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cbxFIOWorker);
            this.Controls.Add(this.tbxStory);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxComment);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxNameUser);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.plStatus);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "FrmCardPometka";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Карточка пометки";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FindChangeFrm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            this.tbxComment.Height = (int)(134 * _scale);
            this.tbxStory.Height = (int)(220 * _scale);
        }
    }
}
