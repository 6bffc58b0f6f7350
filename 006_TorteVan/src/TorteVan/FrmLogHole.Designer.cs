namespace TorteVan
{
    partial class FrmLogHole
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.tbx1 = new System.Windows.Forms.TextBox();
            this.cbx1 = new System.Windows.Forms.CheckBox();
            this.tbx2 = new System.Windows.Forms.TextBox();
            this.cbx2 = new System.Windows.Forms.CheckBox();
            this.tbx3 = new System.Windows.Forms.TextBox();
            this.cbx3 = new System.Windows.Forms.CheckBox();
            this.tbx4 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnAllLog = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnInfoUnion = new System.Windows.Forms.Button();
            this.chlbxActions = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chlbxUsers = new System.Windows.Forms.CheckedListBox();
            this.chbxSelectAllActions = new System.Windows.Forms.CheckBox();
            this.chbxSelectAllUsers = new System.Windows.Forms.CheckBox();
            this.lblChainEls = new System.Windows.Forms.Label();
            this.tbxListIdsElsInChain = new System.Windows.Forms.TextBox();
            this.btnGuide = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(743, 437);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(92, 43);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // tbx1
            // 
            this.tbx1.Location = new System.Drawing.Point(15, 12);
            this.tbx1.MinimumSize = new System.Drawing.Size(299, 200);
            this.tbx1.Multiline = true;
            this.tbx1.Name = "tbx1";
            this.tbx1.ReadOnly = true;
            this.tbx1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbx1.Size = new System.Drawing.Size(595, 341);
            this.tbx1.TabIndex = 3;
            // 
            // cbx1
            // 
            this.cbx1.AutoSize = true;
            this.cbx1.Enabled = false;
            this.cbx1.Location = new System.Drawing.Point(15, 390);
            this.cbx1.Name = "cbx1";
            this.cbx1.Size = new System.Drawing.Size(122, 19);
            this.cbx1.TabIndex = 4;
            this.cbx1.Text = "Согласование АР";
            this.cbx1.UseVisualStyleBackColor = true;
            // 
            // tbx2
            // 
            this.tbx2.Location = new System.Drawing.Point(152, 387);
            this.tbx2.Name = "tbx2";
            this.tbx2.ReadOnly = true;
            this.tbx2.Size = new System.Drawing.Size(179, 23);
            this.tbx2.TabIndex = 5;
            // 
            // cbx2
            // 
            this.cbx2.AutoSize = true;
            this.cbx2.Enabled = false;
            this.cbx2.Location = new System.Drawing.Point(15, 421);
            this.cbx2.Name = "cbx2";
            this.cbx2.Size = new System.Drawing.Size(121, 19);
            this.cbx2.TabIndex = 4;
            this.cbx2.Text = "Согласование КР";
            this.cbx2.UseVisualStyleBackColor = true;
            // 
            // tbx3
            // 
            this.tbx3.Location = new System.Drawing.Point(152, 418);
            this.tbx3.Name = "tbx3";
            this.tbx3.ReadOnly = true;
            this.tbx3.Size = new System.Drawing.Size(179, 23);
            this.tbx3.TabIndex = 5;
            // 
            // cbx3
            // 
            this.cbx3.AutoSize = true;
            this.cbx3.Enabled = false;
            this.cbx3.Location = new System.Drawing.Point(15, 454);
            this.cbx3.Name = "cbx3";
            this.cbx3.Size = new System.Drawing.Size(133, 19);
            this.cbx3.TabIndex = 4;
            this.cbx3.Text = "Согласование ИОС";
            this.cbx3.UseVisualStyleBackColor = true;
            // 
            // tbx4
            // 
            this.tbx4.Location = new System.Drawing.Point(152, 451);
            this.tbx4.Name = "tbx4";
            this.tbx4.ReadOnly = true;
            this.tbx4.Size = new System.Drawing.Size(179, 23);
            this.tbx4.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(178, 365);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "Имя пользователя";
            // 
            // btnAllLog
            // 
            this.btnAllLog.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAllLog.Location = new System.Drawing.Point(342, 448);
            this.btnAllLog.Name = "btnAllLog";
            this.btnAllLog.Size = new System.Drawing.Size(215, 26);
            this.btnAllLog.TabIndex = 7;
            this.btnAllLog.Text = "Подробная история размеров";
            this.btnAllLog.UseVisualStyleBackColor = true;
            this.btnAllLog.Click += new System.EventHandler(this.btnAllLog_Click);
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnYouTube.BackColor = System.Drawing.SystemColors.Control;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::TorteVan.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(564, 442);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 19;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnInfoUnion
            // 
            this.btnInfoUnion.Location = new System.Drawing.Point(342, 416);
            this.btnInfoUnion.Name = "btnInfoUnion";
            this.btnInfoUnion.Size = new System.Drawing.Size(215, 26);
            this.btnInfoUnion.TabIndex = 20;
            this.btnInfoUnion.Text = "История объединения";
            this.btnInfoUnion.UseVisualStyleBackColor = true;
            this.btnInfoUnion.Click += new System.EventHandler(this.btnInfoUnion_Click);
            // 
            // chlbxActions
            // 
            this.chlbxActions.CheckOnClick = true;
            this.chlbxActions.FormattingEnabled = true;
            this.chlbxActions.Location = new System.Drawing.Point(616, 42);
            this.chlbxActions.Name = "chlbxActions";
            this.chlbxActions.Size = new System.Drawing.Size(219, 94);
            this.chlbxActions.TabIndex = 21;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(616, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 15);
            this.label2.TabIndex = 22;
            this.label2.Text = "Действия";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(616, 189);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 15);
            this.label3.TabIndex = 23;
            this.label3.Text = "Участники";
            // 
            // chlbxUsers
            // 
            this.chlbxUsers.CheckOnClick = true;
            this.chlbxUsers.FormattingEnabled = true;
            this.chlbxUsers.Location = new System.Drawing.Point(616, 209);
            this.chlbxUsers.Name = "chlbxUsers";
            this.chlbxUsers.Size = new System.Drawing.Size(219, 94);
            this.chlbxUsers.TabIndex = 24;
            // 
            // chbxSelectAllActions
            // 
            this.chbxSelectAllActions.AutoSize = true;
            this.chbxSelectAllActions.Location = new System.Drawing.Point(616, 158);
            this.chbxSelectAllActions.Margin = new System.Windows.Forms.Padding(4);
            this.chbxSelectAllActions.Name = "chbxSelectAllActions";
            this.chbxSelectAllActions.Size = new System.Drawing.Size(94, 19);
            this.chbxSelectAllActions.TabIndex = 25;
            this.chbxSelectAllActions.Text = "Выбрать все";
            this.chbxSelectAllActions.UseVisualStyleBackColor = true;
            // 
            // chbxSelectAllUsers
            // 
            this.chbxSelectAllUsers.AutoSize = true;
            this.chbxSelectAllUsers.Location = new System.Drawing.Point(619, 325);
            this.chbxSelectAllUsers.Margin = new System.Windows.Forms.Padding(4);
            this.chbxSelectAllUsers.Name = "chbxSelectAllUsers";
            this.chbxSelectAllUsers.Size = new System.Drawing.Size(94, 19);
            this.chbxSelectAllUsers.TabIndex = 26;
            this.chbxSelectAllUsers.Text = "Выбрать все";
            this.chbxSelectAllUsers.UseVisualStyleBackColor = true;
            // 
            // lblChainEls
            // 
            this.lblChainEls.Location = new System.Drawing.Point(616, 355);
            this.lblChainEls.MaximumSize = new System.Drawing.Size(350, 200);
            this.lblChainEls.Name = "lblChainEls";
            this.lblChainEls.Size = new System.Drawing.Size(212, 40);
            this.lblChainEls.TabIndex = 27;
            this.lblChainEls.Text = "Текущее отверстие входит в шахту с другими отверстиями с id";
            // 
            // tbxListIdsElsInChain
            // 
            this.tbxListIdsElsInChain.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.tbxListIdsElsInChain.Location = new System.Drawing.Point(616, 397);
            this.tbxListIdsElsInChain.Name = "tbxListIdsElsInChain";
            this.tbxListIdsElsInChain.ReadOnly = true;
            this.tbxListIdsElsInChain.Size = new System.Drawing.Size(219, 23);
            this.tbxListIdsElsInChain.TabIndex = 28;
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGuide.BackColor = System.Drawing.SystemColors.Control;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::TorteVan.Properties.Resources.BS_info_color_241;
            this.btnGuide.Location = new System.Drawing.Point(610, 442);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 68;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // FrmLogHole
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 492);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.tbxListIdsElsInChain);
            this.Controls.Add(this.lblChainEls);
            this.Controls.Add(this.chbxSelectAllUsers);
            this.Controls.Add(this.chbxSelectAllActions);
            this.Controls.Add(this.chlbxUsers);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chlbxActions);
            this.Controls.Add(this.btnInfoUnion);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.btnAllLog);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbx4);
            this.Controls.Add(this.tbx3);
            this.Controls.Add(this.cbx3);
            this.Controls.Add(this.cbx2);
            this.Controls.Add(this.tbx2);
            this.Controls.Add(this.cbx1);
            this.Controls.Add(this.tbx1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmLogHole";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "История изменений в отверстии";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmLogHole_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.TextBox tbx1;
        public System.Windows.Forms.CheckBox cbx1;
        private System.Windows.Forms.TextBox tbx2;
        public System.Windows.Forms.CheckBox cbx2;
        private System.Windows.Forms.TextBox tbx3;
        public System.Windows.Forms.CheckBox cbx3;
        private System.Windows.Forms.TextBox tbx4;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button btnAllLog;
        private System.Windows.Forms.Button btnYouTube;
        public System.Windows.Forms.Button btnInfoUnion;
        public System.Windows.Forms.CheckedListBox chlbxActions;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckedListBox chlbxUsers;
        public System.Windows.Forms.CheckBox chbxSelectAllActions;
        public System.Windows.Forms.CheckBox chbxSelectAllUsers;
        private System.Windows.Forms.Label lblChainEls;
        private System.Windows.Forms.TextBox tbxListIdsElsInChain;
        private System.Windows.Forms.Button btnGuide;
    }
}
