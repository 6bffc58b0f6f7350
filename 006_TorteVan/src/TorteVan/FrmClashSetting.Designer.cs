namespace TorteVan {
    partial class FrmClashSetting {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckBox chbxNumber;
        public System.Windows.Forms.CheckBox chbxId;
        public System.Windows.Forms.CheckBox chbxLevel;
        public System.Windows.Forms.CheckBox chbxRazdel;
        public System.Windows.Forms.CheckBox chbxShape;
        public System.Windows.Forms.CheckBox chbxHost;
        public System.Windows.Forms.CheckBox chbxSize;
        public System.Windows.Forms.CheckBox chbxAgreeAr;
        public System.Windows.Forms.CheckBox chbxAgreeKr;
        public System.Windows.Forms.CheckBox chbxAgreeIOS;
        public System.Windows.Forms.CheckBox chbxLastDateTime;
        public System.Windows.Forms.CheckBox chbxLastUser;
        public System.Windows.Forms.CheckBox chbxHoleToDelete;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent() {
            this.btnOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chbxNumber = new System.Windows.Forms.CheckBox();
            this.chbxId = new System.Windows.Forms.CheckBox();
            this.chbxLevel = new System.Windows.Forms.CheckBox();
            this.chbxRazdel = new System.Windows.Forms.CheckBox();
            this.chbxShape = new System.Windows.Forms.CheckBox();
            this.chbxHost = new System.Windows.Forms.CheckBox();
            this.chbxSize = new System.Windows.Forms.CheckBox();
            this.chbxAgreeAr = new System.Windows.Forms.CheckBox();
            this.chbxAgreeKr = new System.Windows.Forms.CheckBox();
            this.chbxAgreeIOS = new System.Windows.Forms.CheckBox();
            this.chbxLastDateTime = new System.Windows.Forms.CheckBox();
            this.chbxLastUser = new System.Windows.Forms.CheckBox();
            this.chbxHoleToDelete = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(112, 359);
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
            this.label1.Size = new System.Drawing.Size(113, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Видимость столбцов";
            // 
            // chbxNumber
            // 
            this.chbxNumber.AutoSize = true;
            this.chbxNumber.Location = new System.Drawing.Point(15, 29);
            this.chbxNumber.Name = "chbxNumber";
            this.chbxNumber.Size = new System.Drawing.Size(60, 17);
            this.chbxNumber.TabIndex = 63;
            this.chbxNumber.Text = "Номер";
            this.chbxNumber.UseVisualStyleBackColor = true;
            // 
            // chbxId
            // 
            this.chbxId.AutoSize = true;
            this.chbxId.Location = new System.Drawing.Point(15, 52);
            this.chbxId.Name = "chbxId";
            this.chbxId.Size = new System.Drawing.Size(35, 17);
            this.chbxId.TabIndex = 64;
            this.chbxId.Text = "Id";
            this.chbxId.UseVisualStyleBackColor = true;
            // 
            // chbxLevel
            // 
            this.chbxLevel.AutoSize = true;
            this.chbxLevel.Location = new System.Drawing.Point(15, 75);
            this.chbxLevel.Name = "chbxLevel";
            this.chbxLevel.Size = new System.Drawing.Size(70, 17);
            this.chbxLevel.TabIndex = 65;
            this.chbxLevel.Text = "Уровень";
            this.chbxLevel.UseVisualStyleBackColor = true;
            // 
            // chbxRazdel
            // 
            this.chbxRazdel.AutoSize = true;
            this.chbxRazdel.Location = new System.Drawing.Point(15, 98);
            this.chbxRazdel.Name = "chbxRazdel";
            this.chbxRazdel.Size = new System.Drawing.Size(63, 17);
            this.chbxRazdel.TabIndex = 66;
            this.chbxRazdel.Text = "Раздел";
            this.chbxRazdel.UseVisualStyleBackColor = true;
            // 
            // chbxShape
            // 
            this.chbxShape.AutoSize = true;
            this.chbxShape.Location = new System.Drawing.Point(15, 121);
            this.chbxShape.Name = "chbxShape";
            this.chbxShape.Size = new System.Drawing.Size(63, 17);
            this.chbxShape.TabIndex = 67;
            this.chbxShape.Text = "Форма";
            this.chbxShape.UseVisualStyleBackColor = true;
            // 
            // chbxHost
            // 
            this.chbxHost.AutoSize = true;
            this.chbxHost.Location = new System.Drawing.Point(15, 144);
            this.chbxHost.Name = "chbxHost";
            this.chbxHost.Size = new System.Drawing.Size(64, 17);
            this.chbxHost.TabIndex = 68;
            this.chbxHost.Text = "Основа";
            this.chbxHost.UseVisualStyleBackColor = true;
            // 
            // chbxSize
            // 
            this.chbxSize.AutoSize = true;
            this.chbxSize.Location = new System.Drawing.Point(15, 167);
            this.chbxSize.Name = "chbxSize";
            this.chbxSize.Size = new System.Drawing.Size(65, 17);
            this.chbxSize.TabIndex = 69;
            this.chbxSize.Text = "Размер";
            this.chbxSize.UseVisualStyleBackColor = true;
            // 
            // chbxAgreeAr
            // 
            this.chbxAgreeAr.AutoSize = true;
            this.chbxAgreeAr.Location = new System.Drawing.Point(15, 190);
            this.chbxAgreeAr.Name = "chbxAgreeAr";
            this.chbxAgreeAr.Size = new System.Drawing.Size(115, 17);
            this.chbxAgreeAr.TabIndex = 70;
            this.chbxAgreeAr.Text = "Согласование АР";
            this.chbxAgreeAr.UseVisualStyleBackColor = true;
            // 
            // chbxAgreeKr
            // 
            this.chbxAgreeKr.AutoSize = true;
            this.chbxAgreeKr.Location = new System.Drawing.Point(15, 213);
            this.chbxAgreeKr.Name = "chbxAgreeKr";
            this.chbxAgreeKr.Size = new System.Drawing.Size(115, 17);
            this.chbxAgreeKr.TabIndex = 71;
            this.chbxAgreeKr.Text = "Согласование КР";
            this.chbxAgreeKr.UseVisualStyleBackColor = true;
            // 
            // chbxAgreeIOS
            // 
            this.chbxAgreeIOS.AutoSize = true;
            this.chbxAgreeIOS.Location = new System.Drawing.Point(15, 236);
            this.chbxAgreeIOS.Name = "chbxAgreeIOS";
            this.chbxAgreeIOS.Size = new System.Drawing.Size(124, 17);
            this.chbxAgreeIOS.TabIndex = 72;
            this.chbxAgreeIOS.Text = "Согласование ИОС";
            this.chbxAgreeIOS.UseVisualStyleBackColor = true;
            // 
            // chbxLastDateTime
            // 
            this.chbxLastDateTime.AutoSize = true;
            this.chbxLastDateTime.Location = new System.Drawing.Point(15, 259);
            this.chbxLastDateTime.Name = "chbxLastDateTime";
            this.chbxLastDateTime.Size = new System.Drawing.Size(167, 17);
            this.chbxLastDateTime.TabIndex = 73;
            this.chbxLastDateTime.Text = "Последняя дата изменения";
            this.chbxLastDateTime.UseVisualStyleBackColor = true;
            // 
            // chbxLastUser
            // 
            this.chbxLastUser.AutoSize = true;
            this.chbxLastUser.Location = new System.Drawing.Point(15, 282);
            this.chbxLastUser.Name = "chbxLastUser";
            this.chbxLastUser.Size = new System.Drawing.Size(156, 17);
            this.chbxLastUser.TabIndex = 74;
            this.chbxLastUser.Text = "Последний пользователь";
            this.chbxLastUser.UseVisualStyleBackColor = true;
            // 
            // chbxHoleToDelete
            // 
            this.chbxHoleToDelete.AutoSize = true;
            this.chbxHoleToDelete.Location = new System.Drawing.Point(15, 305);
            this.chbxHoleToDelete.Name = "chbxHoleToDelete";
            this.chbxHoleToDelete.Size = new System.Drawing.Size(145, 17);
            this.chbxHoleToDelete.TabIndex = 75;
            this.chbxHoleToDelete.Text = "Отверстие на удаление";
            this.chbxHoleToDelete.UseVisualStyleBackColor = true;
            // 
            // FrmClashSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(216, 397);
            this.Controls.Add(this.chbxHoleToDelete);
            this.Controls.Add(this.chbxLastUser);
            this.Controls.Add(this.chbxLastDateTime);
            this.Controls.Add(this.chbxAgreeIOS);
            this.Controls.Add(this.chbxAgreeKr);
            this.Controls.Add(this.chbxAgreeAr);
            this.Controls.Add(this.chbxSize);
            this.Controls.Add(this.chbxHost);
            this.Controls.Add(this.chbxShape);
            this.Controls.Add(this.chbxRazdel);
            this.Controls.Add(this.chbxLevel);
            this.Controls.Add(this.chbxId);
            this.Controls.Add(this.chbxNumber);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmClashSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Настройки плагина менеджера отверстий";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmClashSetting_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
