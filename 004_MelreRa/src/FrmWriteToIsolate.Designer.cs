namespace MelreRa;

partial class FrmWriteToIsolate
{
  /// <summary>
  /// Erforderliche Designervariable.
  /// </summary>
  private System.ComponentModel.IContainer components = null;

  /// <summary>
  /// Verwendete Ressourcen bereinigen.
  /// </summary>
  /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  #region Vom Windows Form-Designer generierter Code

  /// <summary>
  /// Erforderliche Methode für die Designerunterstützung.
  /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
  /// </summary>
  private void InitializeComponent()
  {
    btnOk = new System.Windows.Forms.Button();
    cbxCommunParameter = new System.Windows.Forms.ComboBox();
    label2 = new System.Windows.Forms.Label();
    chbxIsolateDuct = new System.Windows.Forms.CheckBox();
    chbxIsolatePipe = new System.Windows.Forms.CheckBox();
    cbxIsolateParameters = new System.Windows.Forms.ComboBox();
    label5 = new System.Windows.Forms.Label();
    chbxIsolatePipeFitting = new System.Windows.Forms.CheckBox();
    chbxIsolateDuctFittings = new System.Windows.Forms.CheckBox();
    chbxIsolatePipeArm = new System.Windows.Forms.CheckBox();
    chbxIsolateDuctArm = new System.Windows.Forms.CheckBox();
    label1 = new System.Windows.Forms.Label();
    tbxKoeff = new System.Windows.Forms.TextBox();
    btnYouTube = new System.Windows.Forms.Button();
    btnGuide = new System.Windows.Forms.Button();
    SuspendLayout();
    // 
    // btnOk
    // 
    btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
    btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.0F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
    btnOk.Location = new System.Drawing.Point(174, 342);
    btnOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    btnOk.Name = "btnOk";
    btnOk.Size = new System.Drawing.Size(105, 35);
    btnOk.TabIndex = 13;
    btnOk.Text = "Готово";
    btnOk.UseVisualStyleBackColor = true;
    // 
    // cbxCommunParameter
    // 
    cbxCommunParameter.FormattingEnabled = true;
    cbxCommunParameter.Location = new System.Drawing.Point(9, 210);
    cbxCommunParameter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    cbxCommunParameter.Name = "cbxCommunParameter";
    cbxCommunParameter.Size = new System.Drawing.Size(269, 23);
    cbxCommunParameter.TabIndex = 20;
    // 
    // label2
    // 
    label2.AutoSize = true;
    label2.Location = new System.Drawing.Point(10, 183);
    label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    label2.Name = "label2";
    label2.Size = new System.Drawing.Size(248, 15);
    label2.TabIndex = 21;
    label2.Text = "Выберите параметр трубы или воздуховода";
    // 
    // chbxIsolateDuct
    // 
    chbxIsolateDuct.AutoSize = true;
    chbxIsolateDuct.Location = new System.Drawing.Point(14, 14);
    chbxIsolateDuct.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    chbxIsolateDuct.Name = "chbxIsolateDuct";
    chbxIsolateDuct.Size = new System.Drawing.Size(157, 19);
    chbxIsolateDuct.TabIndex = 26;
    chbxIsolateDuct.Text = "Изоляция воздуховодов";
    chbxIsolateDuct.UseVisualStyleBackColor = true;
    // 
    // chbxIsolatePipe
    // 
    chbxIsolatePipe.AutoSize = true;
    chbxIsolatePipe.Location = new System.Drawing.Point(14, 40);
    chbxIsolatePipe.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    chbxIsolatePipe.Name = "chbxIsolatePipe";
    chbxIsolatePipe.Size = new System.Drawing.Size(108, 19);
    chbxIsolatePipe.TabIndex = 27;
    chbxIsolatePipe.Text = "Изоляция труб";
    chbxIsolatePipe.UseVisualStyleBackColor = true;
    // 
    // cbxIsolateParameters
    // 
    cbxIsolateParameters.FormattingEnabled = true;
    cbxIsolateParameters.Location = new System.Drawing.Point(9, 275);
    cbxIsolateParameters.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    cbxIsolateParameters.Name = "cbxIsolateParameters";
    cbxIsolateParameters.Size = new System.Drawing.Size(269, 23);
    cbxIsolateParameters.TabIndex = 20;
    // 
    // label5
    // 
    label5.AutoSize = true;
    label5.Location = new System.Drawing.Point(10, 248);
    label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    label5.Name = "label5";
    label5.Size = new System.Drawing.Size(173, 15);
    label5.TabIndex = 21;
    label5.Text = "Выберите параметр изоляции";
    // 
    // chbxIsolatePipeFitting
    // 
    chbxIsolatePipeFitting.AutoSize = true;
    chbxIsolatePipeFitting.Location = new System.Drawing.Point(14, 93);
    chbxIsolatePipeFitting.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    chbxIsolatePipeFitting.Name = "chbxIsolatePipeFitting";
    chbxIsolatePipeFitting.Size = new System.Drawing.Size(164, 19);
    chbxIsolatePipeFitting.TabIndex = 29;
    chbxIsolatePipeFitting.Text = "Изоляция фитингов труб";
    chbxIsolatePipeFitting.UseVisualStyleBackColor = true;
    // 
    // chbxIsolateDuctFittings
    // 
    chbxIsolateDuctFittings.AutoSize = true;
    chbxIsolateDuctFittings.Location = new System.Drawing.Point(14, 67);
    chbxIsolateDuctFittings.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    chbxIsolateDuctFittings.Name = "chbxIsolateDuctFittings";
    chbxIsolateDuctFittings.Size = new System.Drawing.Size(213, 19);
    chbxIsolateDuctFittings.TabIndex = 28;
    chbxIsolateDuctFittings.Text = "Изоляция фитингов воздуховодов";
    chbxIsolateDuctFittings.UseVisualStyleBackColor = true;
    // 
    // chbxIsolatePipeArm
    // 
    chbxIsolatePipeArm.AutoSize = true;
    chbxIsolatePipeArm.Location = new System.Drawing.Point(14, 147);
    chbxIsolatePipeArm.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    chbxIsolatePipeArm.Name = "chbxIsolatePipeArm";
    chbxIsolatePipeArm.Size = new System.Drawing.Size(166, 19);
    chbxIsolatePipeArm.TabIndex = 31;
    chbxIsolatePipeArm.Text = "Изоляция арматуры труб";
    chbxIsolatePipeArm.UseVisualStyleBackColor = true;
    // 
    // chbxIsolateDuctArm
    // 
    chbxIsolateDuctArm.AutoSize = true;
    chbxIsolateDuctArm.Location = new System.Drawing.Point(14, 120);
    chbxIsolateDuctArm.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    chbxIsolateDuctArm.Name = "chbxIsolateDuctArm";
    chbxIsolateDuctArm.Size = new System.Drawing.Size(215, 19);
    chbxIsolateDuctArm.TabIndex = 30;
    chbxIsolateDuctArm.Text = "Изоляция арматуры воздуховодов";
    chbxIsolateDuctArm.UseVisualStyleBackColor = true;
    // 
    // label1
    // 
    label1.AutoSize = true;
    label1.Location = new System.Drawing.Point(14, 317);
    label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
    label1.Name = "label1";
    label1.Size = new System.Drawing.Size(48, 15);
    label1.TabIndex = 33;
    label1.Text = "Коэфф.";
    // 
    // tbxKoeff
    // 
    tbxKoeff.Location = new System.Drawing.Point(72, 314);
    tbxKoeff.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    tbxKoeff.Name = "tbxKoeff";
    tbxKoeff.Size = new System.Drawing.Size(58, 23);
    tbxKoeff.TabIndex = 32;
    // 
    // btnYouTube
    // 
    btnYouTube.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
    btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
    btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
    btnYouTube.FlatAppearance.BorderSize = 0;
    btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
    btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
    btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
    btnYouTube.Image = Properties.Resources.YouTube;
    btnYouTube.Location = new System.Drawing.Point(18, 344);
    btnYouTube.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    btnYouTube.Name = "btnYouTube";
    btnYouTube.Size = new System.Drawing.Size(47, 37);
    btnYouTube.TabIndex = 34;
    btnYouTube.UseVisualStyleBackColor = false;
    // 
    // btnGuide
    // 
    btnGuide.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
    btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
    btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
    btnGuide.FlatAppearance.BorderSize = 0;
    btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
    btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
    btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
    btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
    btnGuide.Image = Properties.Resources._BS_info_color_24;
    btnGuide.Location = new System.Drawing.Point(72, 344);
    btnGuide.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
    btnGuide.Name = "btnGuide";
    btnGuide.Size = new System.Drawing.Size(37, 37);
    btnGuide.TabIndex = 36;
    btnGuide.UseVisualStyleBackColor = false;
    // 
    // FrmWriteToIsolate
    // 
    AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
    AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    AutoScroll = false;
    BackColor = System.Drawing.Color.WhiteSmoke;
    ClientSize = new System.Drawing.Size(293, 390);
    Controls.Add(btnGuide);
    Controls.Add(btnYouTube);
    Controls.Add(label1);
    Controls.Add(tbxKoeff);
    Controls.Add(chbxIsolatePipeArm);
    Controls.Add(chbxIsolateDuctArm);
    Controls.Add(chbxIsolatePipeFitting);
    Controls.Add(chbxIsolateDuctFittings);
    Controls.Add(chbxIsolatePipe);
    Controls.Add(chbxIsolateDuct);
    Controls.Add(label5);
    Controls.Add(label2);
    Controls.Add(cbxIsolateParameters);
    Controls.Add(cbxCommunParameter);
    Controls.Add(btnOk);
    FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
    KeyPreview = true;
    Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
    Name = "FrmWriteToIsolate";
    StartPosition = System.Windows.Forms.FormStartPosition.Manual;
    Text = "Запись в параметр изоляции";
    ResumeLayout(false);
    PerformLayout();
  }

  #endregion

  public System.Windows.Forms.Button btnOk;
  public System.Windows.Forms.ComboBox cbxCommunParameter;
  private System.Windows.Forms.Label label2;
  public System.Windows.Forms.CheckBox chbxIsolateDuct;
  public System.Windows.Forms.CheckBox chbxIsolatePipe;
  public System.Windows.Forms.ComboBox cbxIsolateParameters;
  private System.Windows.Forms.Label label5;
  public System.Windows.Forms.CheckBox chbxIsolatePipeFitting;
  public System.Windows.Forms.CheckBox chbxIsolateDuctFittings;
  public System.Windows.Forms.CheckBox chbxIsolatePipeArm;
  public System.Windows.Forms.CheckBox chbxIsolateDuctArm;
  private System.Windows.Forms.Label label1;
  public System.Windows.Forms.TextBox tbxKoeff;
  private System.Windows.Forms.Button btnYouTube;
  private System.Windows.Forms.Button btnGuide;
}
