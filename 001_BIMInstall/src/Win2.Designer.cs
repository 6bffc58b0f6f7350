namespace BIMInstall
{
  partial class Win2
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

    #region Код, сгенерированный конструктором форм Windows

    /// <summary>
    /// Требуемый метод для поддержки конструктора — не изменяйте 
    /// содержимое этого метода с помощью редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Win2));
      this.T1 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.T3 = new System.Windows.Forms.RichTextBox();
      this.T5 = new System.Windows.Forms.RadioButton();
      this.T4 = new System.Windows.Forms.RadioButton();
      this.T2 = new System.Windows.Forms.TextBox();
      this.BDown = new System.Windows.Forms.Button();
      this.BUp = new System.Windows.Forms.Button();
      this.BCancel = new System.Windows.Forms.Button();
      this.P1 = new System.Windows.Forms.PictureBox();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.P1)).BeginInit();
      this.SuspendLayout();
      // 
      // T1
      // 
      this.T1.AutoSize = true;
      this.T1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.T1.Location = new System.Drawing.Point(12, 18);
      this.T1.Name = "T1";
      this.T1.Size = new System.Drawing.Size(255, 24);
      this.T1.TabIndex = 0;
      this.T1.Text = "Лицензионное соглашение";
      // 
      // panel1
      // 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.T3);
      this.panel1.Controls.Add(this.T5);
      this.panel1.Controls.Add(this.T4);
      this.panel1.Controls.Add(this.T2);
      this.panel1.ForeColor = System.Drawing.SystemColors.ButtonFace;
      this.panel1.Location = new System.Drawing.Point(-5, 89);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(692, 317);
      this.panel1.TabIndex = 1;
      // 
      // T3
      // 
      this.T3.BackColor = System.Drawing.SystemColors.Window;
      this.T3.Location = new System.Drawing.Point(23, 73);
      this.T3.Name = "T3";
      this.T3.ReadOnly = true;
      this.T3.Size = new System.Drawing.Size(645, 205);
      this.T3.TabIndex = 2;
      this.T3.Text = "";
      // 
      // T5
      // 
      this.T5.AutoCheck = false;
      this.T5.AutoSize = true;
      this.T5.Checked = true;
      this.T5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.T5.ForeColor = System.Drawing.SystemColors.ControlText;
      this.T5.Location = new System.Drawing.Point(257, 284);
      this.T5.Name = "T5";
      this.T5.Size = new System.Drawing.Size(95, 21);
      this.T5.TabIndex = 4;
      this.T5.TabStop = true;
      this.T5.Text = "Принимаю";
      this.T5.UseVisualStyleBackColor = true;
      this.T5.Click += new System.EventHandler(this.T5_Click);
      // 
      // T4
      // 
      this.T4.AutoCheck = false;
      this.T4.AutoSize = true;
      this.T4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.T4.ForeColor = System.Drawing.SystemColors.ControlText;
      this.T4.Location = new System.Drawing.Point(55, 284);
      this.T4.Name = "T4";
      this.T4.Size = new System.Drawing.Size(115, 21);
      this.T4.TabIndex = 3;
      this.T4.TabStop = true;
      this.T4.Text = "Не принимаю";
      this.T4.UseVisualStyleBackColor = true;
      this.T4.Click += new System.EventHandler(this.T4_Click);
      // 
      // T2
      // 
      this.T2.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.T2.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.T2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.T2.ForeColor = System.Drawing.SystemColors.ControlText;
      this.T2.Location = new System.Drawing.Point(23, 18);
      this.T2.Multiline = true;
      this.T2.Name = "T2";
      this.T2.ReadOnly = true;
      this.T2.Size = new System.Drawing.Size(645, 49);
      this.T2.TabIndex = 0;
      this.T2.TabStop = false;
      this.T2.Text = "Прочтите, пожалуйста, это лицензионное соглашение.  Если вы принимаете условия ли" +
    "цензионного соглашения, выберите вариант Принимаю и нажмите кнопку Далее. В прот" +
    "ивном случае нажмите кнопку Отмена.";
      // 
      // BDown
      // 
      this.BDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.BDown.Location = new System.Drawing.Point(282, 421);
      this.BDown.Name = "BDown";
      this.BDown.Size = new System.Drawing.Size(115, 28);
      this.BDown.TabIndex = 5;
      this.BDown.Text = "< Назад";
      this.BDown.UseVisualStyleBackColor = true;
      this.BDown.Click += new System.EventHandler(this.BDown_Click);
      // 
      // BUp
      // 
      this.BUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.BUp.Location = new System.Drawing.Point(415, 421);
      this.BUp.Name = "BUp";
      this.BUp.Size = new System.Drawing.Size(114, 28);
      this.BUp.TabIndex = 0;
      this.BUp.Text = "Далее >";
      this.BUp.UseVisualStyleBackColor = true;
      this.BUp.Click += new System.EventHandler(this.BUp_Click);
      // 
      // BCancel
      // 
      this.BCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.BCancel.Location = new System.Drawing.Point(551, 421);
      this.BCancel.Name = "BCancel";
      this.BCancel.Size = new System.Drawing.Size(113, 28);
      this.BCancel.TabIndex = 1;
      this.BCancel.Text = "Отмена";
      this.BCancel.UseVisualStyleBackColor = true;
      this.BCancel.Click += new System.EventHandler(this.BCancel_Click);
      // 
      // P1
      // 
      this.P1.Image = global::BIMInstall.Properties.Resources.logo_без_слогана_для_установочника;
      this.P1.Location = new System.Drawing.Point(600, 18);
      this.P1.Name = "P1";
      this.P1.Size = new System.Drawing.Size(64, 45);
      this.P1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.P1.TabIndex = 6;
      this.P1.TabStop = false;
      // 
      // Win2
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(684, 461);
      this.Controls.Add(this.P1);
      this.Controls.Add(this.BCancel);
      this.Controls.Add(this.BUp);
      this.Controls.Add(this.BDown);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.T1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "Win2";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "%PluginName%";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Win2_FormClosed);
      this.VisibleChanged += new System.EventHandler(this.Win2_VisibleChanged);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.P1)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label T1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.TextBox T2;
    private System.Windows.Forms.Button BDown;
    private System.Windows.Forms.Button BUp;
    private System.Windows.Forms.Button BCancel;
    private System.Windows.Forms.RadioButton T4;
    private System.Windows.Forms.RadioButton T5;
    private System.Windows.Forms.RichTextBox T3;
    private System.Windows.Forms.PictureBox P1;
  }
}
