/*
 * Settings dialog for copying from a file. The constructor loads each checkbox and the family-copy
 * radio choice from GARDELIX.Config, and the FormClosing handler writes them back along with the
 * window position. Checkbox values are stored as the strings "Да" or "Нет", and the family choice
 * as "1", "2" or "3". The template key saved here is the one CopyTypeViewHelper reads to decide
 * whether view templates are copied.
 */
namespace LannoVo
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Форма настроек для копирования из файла
    /// </summary>
    public class FrmSettingsCopyFromFile : BimForm
    {
        public Button btnOk;
        private GroupBox groupBox1;
        private CheckBox chbxCopyView;
        private CheckBox chbxCopySchedules;
        private CheckBox chbxCopyTitle;
        private CheckBox chbxCopyDimens;
        private CheckBox chbxCopyText;
        private GroupBox groupBox2;
        /// <summary>
        /// The three radio buttons share groupBox2, so at most one is checked. Each maps to one
        /// stored code: "1" for rbtFamCopy, "2" for this one, "3" for rbtFamChangeWithoutParams.
        /// </summary>
        private RadioButton rbtFamChangeWithParams;
        private RadioButton rbtFamCopy;
        private RadioButton rbtFamChangeWithoutParams;
        private GroupBox groupBox3;
        /// <summary>
        /// Saved under FrmSettingsCopyFromFilechbxCopyTemplate, the key both copy methods in
        /// CopyTypeViewHelper read.
        /// </summary>
        private CheckBox chbxCopyTemplate;

        /// <summary>
        /// Nothing in this form assigns it, so it stays null, and Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;      

        /// <summary>
        /// Инициализирует новый экземпляр формы настроек для копирования из файла
        /// </summary>
        public FrmSettingsCopyFromFile()
        {
            // Set before InitializeComponent, with the same 279×368 that the designer code gives
            // ClientSize.
            this._designerSize = new Size(279, 368);

            this.InitializeComponent();
            // This form-level key handler sees key presses because the designer code sets
            // KeyPreview, which passes keys to the form before the focused control gets them.
            this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);

            // StartPosition is Manual in the designer code, so this Location is used as given.
            this.Location = HelpForms.Position();

            // Called after InitializeComponent, once the controls exist.
            TR.TranslateForm(this);

            GARDELIX.Config FormFile = new GARDELIX.Config("");

            string FrmSettingsCopyFromFilechbxCopyView = FormFile.Read("FrmSettingsCopyFromFilechbxCopyView", "Нет");
            // Each checkbox is checked only for the exact value "Да". A missing key reads as "Нет"
            // and leaves it unchecked.
            if (FrmSettingsCopyFromFilechbxCopyView == "Да") this.chbxCopyView.Checked = true; else this.chbxCopyView.Checked = false;

            string FrmSettingsCopyFromFilechbxCopySchedules = FormFile.Read("FrmSettingsCopyFromFilechbxCopySchedules", "Нет");
            if (FrmSettingsCopyFromFilechbxCopySchedules == "Да") this.chbxCopySchedules.Checked = true; else this.chbxCopySchedules.Checked = false;

            string FrmSettingsCopyFromFilechbxCopyTitle = FormFile.Read("FrmSettingsCopyFromFilechbxCopyTitle", "Нет");
            if (FrmSettingsCopyFromFilechbxCopyTitle == "Да") this.chbxCopyTitle.Checked = true; else this.chbxCopyTitle.Checked = false;

            string FrmSettingsCopyFromFilechbxCopyText = FormFile.Read("FrmSettingsCopyFromFilechbxCopyText", "Нет");
            if (FrmSettingsCopyFromFilechbxCopyText == "Да") this.chbxCopyText.Checked = true; else this.chbxCopyText.Checked = false;

            string FrmSettingsCopyFromFilechbxCopyDimens = FormFile.Read("FrmSettingsCopyFromFilechbxCopyDimens", "Нет");
            if (FrmSettingsCopyFromFilechbxCopyDimens == "Да") this.chbxCopyDimens.Checked = true; else this.chbxCopyDimens.Checked = false;

            string FrmSettingsCopyFromFilechbxCopyTemplate = FormFile.Read("FrmSettingsCopyFromFilechbxCopyTemplate", "Нет");
            if (FrmSettingsCopyFromFilechbxCopyTemplate == "Да") this.chbxCopyTemplate.Checked = true; else this.chbxCopyTemplate.Checked = false;

            /// Семейства
            string FrmSettingsCopyFromFileFormatCopyFamilies = FormFile.Read("FrmSettingsCopyFromFileFormatCopyFamilies", "1");
            // The three codes are tested separately. A stored value outside "1"–"3" leaves every
            // radio button unchecked, while a missing key defaults to "1".
            if (FrmSettingsCopyFromFileFormatCopyFamilies == "1") this.rbtFamCopy.Checked = true;
            if (FrmSettingsCopyFromFileFormatCopyFamilies == "2") this.rbtFamChangeWithParams.Checked = true;
            if (FrmSettingsCopyFromFileFormatCopyFamilies == "3") this.rbtFamChangeWithoutParams.Checked = true;
        }

        /// <summary>
        /// Обработчик закрытия формы настроек копирования из файла
        /// </summary>
        private void PrintPDFFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, whether by Готово (whose DialogResult closes a modal dialog) or
            // by the window's close button, so edits are saved either way. X and Y store the last
            // window position.
            GARDELIX.Config FormCopyFileTypeClosing = new GARDELIX.Config("");
            FormCopyFileTypeClosing.Write("X", this.Location.X.ToString());
            FormCopyFileTypeClosing.Write("Y", this.Location.Y.ToString());

            // Виды
            if (chbxCopyView.Checked) FormCopyFileTypeClosing.Write("FrmSettingsCopyFromFilechbxCopyView", "Да"); else FormCopyFileTypeClosing.Write("FrmSettingsCopyFromFilechbxCopyView", "Нет");

            // Спеки
            if (chbxCopySchedules.Checked) FormCopyFileTypeClosing.Write("FrmSettingsCopyFromFilechbxCopySchedules", "Да"); else FormCopyFileTypeClosing.Write("FrmSettingsCopyFromFilechbxCopySchedules", "Нет");

            // Основная надпись
            if (chbxCopyTitle.Checked) FormCopyFileTypeClosing.Write("FrmSettingsCopyFromFilechbxCopyTitle", "Да"); else FormCopyFileTypeClosing.Write("FrmSettingsCopyFromFilechbxCopyTitle", "Нет");

            // Текст
            if (chbxCopyText.Checked) FormCopyFileTypeClosing.Write("FrmSettingsCopyFromFilechbxCopyText", "Да"); else FormCopyFileTypeClosing.Write("FrmSettingsCopyFromFilechbxCopyText", "Нет");

            // Размеры
            if (chbxCopyDimens.Checked) FormCopyFileTypeClosing.Write("FrmSettingsCopyFromFilechbxCopyDimens", "Да"); else FormCopyFileTypeClosing.Write("FrmSettingsCopyFromFilechbxCopyDimens", "Нет");

            //Семейства
            if (rbtFamCopy.Checked) FormCopyFileTypeClosing.Write("FrmSettingsCopyFromFileFormatCopyFamilies", "1");
            // If no radio button is checked, none of these three writes runs and the previously
            // stored code stays.
            if (rbtFamChangeWithParams.Checked) FormCopyFileTypeClosing.Write("FrmSettingsCopyFromFileFormatCopyFamilies", "2");
            if (rbtFamChangeWithoutParams.Checked) FormCopyFileTypeClosing.Write("FrmSettingsCopyFromFileFormatCopyFamilies", "3");

            //Шаблон вида
            if (chbxCopyTemplate.Checked) FormCopyFileTypeClosing.Write("FrmSettingsCopyFromFilechbxCopyTemplate", "Да"); else FormCopyFileTypeClosing.Write("FrmSettingsCopyFromFilechbxCopyTemplate", "Нет");
        }

        /// <summary>
        /// Освобождает ресурсы, используемые формой
        /// </summary>
        /// <param name="disposing">истина, если управляемые ресурсы должны быть удалены; иначе ложь</param>
        protected override void Dispose(bool disposing)
        {
            // The null check guards the call when no designer components exist; base.Dispose then
            // releases the form itself.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.btnOk = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbxCopyDimens = new System.Windows.Forms.CheckBox();
            this.chbxCopyText = new System.Windows.Forms.CheckBox();
            this.chbxCopyTitle = new System.Windows.Forms.CheckBox();
            this.chbxCopySchedules = new System.Windows.Forms.CheckBox();
            this.chbxCopyView = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtFamChangeWithoutParams = new System.Windows.Forms.RadioButton();
            this.rbtFamChangeWithParams = new System.Windows.Forms.RadioButton();
            this.rbtFamCopy = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chbxCopyTemplate = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(181, 330);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chbxCopyDimens);
            this.groupBox1.Controls.Add(this.chbxCopyText);
            this.groupBox1.Controls.Add(this.chbxCopyTitle);
            this.groupBox1.Controls.Add(this.chbxCopySchedules);
            this.groupBox1.Controls.Add(this.chbxCopyView);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(255, 144);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Настройки для копии листов";
            // 
            // chbxCopyDimens
            // 
            this.chbxCopyDimens.AutoSize = true;
            this.chbxCopyDimens.Location = new System.Drawing.Point(9, 116);
            this.chbxCopyDimens.Name = "chbxCopyDimens";
            this.chbxCopyDimens.Size = new System.Drawing.Size(143, 19);
            this.chbxCopyDimens.TabIndex = 4;
            this.chbxCopyDimens.Text = "Копировать размеры";
            this.chbxCopyDimens.UseVisualStyleBackColor = true;
            // 
            // chbxCopyText
            // 
            this.chbxCopyText.AutoSize = true;
            this.chbxCopyText.Location = new System.Drawing.Point(9, 93);
            this.chbxCopyText.Name = "chbxCopyText";
            this.chbxCopyText.Size = new System.Drawing.Size(122, 19);
            this.chbxCopyText.TabIndex = 3;
            this.chbxCopyText.Text = "Копировать текст";
            this.chbxCopyText.UseVisualStyleBackColor = true;
            // 
            // chbxCopyTitle
            // 
            this.chbxCopyTitle.AutoSize = true;
            this.chbxCopyTitle.Location = new System.Drawing.Point(9, 70);
            this.chbxCopyTitle.Name = "chbxCopyTitle";
            this.chbxCopyTitle.Size = new System.Drawing.Size(198, 19);
            this.chbxCopyTitle.TabIndex = 2;
            this.chbxCopyTitle.Text = "Копировать основную надпись";
            this.chbxCopyTitle.UseVisualStyleBackColor = true;
            // 
            // chbxCopySchedules
            // 
            this.chbxCopySchedules.AutoSize = true;
            this.chbxCopySchedules.Location = new System.Drawing.Point(9, 47);
            this.chbxCopySchedules.Name = "chbxCopySchedules";
            this.chbxCopySchedules.Size = new System.Drawing.Size(176, 19);
            this.chbxCopySchedules.TabIndex = 1;
            this.chbxCopySchedules.Text = "Копировать спецификации";
            this.chbxCopySchedules.UseVisualStyleBackColor = true;
            // 
            // chbxCopyView
            // 
            this.chbxCopyView.AutoSize = true;
            this.chbxCopyView.Location = new System.Drawing.Point(9, 24);
            this.chbxCopyView.Name = "chbxCopyView";
            this.chbxCopyView.Size = new System.Drawing.Size(122, 19);
            this.chbxCopyView.TabIndex = 0;
            this.chbxCopyView.Text = "Копировать виды";
            this.chbxCopyView.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtFamChangeWithoutParams);
            this.groupBox2.Controls.Add(this.rbtFamChangeWithParams);
            this.groupBox2.Controls.Add(this.rbtFamCopy);
            this.groupBox2.Location = new System.Drawing.Point(12, 162);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(255, 101);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Настройки для копии семейств";
            // 
            // rbtFamChangeWithoutParams
            // 
            this.rbtFamChangeWithoutParams.AutoSize = true;
            this.rbtFamChangeWithoutParams.Location = new System.Drawing.Point(9, 68);
            this.rbtFamChangeWithoutParams.Name = "rbtFamChangeWithoutParams";
            this.rbtFamChangeWithoutParams.Size = new System.Drawing.Size(213, 19);
            this.rbtFamChangeWithoutParams.TabIndex = 2;
            this.rbtFamChangeWithoutParams.TabStop = true;
            this.rbtFamChangeWithoutParams.Text = "Заменить без замены параметров";
            this.rbtFamChangeWithoutParams.UseVisualStyleBackColor = true;
            // 
            // rbtFamChangeWithParams
            // 
            this.rbtFamChangeWithParams.AutoSize = true;
            this.rbtFamChangeWithParams.Location = new System.Drawing.Point(9, 45);
            this.rbtFamChangeWithParams.Name = "rbtFamChangeWithParams";
            this.rbtFamChangeWithParams.Size = new System.Drawing.Size(206, 19);
            this.rbtFamChangeWithParams.TabIndex = 1;
            this.rbtFamChangeWithParams.TabStop = true;
            this.rbtFamChangeWithParams.Text = "Заменить с заменой параметров";
            this.rbtFamChangeWithParams.UseVisualStyleBackColor = true;
            // 
            // rbtFamCopy
            // 
            this.rbtFamCopy.AutoSize = true;
            this.rbtFamCopy.Location = new System.Drawing.Point(9, 22);
            this.rbtFamCopy.Name = "rbtFamCopy";
            this.rbtFamCopy.Size = new System.Drawing.Size(103, 19);
            this.rbtFamCopy.TabIndex = 0;
            this.rbtFamCopy.TabStop = true;
            this.rbtFamCopy.Text = "Делать копию";
            this.rbtFamCopy.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.chbxCopyTemplate);
            this.groupBox3.Location = new System.Drawing.Point(12, 269);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(255, 52);
            this.groupBox3.TabIndex = 6;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Настройки для копии видов";
            // 
            // chbxCopyTemplate
            // 
            this.chbxCopyTemplate.AutoSize = true;
            this.chbxCopyTemplate.Location = new System.Drawing.Point(9, 24);
            this.chbxCopyTemplate.Name = "chbxCopyTemplate";
            this.chbxCopyTemplate.Size = new System.Drawing.Size(167, 19);
            this.chbxCopyTemplate.TabIndex = 5;
            this.chbxCopyTemplate.Text = "Копировать шаблон вида";
            this.chbxCopyTemplate.UseVisualStyleBackColor = true;
            // 
            // FrmSettingsCopyFromFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(279, 368);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "FrmSettingsCopyFromFile";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Настройки";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintPDFFrm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
