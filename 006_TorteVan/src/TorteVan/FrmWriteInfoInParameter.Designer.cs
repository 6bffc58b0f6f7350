namespace TorteVan
{
    partial class FrmWriteInfoInParameter
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label2 = new System.Windows.Forms.Label();
            this.chlbxActions = new System.Windows.Forms.CheckedListBox();
            this.chbxSelectAllActions = new System.Windows.Forms.CheckBox();
            this.chbxSelectAllUsers = new System.Windows.Forms.CheckBox();
            this.chlbxUsers = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chbxWriteDate = new System.Windows.Forms.CheckBox();
            this.chbxNameUser = new System.Windows.Forms.CheckBox();
            this.chbxRol = new System.Windows.Forms.CheckBox();
            this.chbxdescription = new System.Windows.Forms.CheckBox();
            this.cmbxAllTextParams = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chbxWriteLastAction = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.cbxParamForShafts = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(370, 403);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(92, 26);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Запись";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 13);
            this.label2.TabIndex = 24;
            this.label2.Text = "Выберите действия";
            // 
            // chlbxActions
            // 
            this.chlbxActions.CheckOnClick = true;
            this.chlbxActions.FormattingEnabled = true;
            this.chlbxActions.Location = new System.Drawing.Point(18, 46);
            this.chlbxActions.Name = "chlbxActions";
            this.chlbxActions.Size = new System.Drawing.Size(219, 214);
            this.chlbxActions.TabIndex = 23;
            // 
            // chbxSelectAllActions
            // 
            this.chbxSelectAllActions.AutoSize = true;
            this.chbxSelectAllActions.Location = new System.Drawing.Point(18, 269);
            this.chbxSelectAllActions.Margin = new System.Windows.Forms.Padding(4);
            this.chbxSelectAllActions.Name = "chbxSelectAllActions";
            this.chbxSelectAllActions.Size = new System.Drawing.Size(91, 17);
            this.chbxSelectAllActions.TabIndex = 26;
            this.chbxSelectAllActions.Text = "Выбрать все";
            this.chbxSelectAllActions.UseVisualStyleBackColor = true;
            // 
            // chbxSelectAllUsers
            // 
            this.chbxSelectAllUsers.AutoSize = true;
            this.chbxSelectAllUsers.Location = new System.Drawing.Point(243, 269);
            this.chbxSelectAllUsers.Margin = new System.Windows.Forms.Padding(4);
            this.chbxSelectAllUsers.Name = "chbxSelectAllUsers";
            this.chbxSelectAllUsers.Size = new System.Drawing.Size(91, 17);
            this.chbxSelectAllUsers.TabIndex = 29;
            this.chbxSelectAllUsers.Text = "Выбрать все";
            this.chbxSelectAllUsers.UseVisualStyleBackColor = true;
            // 
            // chlbxUsers
            // 
            this.chlbxUsers.CheckOnClick = true;
            this.chlbxUsers.FormattingEnabled = true;
            this.chlbxUsers.Location = new System.Drawing.Point(243, 46);
            this.chlbxUsers.Name = "chlbxUsers";
            this.chlbxUsers.Size = new System.Drawing.Size(219, 214);
            this.chlbxUsers.TabIndex = 28;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(243, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 13);
            this.label3.TabIndex = 27;
            this.label3.Text = "Выберите участников";
            // 
            // chbxWriteDate
            // 
            this.chbxWriteDate.AutoSize = true;
            this.chbxWriteDate.Location = new System.Drawing.Point(18, 309);
            this.chbxWriteDate.Margin = new System.Windows.Forms.Padding(4);
            this.chbxWriteDate.Name = "chbxWriteDate";
            this.chbxWriteDate.Size = new System.Drawing.Size(101, 17);
            this.chbxWriteDate.TabIndex = 30;
            this.chbxWriteDate.Text = "Выводить дату";
            this.chbxWriteDate.UseVisualStyleBackColor = true;
            // 
            // chbxNameUser
            // 
            this.chbxNameUser.AutoSize = true;
            this.chbxNameUser.Location = new System.Drawing.Point(18, 334);
            this.chbxNameUser.Margin = new System.Windows.Forms.Padding(4);
            this.chbxNameUser.Name = "chbxNameUser";
            this.chbxNameUser.Size = new System.Drawing.Size(173, 17);
            this.chbxNameUser.TabIndex = 31;
            this.chbxNameUser.Text = "Выводить имя пользователя";
            this.chbxNameUser.UseVisualStyleBackColor = true;
            // 
            // chbxRol
            // 
            this.chbxRol.AutoSize = true;
            this.chbxRol.Location = new System.Drawing.Point(18, 359);
            this.chbxRol.Margin = new System.Windows.Forms.Padding(4);
            this.chbxRol.Name = "chbxRol";
            this.chbxRol.Size = new System.Drawing.Size(103, 17);
            this.chbxRol.TabIndex = 32;
            this.chbxRol.Text = "Выводить роль";
            this.chbxRol.UseVisualStyleBackColor = true;
            // 
            // chbxdescription
            // 
            this.chbxdescription.AutoSize = true;
            this.chbxdescription.Location = new System.Drawing.Point(18, 384);
            this.chbxdescription.Margin = new System.Windows.Forms.Padding(4);
            this.chbxdescription.Name = "chbxdescription";
            this.chbxdescription.Size = new System.Drawing.Size(127, 17);
            this.chbxdescription.TabIndex = 33;
            this.chbxdescription.Text = "Выводить описание";
            this.chbxdescription.UseVisualStyleBackColor = true;
            // 
            // cmbxAllTextParams
            // 
            this.cmbxAllTextParams.FormattingEnabled = true;
            this.cmbxAllTextParams.Location = new System.Drawing.Point(243, 330);
            this.cmbxAllTextParams.Name = "cmbxAllTextParams";
            this.cmbxAllTextParams.Size = new System.Drawing.Size(219, 21);
            this.cmbxAllTextParams.TabIndex = 34;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(243, 306);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(169, 13);
            this.label1.TabIndex = 35;
            this.label1.Text = "Выберите параметр для записи";
            // 
            // chbxWriteLastAction
            // 
            this.chbxWriteLastAction.AutoSize = true;
            this.chbxWriteLastAction.Location = new System.Drawing.Point(18, 409);
            this.chbxWriteLastAction.Margin = new System.Windows.Forms.Padding(4);
            this.chbxWriteLastAction.Name = "chbxWriteLastAction";
            this.chbxWriteLastAction.Size = new System.Drawing.Size(221, 17);
            this.chbxWriteLastAction.TabIndex = 36;
            this.chbxWriteLastAction.Text = "Выводить только последнее действие";
            this.chbxWriteLastAction.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.btnOk);
            this.groupBox1.Controls.Add(this.chbxWriteLastAction);
            this.groupBox1.Controls.Add(this.chlbxActions);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.chbxSelectAllActions);
            this.groupBox1.Controls.Add(this.cmbxAllTextParams);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.chbxdescription);
            this.groupBox1.Controls.Add(this.chlbxUsers);
            this.groupBox1.Controls.Add(this.chbxRol);
            this.groupBox1.Controls.Add(this.chbxSelectAllUsers);
            this.groupBox1.Controls.Add(this.chbxNameUser);
            this.groupBox1.Controls.Add(this.chbxWriteDate);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(474, 444);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Запись истории в параметр";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.button1);
            this.groupBox2.Controls.Add(this.cbxParamForShafts);
            this.groupBox2.Location = new System.Drawing.Point(12, 462);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(474, 88);
            this.groupBox2.TabIndex = 38;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Запись уровней в отверстия шахты";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(169, 13);
            this.label4.TabIndex = 38;
            this.label4.Text = "Выберите параметр для записи";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button1.Location = new System.Drawing.Point(370, 56);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(92, 26);
            this.button1.TabIndex = 37;
            this.button1.Text = "Запись";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cbxParamForShafts
            // 
            this.cbxParamForShafts.FormattingEnabled = true;
            this.cbxParamForShafts.Location = new System.Drawing.Point(6, 51);
            this.cbxParamForShafts.Name = "cbxParamForShafts";
            this.cbxParamForShafts.Size = new System.Drawing.Size(219, 21);
            this.cbxParamForShafts.TabIndex = 37;
            // 
            // FrmWriteInfoInParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 559);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmWriteInfoInParameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Записать историю в параметр";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClashSetting_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.CheckedListBox chlbxActions;
        public System.Windows.Forms.CheckBox chbxSelectAllActions;
        public System.Windows.Forms.CheckBox chbxSelectAllUsers;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.CheckBox chbxWriteDate;
        public System.Windows.Forms.CheckBox chbxNameUser;
        public System.Windows.Forms.CheckBox chbxRol;
        public System.Windows.Forms.CheckBox chbxdescription;
        public System.Windows.Forms.ComboBox cmbxAllTextParams;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckedListBox chlbxUsers;
        public System.Windows.Forms.CheckBox chbxWriteLastAction;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.Button button1;
        public System.Windows.Forms.ComboBox cbxParamForShafts;
    }
}
