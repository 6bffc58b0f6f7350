using System.Windows.Forms;

namespace LannoVo
{
	partial class FrmClashSetting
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
			this.label1 = new System.Windows.Forms.Label();
			this.chbxImage = new System.Windows.Forms.CheckBox();
			this.chbxNameClashSet = new System.Windows.Forms.CheckBox();
			this.chbxResponsible = new System.Windows.Forms.CheckBox();
			this.chbxStatus = new System.Windows.Forms.CheckBox();
			this.chbxSize = new System.Windows.Forms.CheckBox();
			this.chbxTolerance = new System.Windows.Forms.CheckBox();
			this.chbxId1 = new System.Windows.Forms.CheckBox();
			this.chbxId2 = new System.Windows.Forms.CheckBox();
			this.chbxName1 = new System.Windows.Forms.CheckBox();
			this.chbxName2 = new System.Windows.Forms.CheckBox();
			this.chbxNumberNWC = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.chbxAddCustomUserName = new System.Windows.Forms.CheckBox();
			this.lblName = new System.Windows.Forms.Label();
			this.tbxName = new System.Windows.Forms.TextBox();
			this.lblTotalName = new System.Windows.Forms.Label();
			this.chbxTemplateAcsessClash = new System.Windows.Forms.CheckBox();
			this.tbxTemplateAnswerAccessClash = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.chbxModel2 = new System.Windows.Forms.CheckBox();
			this.chbxModel1 = new System.Windows.Forms.CheckBox();
			this.chbxShowFullPath = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(384, 480);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(92, 26);
			this.btnOk.TabIndex = 0;
			this.btnOk.Text = "Готово";
			this.btnOk.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(122, 15);
			this.label1.TabIndex = 1;
			this.label1.Text = "Видимость столбцов";
			// 
			// chbxImage
			// 
			this.chbxImage.AutoSize = true;
			this.chbxImage.Location = new System.Drawing.Point(15, 278);
			this.chbxImage.Name = "chbxImage";
			this.chbxImage.Size = new System.Drawing.Size(102, 19);
			this.chbxImage.TabIndex = 57;
			this.chbxImage.Text = "Изображение";
			this.chbxImage.UseVisualStyleBackColor = true;
			// 
			// chbxNameClashSet
			// 
			this.chbxNameClashSet.AutoSize = true;
			this.chbxNameClashSet.Location = new System.Drawing.Point(15, 163);
			this.chbxNameClashSet.Name = "chbxNameClashSet";
			this.chbxNameClashSet.Size = new System.Drawing.Size(106, 19);
			this.chbxNameClashSet.TabIndex = 58;
			this.chbxNameClashSet.Text = "Имя проверки";
			this.chbxNameClashSet.UseVisualStyleBackColor = true;
			// 
			// chbxResponsible
			// 
			this.chbxResponsible.AutoSize = true;
			this.chbxResponsible.Location = new System.Drawing.Point(15, 186);
			this.chbxResponsible.Name = "chbxResponsible";
			this.chbxResponsible.Size = new System.Drawing.Size(110, 19);
			this.chbxResponsible.TabIndex = 59;
			this.chbxResponsible.Text = "Ответственный";
			this.chbxResponsible.UseVisualStyleBackColor = true;
			// 
			// chbxStatus
			// 
			this.chbxStatus.AutoSize = true;
			this.chbxStatus.Location = new System.Drawing.Point(15, 209);
			this.chbxStatus.Name = "chbxStatus";
			this.chbxStatus.Size = new System.Drawing.Size(62, 19);
			this.chbxStatus.TabIndex = 60;
			this.chbxStatus.Text = "Статус";
			this.chbxStatus.UseVisualStyleBackColor = true;
			// 
			// chbxSize
			// 
			this.chbxSize.AutoSize = true;
			this.chbxSize.Location = new System.Drawing.Point(15, 232);
			this.chbxSize.Name = "chbxSize";
			this.chbxSize.Size = new System.Drawing.Size(122, 19);
			this.chbxSize.TabIndex = 61;
			this.chbxSize.Text = "Размер коллизии";
			this.chbxSize.UseVisualStyleBackColor = true;
			// 
			// chbxTolerance
			// 
			this.chbxTolerance.AutoSize = true;
			this.chbxTolerance.Location = new System.Drawing.Point(15, 255);
			this.chbxTolerance.Name = "chbxTolerance";
			this.chbxTolerance.Size = new System.Drawing.Size(66, 19);
			this.chbxTolerance.TabIndex = 62;
			this.chbxTolerance.Text = "Допуск";
			this.chbxTolerance.UseVisualStyleBackColor = true;
			// 
			// chbxId1
			// 
			this.chbxId1.AutoSize = true;
			this.chbxId1.Location = new System.Drawing.Point(15, 25);
			this.chbxId1.Name = "chbxId1";
			this.chbxId1.Size = new System.Drawing.Size(43, 19);
			this.chbxId1.TabIndex = 63;
			this.chbxId1.Text = "ID1";
			this.chbxId1.UseVisualStyleBackColor = true;
			// 
			// chbxId2
			// 
			this.chbxId2.AutoSize = true;
			this.chbxId2.Location = new System.Drawing.Point(15, 48);
			this.chbxId2.Name = "chbxId2";
			this.chbxId2.Size = new System.Drawing.Size(43, 19);
			this.chbxId2.TabIndex = 64;
			this.chbxId2.Text = "ID2";
			this.chbxId2.UseVisualStyleBackColor = true;
			// 
			// chbxName1
			// 
			this.chbxName1.AutoSize = true;
			this.chbxName1.Location = new System.Drawing.Point(15, 71);
			this.chbxName1.Name = "chbxName1";
			this.chbxName1.Size = new System.Drawing.Size(56, 19);
			this.chbxName1.TabIndex = 65;
			this.chbxName1.Text = "Имя1";
			this.chbxName1.UseVisualStyleBackColor = true;
			// 
			// chbxName2
			// 
			this.chbxName2.AutoSize = true;
			this.chbxName2.Location = new System.Drawing.Point(15, 94);
			this.chbxName2.Name = "chbxName2";
			this.chbxName2.Size = new System.Drawing.Size(56, 19);
			this.chbxName2.TabIndex = 66;
			this.chbxName2.Text = "Имя2";
			this.chbxName2.UseVisualStyleBackColor = true;
			// 
			// chbxNumberNWC
			// 
			this.chbxNumberNWC.AutoSize = true;
			this.chbxNumberNWC.Location = new System.Drawing.Point(15, 301);
			this.chbxNumberNWC.Name = "chbxNumberNWC";
			this.chbxNumberNWC.Size = new System.Drawing.Size(127, 19);
			this.chbxNumberNWC.TabIndex = 67;
			this.chbxNumberNWC.Text = "Номер Navisworks";
			this.chbxNumberNWC.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 330);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(109, 15);
			this.label2.TabIndex = 68;
			this.label2.Text = "Имя пользователя";
			// 
			// chbxAddCustomUserName
			// 
			this.chbxAddCustomUserName.AutoSize = true;
			this.chbxAddCustomUserName.Location = new System.Drawing.Point(15, 355);
			this.chbxAddCustomUserName.Name = "chbxAddCustomUserName";
			this.chbxAddCustomUserName.Size = new System.Drawing.Size(246, 19);
			this.chbxAddCustomUserName.TabIndex = 69;
			this.chbxAddCustomUserName.Text = "Добавлять указанное имя пользователя";
			this.chbxAddCustomUserName.UseVisualStyleBackColor = true;
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(18, 382);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(106, 15);
			this.lblName.TabIndex = 70;
			this.lblName.Text = "Укажите свое имя";
			// 
			// tbxName
			// 
			this.tbxName.Location = new System.Drawing.Point(15, 407);
			this.tbxName.Name = "tbxName";
			this.tbxName.Size = new System.Drawing.Size(229, 23);
			this.tbxName.TabIndex = 71;
			// 
			// lblTotalName
			// 
			this.lblTotalName.AutoSize = true;
			this.lblTotalName.ForeColor = System.Drawing.SystemColors.ButtonShadow;
			this.lblTotalName.Location = new System.Drawing.Point(18, 441);
			this.lblTotalName.Name = "lblTotalName";
			this.lblTotalName.Size = new System.Drawing.Size(106, 15);
			this.lblTotalName.TabIndex = 72;
			this.lblTotalName.Text = "Укажите свое имя";
			// 
			// chbxTemplateAcsessClash
			// 
			this.chbxTemplateAcsessClash.Location = new System.Drawing.Point(239, 4);
			this.chbxTemplateAcsessClash.Name = "chbxTemplateAcsessClash";
			this.chbxTemplateAcsessClash.Size = new System.Drawing.Size(221, 38);
			this.chbxTemplateAcsessClash.TabIndex = 73;
			this.chbxTemplateAcsessClash.Text = "Задать допустимым коллизиям типовой комментарий";
			this.chbxTemplateAcsessClash.UseVisualStyleBackColor = true;
			// 
			// tbxTemplateAnswerAccessClash
			// 
			this.tbxTemplateAnswerAccessClash.Location = new System.Drawing.Point(239, 66);
			this.tbxTemplateAnswerAccessClash.Multiline = true;
			this.tbxTemplateAnswerAccessClash.Name = "tbxTemplateAnswerAccessClash";
			this.tbxTemplateAnswerAccessClash.Size = new System.Drawing.Size(221, 80);
			this.tbxTemplateAnswerAccessClash.TabIndex = 74;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(241, 45);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(193, 15);
			this.label3.TabIndex = 75;
			this.label3.Text = "Напишите типовой комментарий";
			// 
			// chbxModel2
			// 
			this.chbxModel2.AutoSize = true;
			this.chbxModel2.Location = new System.Drawing.Point(15, 140);
			this.chbxModel2.Name = "chbxModel2";
			this.chbxModel2.Size = new System.Drawing.Size(75, 19);
			this.chbxModel2.TabIndex = 77;
			this.chbxModel2.Text = "Модель2";
			this.chbxModel2.UseVisualStyleBackColor = true;
			// 
			// chbxModel1
			// 
			this.chbxModel1.AutoSize = true;
			this.chbxModel1.Location = new System.Drawing.Point(15, 117);
			this.chbxModel1.Name = "chbxModel1";
			this.chbxModel1.Size = new System.Drawing.Size(75, 19);
			this.chbxModel1.TabIndex = 76;
			this.chbxModel1.Text = "Модель1";
			this.chbxModel1.UseVisualStyleBackColor = true;
			// 
			// chbxShowFullPath
			// 
			this.chbxShowFullPath.AutoSize = true;
			this.chbxShowFullPath.Location = new System.Drawing.Point(239, 152);
			this.chbxShowFullPath.Name = "chbxShowFullPath";
			this.chbxShowFullPath.Size = new System.Drawing.Size(246, 19);
			this.chbxShowFullPath.TabIndex = 78;
			this.chbxShowFullPath.Text = "Выводить полный путь в имени модели";
			this.chbxShowFullPath.UseVisualStyleBackColor = true;
			// 
			// FrmClashSetting
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = false;
			this.ClientSize = new System.Drawing.Size(488, 518);
			this.Controls.Add(this.chbxShowFullPath);
			this.Controls.Add(this.chbxModel2);
			this.Controls.Add(this.chbxModel1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.tbxTemplateAnswerAccessClash);
			this.Controls.Add(this.chbxTemplateAcsessClash);
			this.Controls.Add(this.lblTotalName);
			this.Controls.Add(this.tbxName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.chbxAddCustomUserName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.chbxNumberNWC);
			this.Controls.Add(this.chbxName2);
			this.Controls.Add(this.chbxName1);
			this.Controls.Add(this.chbxId2);
			this.Controls.Add(this.chbxId1);
			this.Controls.Add(this.chbxTolerance);
			this.Controls.Add(this.chbxSize);
			this.Controls.Add(this.chbxStatus);
			this.Controls.Add(this.chbxResponsible);
			this.Controls.Add(this.chbxNameClashSet);
			this.Controls.Add(this.chbxImage);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FrmClashSetting";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Настройки плагина коллизии";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClashSetting_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		public System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.CheckBox chbxImage;
		public System.Windows.Forms.CheckBox chbxNameClashSet;
		public System.Windows.Forms.CheckBox chbxResponsible;
		public System.Windows.Forms.CheckBox chbxStatus;
		public System.Windows.Forms.CheckBox chbxSize;
		public System.Windows.Forms.CheckBox chbxTolerance;
		public System.Windows.Forms.CheckBox chbxId1;
		public System.Windows.Forms.CheckBox chbxId2;
		public System.Windows.Forms.CheckBox chbxName1;
		public System.Windows.Forms.CheckBox chbxName2;
		public System.Windows.Forms.CheckBox chbxNumberNWC;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.CheckBox chbxAddCustomUserName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox tbxName;
		private System.Windows.Forms.Label lblTotalName;
		public System.Windows.Forms.CheckBox chbxTemplateAcsessClash;
		private System.Windows.Forms.TextBox tbxTemplateAnswerAccessClash;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.CheckBox chbxModel2;
		public System.Windows.Forms.CheckBox chbxModel1;
		public System.Windows.Forms.CheckBox chbxShowFullPath;
	}
}
