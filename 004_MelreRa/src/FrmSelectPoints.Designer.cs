namespace MelreRa
{
    partial class FrmSelectPoints
	{
		/// <summary> 
		/// Обязательная переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором форм Windows

		/// <summary> 
		/// Требуемый метод для поддержки конструктора — не изменяйте 
		/// содержимое этого метода с помощью редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			tvw1 = new System.Windows.Forms.TreeView();
			btnSelect = new System.Windows.Forms.Button();
			checkBox1 = new System.Windows.Forms.CheckBox();
			SuspendLayout();
			// 
			// openFileDialog1
			// 
			openFileDialog1.FileName = "openFileDialog1";
			// 
			// tvw1
			// 
			tvw1.Location = new System.Drawing.Point(14, 14);
			tvw1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			tvw1.Name = "tvw1";
			tvw1.Size = new System.Drawing.Size(644, 419);
			tvw1.TabIndex = 2;
			// 
			// btnSelect
			// 
			btnSelect.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			btnSelect.FlatAppearance.BorderSize = 0;
			btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnSelect.Image = Properties.Resources.Выбрать_элемент_24;
			btnSelect.Location = new System.Drawing.Point(666, 14);
			btnSelect.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			btnSelect.Name = "btnSelect";
			btnSelect.Size = new System.Drawing.Size(37, 37);
			btnSelect.TabIndex = 28;
			btnSelect.UseVisualStyleBackColor = false;
			
			// 
			// checkBox1
			// 
			checkBox1.AutoSize = true;
			checkBox1.Location = new System.Drawing.Point(14, 443);
			checkBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new System.Drawing.Size(94, 19);
			checkBox1.TabIndex = 29;
			checkBox1.Text = "Выбрать все";
			checkBox1.UseVisualStyleBackColor = true;
			checkBox1.CheckedChanged += checkBox1_CheckedChanged;
			
			// 
			// FrmSelectPoints
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoScroll = false;
			ClientSize = new System.Drawing.Size(714, 477);
			Controls.Add(checkBox1);
			Controls.Add(btnSelect);
			Controls.Add(tvw1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			KeyPreview = true;
			Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
			Name = "FrmSelectPoints";
            Text = "Найденные места для установки гильз/проходок";
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			FormClosing += FrmExportImportExcel_FormClosing;
			ResumeLayout(false);
			PerformLayout();

        }
        #endregion
        public System.Windows.Forms.OpenFileDialog openFileDialog1;
		public System.Windows.Forms.TreeView tvw1;
		public System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.CheckBox checkBox1;
	}
}
