using System.Windows.Forms;

namespace SolraTro
{
    public partial class FrmChangeFonts : BimForm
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
            this.chlbxFamiliesAnnotations = new System.Windows.Forms.CheckedListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chlbxTextNotes = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chlbxDimensions = new System.Windows.Forms.CheckedListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxChangeFont = new System.Windows.Forms.ComboBox();
            this.chbxSelectAllFamilies = new System.Windows.Forms.CheckBox();
            this.chbxSelectAllTextNotes = new System.Windows.Forms.CheckBox();
            this.chbxSelectAllDimensions = new System.Windows.Forms.CheckBox();
            this.chbxKursiv = new System.Windows.Forms.CheckBox();
            this.chbxGirnii = new System.Windows.Forms.CheckBox();
            this.chbxKursivNot = new System.Windows.Forms.CheckBox();
            this.chbxGirniiNot = new System.Windows.Forms.CheckBox();
            this.tbxKoeffWight = new System.Windows.Forms.TextBox();
            this.chbxKoeffWight = new System.Windows.Forms.CheckBox();
            this.chbxChangeFont = new System.Windows.Forms.CheckBox();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.chbxSize = new System.Windows.Forms.CheckBox();
            this.tbxSize = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(702, 418);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // chlbxFamiliesAnnotations
            // 
            this.chlbxFamiliesAnnotations.CheckOnClick = true;
            this.chlbxFamiliesAnnotations.FormattingEnabled = true;
            this.chlbxFamiliesAnnotations.Location = new System.Drawing.Point(12, 34);
            this.chlbxFamiliesAnnotations.Name = "chlbxFamiliesAnnotations";
            this.chlbxFamiliesAnnotations.Size = new System.Drawing.Size(256, 310);
            this.chlbxFamiliesAnnotations.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(183, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Выберите семейства аннотаций";
            // 
            // chlbxTextNotes
            // 
            this.chlbxTextNotes.CheckOnClick = true;
            this.chlbxTextNotes.FormattingEnabled = true;
            this.chlbxTextNotes.Location = new System.Drawing.Point(274, 34);
            this.chlbxTextNotes.Name = "chlbxTextNotes";
            this.chlbxTextNotes.Size = new System.Drawing.Size(256, 310);
            this.chlbxTextNotes.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(274, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(223, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "Выберите типы текстовых примечаний";
            // 
            // chlbxDimensions
            // 
            this.chlbxDimensions.CheckOnClick = true;
            this.chlbxDimensions.FormattingEnabled = true;
            this.chlbxDimensions.Location = new System.Drawing.Point(536, 34);
            this.chlbxDimensions.Name = "chlbxDimensions";
            this.chlbxDimensions.Size = new System.Drawing.Size(256, 310);
            this.chlbxDimensions.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(536, 11);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(148, 15);
            this.label3.TabIndex = 4;
            this.label3.Text = "Выберите типы размеров";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 407);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(176, 15);
            this.label4.TabIndex = 4;
            this.label4.Text = "Выберите заменяемый шрифт";
            // 
            // cbxChangeFont
            // 
            this.cbxChangeFont.FormattingEnabled = true;
            this.cbxChangeFont.Location = new System.Drawing.Point(12, 425);
            this.cbxChangeFont.Name = "cbxChangeFont";
            this.cbxChangeFont.Size = new System.Drawing.Size(256, 23);
            this.cbxChangeFont.TabIndex = 5;
            // 
            // chbxSelectAllFamilies
            // 
            this.chbxSelectAllFamilies.AutoSize = true;
            this.chbxSelectAllFamilies.Location = new System.Drawing.Point(12, 350);
            this.chbxSelectAllFamilies.Name = "chbxSelectAllFamilies";
            this.chbxSelectAllFamilies.Size = new System.Drawing.Size(94, 19);
            this.chbxSelectAllFamilies.TabIndex = 33;
            this.chbxSelectAllFamilies.Text = "Выбрать все";
            this.chbxSelectAllFamilies.UseVisualStyleBackColor = true;
            // 
            // chbxSelectAllTextNotes
            // 
            this.chbxSelectAllTextNotes.AutoSize = true;
            this.chbxSelectAllTextNotes.Location = new System.Drawing.Point(274, 350);
            this.chbxSelectAllTextNotes.Name = "chbxSelectAllTextNotes";
            this.chbxSelectAllTextNotes.Size = new System.Drawing.Size(94, 19);
            this.chbxSelectAllTextNotes.TabIndex = 33;
            this.chbxSelectAllTextNotes.Text = "Выбрать все";
            this.chbxSelectAllTextNotes.UseVisualStyleBackColor = true;
            // 
            // chbxSelectAllDimensions
            // 
            this.chbxSelectAllDimensions.AutoSize = true;
            this.chbxSelectAllDimensions.Location = new System.Drawing.Point(539, 350);
            this.chbxSelectAllDimensions.Name = "chbxSelectAllDimensions";
            this.chbxSelectAllDimensions.Size = new System.Drawing.Size(94, 19);
            this.chbxSelectAllDimensions.TabIndex = 33;
            this.chbxSelectAllDimensions.Text = "Выбрать все";
            this.chbxSelectAllDimensions.UseVisualStyleBackColor = true;
            // 
            // chbxKursiv
            // 
            this.chbxKursiv.AutoSize = true;
            this.chbxKursiv.Location = new System.Drawing.Point(287, 405);
            this.chbxKursiv.Name = "chbxKursiv";
            this.chbxKursiv.Size = new System.Drawing.Size(65, 19);
            this.chbxKursiv.TabIndex = 33;
            this.chbxKursiv.Text = "Курсив";
            this.chbxKursiv.UseVisualStyleBackColor = true;
            // 
            // chbxGirnii
            // 
            this.chbxGirnii.AutoSize = true;
            this.chbxGirnii.Location = new System.Drawing.Point(355, 405);
            this.chbxGirnii.Name = "chbxGirnii";
            this.chbxGirnii.Size = new System.Drawing.Size(74, 19);
            this.chbxGirnii.TabIndex = 33;
            this.chbxGirnii.Text = "Жирный";
            this.chbxGirnii.UseVisualStyleBackColor = true;
            // 
            // chbxKursivNot
            // 
            this.chbxKursivNot.AutoSize = true;
            this.chbxKursivNot.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Strikeout, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbxKursivNot.Location = new System.Drawing.Point(287, 427);
            this.chbxKursivNot.Name = "chbxKursivNot";
            this.chbxKursivNot.Size = new System.Drawing.Size(62, 17);
            this.chbxKursivNot.TabIndex = 33;
            this.chbxKursivNot.Text = "Курсив";
            this.chbxKursivNot.UseVisualStyleBackColor = true;
            // 
            // chbxGirniiNot
            // 
            this.chbxGirniiNot.AutoSize = true;
            this.chbxGirniiNot.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Strikeout, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbxGirniiNot.Location = new System.Drawing.Point(355, 427);
            this.chbxGirniiNot.Name = "chbxGirniiNot";
            this.chbxGirniiNot.Size = new System.Drawing.Size(69, 17);
            this.chbxGirniiNot.TabIndex = 33;
            this.chbxGirniiNot.Text = "Жирный";
            this.chbxGirniiNot.UseVisualStyleBackColor = true;
            // 
            // tbxKoeffWight
            // 
            this.tbxKoeffWight.Location = new System.Drawing.Point(456, 424);
            this.tbxKoeffWight.Name = "tbxKoeffWight";
            this.tbxKoeffWight.Size = new System.Drawing.Size(129, 23);
            this.tbxKoeffWight.TabIndex = 35;
            // 
            // chbxKoeffWight
            // 
            this.chbxKoeffWight.AutoSize = true;
            this.chbxKoeffWight.Location = new System.Drawing.Point(456, 401);
            this.chbxKoeffWight.Name = "chbxKoeffWight";
            this.chbxKoeffWight.Size = new System.Drawing.Size(154, 19);
            this.chbxKoeffWight.TabIndex = 36;
            this.chbxKoeffWight.Text = "Коэффициент ширины";
            this.chbxKoeffWight.UseVisualStyleBackColor = true;
            // 
            // chbxChangeFont
            // 
            this.chbxChangeFont.AutoSize = true;
            this.chbxChangeFont.Location = new System.Drawing.Point(12, 385);
            this.chbxChangeFont.Name = "chbxChangeFont";
            this.chbxChangeFont.Size = new System.Drawing.Size(121, 19);
            this.chbxChangeFont.TabIndex = 37;
            this.chbxChangeFont.Text = "Заменить шрифт";
            this.chbxChangeFont.UseVisualStyleBackColor = true;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYouTube.BackColor = System.Drawing.SystemColors.Control;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::SolraTro.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(714, 352);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 38;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGuide.BackColor = System.Drawing.SystemColors.Control;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::SolraTro.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(760, 352);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 39;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // chbxSize
            // 
            this.chbxSize.AutoSize = true;
            this.chbxSize.Location = new System.Drawing.Point(611, 401);
            this.chbxSize.Name = "chbxSize";
            this.chbxSize.Size = new System.Drawing.Size(66, 19);
            this.chbxSize.TabIndex = 40;
            this.chbxSize.Text = "Размер";
            this.chbxSize.UseVisualStyleBackColor = true;
            // 
            // tbxSize
            // 
            this.tbxSize.Location = new System.Drawing.Point(612, 424);
            this.tbxSize.Name = "tbxSize";
            this.tbxSize.Size = new System.Drawing.Size(65, 23);
            this.tbxSize.TabIndex = 41;
            // 
            // FrmChangeFonts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 454);
            this.Controls.Add(this.tbxSize);
            this.Controls.Add(this.chbxSize);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.chbxChangeFont);
            this.Controls.Add(this.chbxKoeffWight);
            this.Controls.Add(this.tbxKoeffWight);
            this.Controls.Add(this.chbxSelectAllDimensions);
            this.Controls.Add(this.chbxGirniiNot);
            this.Controls.Add(this.chbxKursivNot);
            this.Controls.Add(this.chbxGirnii);
            this.Controls.Add(this.chbxKursiv);
            this.Controls.Add(this.chbxSelectAllTextNotes);
            this.Controls.Add(this.chbxSelectAllFamilies);
            this.Controls.Add(this.cbxChangeFont);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chlbxDimensions);
            this.Controls.Add(this.chlbxTextNotes);
            this.Controls.Add(this.chlbxFamiliesAnnotations);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmChangeFonts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Изменить шрифт";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmChangeFonts_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.Button btnOk;
        public CheckedListBox chlbxFamiliesAnnotations;
        private System.Windows.Forms.Label label1;
        public CheckedListBox chlbxTextNotes;
        private System.Windows.Forms.Label label2;
        public CheckedListBox chlbxDimensions;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public ComboBox cbxChangeFont;
        public CheckBox chbxSelectAllFamilies;
        public CheckBox chbxSelectAllTextNotes;
        public CheckBox chbxSelectAllDimensions;
        public CheckBox chbxKursiv;
        public CheckBox chbxGirnii;
        public CheckBox chbxKursivNot;
        public CheckBox chbxGirniiNot;
        public TextBox tbxKoeffWight;
        public CheckBox chbxKoeffWight;
        public CheckBox chbxChangeFont;
        private Button btnYouTube;
        private Button btnGuide;
        public TextBox tbxSize;
        public CheckBox chbxSize;
    }
}
