namespace BIMInstall
{
  partial class Win1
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Win1));
      this.T1 = new System.Windows.Forms.Label();
      this.panel1 = new System.Windows.Forms.Panel();
      this.T5 = new System.Windows.Forms.TextBox();
      this.LangName = new System.Windows.Forms.ComboBox();
      this.T4 = new System.Windows.Forms.TextBox();
      this.T3 = new System.Windows.Forms.TextBox();
      this.T2 = new System.Windows.Forms.Label();
      this.BDown = new System.Windows.Forms.Button();
      this.BUp = new System.Windows.Forms.Button();
      this.BCancel = new System.Windows.Forms.Button();
      this.P1 = new System.Windows.Forms.PictureBox();
      this.LangIcon = new System.Windows.Forms.PictureBox();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.P1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.LangIcon)).BeginInit();
      this.SuspendLayout();
      // 
      // T1
      // 
      this.T1.AutoSize = true;
      this.T1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.T1.Location = new System.Drawing.Point(12, 18);
      this.T1.Name = "T1";
      this.T1.Size = new System.Drawing.Size(340, 24);
      this.T1.TabIndex = 0;
      this.T1.Text = "Вас приветствует мастер установки";
      // 
      // panel1
      // 
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.T5);
      this.panel1.Controls.Add(this.LangIcon);
      this.panel1.Controls.Add(this.LangName);
      this.panel1.Controls.Add(this.T4);
      this.panel1.Controls.Add(this.T3);
      this.panel1.ForeColor = System.Drawing.SystemColors.ButtonFace;
      this.panel1.Location = new System.Drawing.Point(-5, 89);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(692, 317);
      this.panel1.TabIndex = 1;
      // 
      // T5
      // 
      this.T5.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.T5.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.T5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.T5.ForeColor = System.Drawing.SystemColors.ControlText;
      this.T5.Location = new System.Drawing.Point(23, 222);
      this.T5.Multiline = true;
      this.T5.Name = "T5";
      this.T5.ReadOnly = true;
      this.T5.Size = new System.Drawing.Size(645, 77);
      this.T5.TabIndex = 4;
      this.T5.TabStop = false;
      this.T5.Text = "ВНИМАНИЕ! Данная программа защищена законами об авторских правах и международными" +
    " соглашениями.  Незаконное воспроизведение или распространение данной программы" +
    " или ее части влечет гражданскую или уголовную ответственность.";
      // 
      // LangName
      // 
      this.LangName.FormattingEnabled = true;
      this.LangName.Location = new System.Drawing.Point(316, 124);
      this.LangName.Name = "LangName";
      this.LangName.Size = new System.Drawing.Size(145, 21);
      this.LangName.TabIndex = 1;
      this.LangName.SelectedIndexChanged += new System.EventHandler(this.LangName_SelectedIndexChanged);
      // 
      // T4
      // 
      this.T4.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.T4.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.T4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.T4.ForeColor = System.Drawing.SystemColors.ControlText;
      this.T4.Location = new System.Drawing.Point(316, 90);
      this.T4.Multiline = true;
      this.T4.Name = "T4";
      this.T4.ReadOnly = true;
      this.T4.Size = new System.Drawing.Size(192, 28);
      this.T4.TabIndex = 0;
      this.T4.TabStop = false;
      this.T4.Text = "Выберите язык";
      // 
      // T3
      // 
      this.T3.BackColor = System.Drawing.SystemColors.ButtonFace;
      this.T3.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.T3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.T3.ForeColor = System.Drawing.SystemColors.ControlText;
      this.T3.Location = new System.Drawing.Point(23, 35);
      this.T3.Multiline = true;
      this.T3.Name = "T3";
      this.T3.ReadOnly = true;
      this.T3.Size = new System.Drawing.Size(645, 49);
      this.T3.TabIndex = 0;
      this.T3.TabStop = false;
      this.T3.Text = "Установщик проведет вас через все этапы установки плагина на вашем компьютере";
      // 
      // T2
      // 
      this.T2.AutoSize = true;
      this.T2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.T2.Location = new System.Drawing.Point(12, 50);
      this.T2.Name = "T2";
      this.T2.Size = new System.Drawing.Size(146, 24);
      this.T2.TabIndex = 3;
      this.T2.Text = "DorriTia Общие";
      // 
      // BDown
      // 
      this.BDown.Enabled = false;
      this.BDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.BDown.Location = new System.Drawing.Point(282, 421);
      this.BDown.Name = "BDown";
      this.BDown.Size = new System.Drawing.Size(115, 28);
      this.BDown.TabIndex = 4;
      this.BDown.Text = "< Назад";
      this.BDown.UseVisualStyleBackColor = true;
      // 
      // BUp
      // 
      this.BUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
      this.BUp.Location = new System.Drawing.Point(415, 421);
      this.BUp.Name = "BUp";
      this.BUp.Size = new System.Drawing.Size(114, 28);
      this.BUp.TabIndex = 5;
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
      this.BCancel.TabIndex = 6;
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
      this.P1.TabIndex = 2;
      this.P1.TabStop = false;
      // 
      // LangIcon
      // 
      this.LangIcon.Location = new System.Drawing.Point(476, 113);
      this.LangIcon.Name = "LangIcon";
      this.LangIcon.Size = new System.Drawing.Size(32, 32);
      this.LangIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.LangIcon.TabIndex = 3;
      this.LangIcon.TabStop = false;
      // 
      // Win1
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(684, 461);
      this.Controls.Add(this.BCancel);
      this.Controls.Add(this.BUp);
      this.Controls.Add(this.BDown);
      this.Controls.Add(this.T2);
      this.Controls.Add(this.P1);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.T1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "Win1";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "%PluginName%";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Win1_FormClosed);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.P1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.LangIcon)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.Label T1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.PictureBox P1;
    private System.Windows.Forms.Label T2;
    private System.Windows.Forms.TextBox T3;
    private System.Windows.Forms.TextBox T4;
    private System.Windows.Forms.ComboBox LangName;
    private System.Windows.Forms.PictureBox LangIcon;
    private System.Windows.Forms.TextBox T5;
    private System.Windows.Forms.Button BDown;
    private System.Windows.Forms.Button BUp;
    private System.Windows.Forms.Button BCancel;
  }
}
