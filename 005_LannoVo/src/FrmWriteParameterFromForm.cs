/*
 * Windows Forms dialog, run against a Revit document, that gathers settings for filling a
 * parameter from mass elements: which element categories to fill, which of their parameters to
 * fill, whether the masses come from the current model or a loaded link, and which mass parameter
 * to read. The constructor fills the category and link lists, then restores earlier choices from a
 * GARDELIX.Config store. The FormClosing handler writes the same keys back, so reads and writes
 * must build identical key strings. Two refresh buttons ask the current or linked document for
 * unique parameter names, of the checked categories or of OST_Mass. The Resize handler stretches
 * controls to the client width and keeps the buttons on the right edge.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;

namespace LannoVo
{
    public class FrmWriteParameterFromForm : BimForm
    {
        /// <summary>
        /// Host document: source of categories and link instances, and of masses when the
        /// current-model option is chosen.
        /// </summary>
        private Document doc;
        public CheckedListBox cbxlCategories;
        public CheckBox cbx1;
        private GroupBox gbPar;
        public ComboBox cbxParameterElements;
        public Button btnOk;
        private Button btnYouTube;
        public Button btnUpdateParameterElements;
        private Button btnGuide;
        public ComboBox cbxLinks;
        private GroupBox gbLink;
        public RadioButton rbtFormsFromCurrentModel;
        public RadioButton rbtFormsFromLinkModel;
        private GroupBox gbParForm;
        public ComboBox cbxParameterForms;
        public Button btnUpdateParameterForms;
        /// <summary>
        /// Passed to the help helpers as the key for the video link, the hover text and the
        /// instruction.
        /// </summary>
        private string namePlug = "Параметр из формы";
        private IContainer components = null;

        public FrmWriteParameterFromForm(List<string> allCatDoc, Document _doc)
        {
            // Recorded before InitializeComponent and equal to the designer ClientSize of 279 by
            // 614.
            _designerSize = new Size(279, 614);
            InitializeComponent();
            // Receives keys before child controls only because InitializeComponent sets KeyPreview
            // to true.
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnUpdateParameterElements.MouseEnter += new EventHandler(HelpForms.btn_MouseEnter);
            btnUpdateParameterElements.MouseLeave += new EventHandler(HelpForms.btn_MouseLeave);
            // Replaces the coloured designer image with the grey one.
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);
            cbx1.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(cbx1, cbxlCategories);
            ToolTip t = new ToolTip();
            t.SetToolTip(btnUpdateParameterElements, TR.GT("Обновить список параметров"));
            // обновляем координаты формы до последней сохраненной, либо по центру экрана
            this.Location = HelpForms.Position();

            btnGuide.MouseEnter += new EventHandler(HelpForms.btnGuide_MouseEnter);
            btnGuide.MouseLeave += new EventHandler(HelpForms.btnGuide_MouseLeave);
            btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            // переводим надписи на форме
            TR.TranslateForm(this);

            // Both radio buttons are wired before the restored choice is applied further down, so
            // setting Checked there runs EnableControls and gbLink starts in the matching state.
            rbtFormsFromCurrentModel.CheckedChanged += (sender, e) => EnableControls();
            rbtFormsFromLinkModel.CheckedChanged += (sender, e) => EnableControls();
            btnUpdateParameterForms.MouseEnter += new EventHandler(HelpForms.btn_MouseEnter);
            btnUpdateParameterForms.MouseLeave += new EventHandler(HelpForms.btn_MouseLeave);
            ToolTip t2 = new ToolTip();
            t2.SetToolTip(btnUpdateParameterForms, TR.GT("Обновить список параметров"));
            btnUpdateParameterForms.Click += (sender, e) => UpdateParametersFromForm();

            doc = _doc;
            GARDELIX.Config C = new GARDELIX.Config("");
            string x = C.Read("X", "100");
            string y = C.Read("Y", "100");

            IList<Element> linkinstances = new FilteredElementCollector(doc)
                .OfClass(typeof(RevitLinkInstance))
                .WhereElementIsNotElementType()
                .ToElements();

            // Lists the titles of link instances whose document is loaded; instances with a null
            // link document are skipped.
            List<string> uniqlinkinstances = linkinstances.Where(x => ((RevitLinkInstance)x).GetLinkDocument() != null).Select(x => ((RevitLinkInstance)x).GetLinkDocument().Title).ToList();
            uniqlinkinstances.Sort(new NameComparer());
            cbxLinks.Items.AddRange(uniqlinkinstances.ToArray());
            string linkFromConfig = C.Read(nameof(FrmWriteParameterFromForm) + nameof(cbxLinks), "");
            // A saved link is restored only if it is still among the loaded links; otherwise the
            // box stays empty.
            if (uniqlinkinstances.Contains(linkFromConfig))
                cbxLinks.Text = linkFromConfig;

            // формируем список возможных категорий
            cbxlCategories.Items.AddRange(allCatDoc.ToArray());
            cbxParameterElements.Text = C.Read(nameof(FrmWriteParameterFromForm) + nameof(cbxParameterElements), "");
            for (int i = 0; i < cbxlCategories.Items.Count; i++)
            {
                object item = cbxlCategories.Items[i];
                // Each category has its own key holding either its name (checked) or "Нет"
                // (unchecked). The default is "Нет", so a category never saved before stays
                // unchecked, while one saved as its own name is checked again.
                if (item.ToString() == C.Read(nameof(FrmWriteParameterFromForm) + nameof(cbxlCategories) + item.ToString(), "Нет"))
                    cbxlCategories.SetItemChecked(i, true);
            }

            // A missing key defaults to "1", so the first run selects the current model.
            if (C.Read(nameof(FrmWriteParameterFromForm) + nameof(rbtFormsFromCurrentModel),"1") == "1") // по умолчанию выбрана текущая модель
                rbtFormsFromCurrentModel.Checked = true;
            else
                rbtFormsFromLinkModel.Checked = true;

            cbxParameterForms.Text = C.Read(nameof(FrmWriteParameterFromForm) + nameof(cbxParameterForms), "");

            HelpForms.GetOldSizeForm(this);
        }
        /// <summary>
        /// Saves the form position and every choice under the keys the constructor reads. The radio
        /// choice shares one key, "1" for current and "2" for link, and any value other than "1" is
        /// read back as the link option.
        /// </summary>
        private void FrmWorksetToParameter_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config C = new GARDELIX.Config("");
            C.Write("X", this.Location.X.ToString());
            C.Write("Y", this.Location.Y.ToString());
            C.Write(nameof(FrmWriteParameterFromForm) + nameof(cbxParameterElements), cbxParameterElements.Text);
            CheckedListBox.CheckedItemCollection checkedItems = cbxlCategories.CheckedItems;
            for (int i = 0; i < cbxlCategories.Items.Count; i++)
            {
                object item = cbxlCategories.Items[i];
                if (checkedItems.Contains(item))
                    C.Write(nameof(FrmWriteParameterFromForm) + nameof(cbxlCategories) + item.ToString(), item.ToString());
                else
                    C.Write(nameof(FrmWriteParameterFromForm) + nameof(cbxlCategories) + item.ToString(), "Нет");
            }
            if (rbtFormsFromCurrentModel.Checked)
                C.Write(nameof(FrmWriteParameterFromForm) + nameof(rbtFormsFromCurrentModel), "1");
            if (rbtFormsFromLinkModel.Checked)
                C.Write(nameof(FrmWriteParameterFromForm) + nameof(rbtFormsFromCurrentModel), "2");
            C.Write(nameof(FrmWriteParameterFromForm) + nameof(cbxLinks), cbxLinks.Text);
            C.Write(nameof(FrmWriteParameterFromForm) + nameof(cbxParameterForms), cbxParameterForms.Text);
            HelpForms.SetOldSizeForm(this);
        }

        /// <summary>
        /// Maps the checked category names to BuiltInCategory values, then fills
        /// cbxParameterElements with the sorted unique parameter names for those categories. Only
        /// categories that allow bound parameters are considered.
        /// </summary>
        private void btnUpdateMarka_Click(object sender, EventArgs e)
        {
            List<string> catFromForm = cbxlCategories.CheckedItems.Cast<string>().ToList();
            Categories cats = doc.Settings.Categories; // документ - это переменная объекта Document
            List<BuiltInCategory> bics = new List<BuiltInCategory>(); //сами категории в виде списка Builtincategory
            foreach (Category c in cats)
            {
                if (c.AllowsBoundParameters)
                {
                    if (catFromForm.Contains(c.Name))
                    {
                        // The category id's string form is its integer value. Enum.Parse accepts a
                        // numeric string, so a built-in category id parses to its enum member.
                        BuiltInCategory item = (BuiltInCategory)System.Enum.Parse(typeof(BuiltInCategory), Convert.ToString(c.Id));
                        bics.Add(item);
                    }
                }
            }
            List<string> sharedList = GetAnything.GetUniqParametersSelectCategories(doc, bics, new List<StorageType>(), true, true);
            sharedList.Sort();
            // Clearing before AddRange keeps repeated refreshes from piling up duplicate entries.
            cbxParameterElements.Items.Clear();
            cbxParameterElements.Items.AddRange(sharedList.ToArray());       
        }

        private void EnableControls()
        {
            if (rbtFormsFromLinkModel.Checked)
                gbLink.Enabled = true;
            else
                gbLink.Enabled = false;
        }

        /// <summary>
        /// Chooses the source document and fills cbxParameterForms with the sorted unique parameter
        /// names of its OST_Mass elements. A link is matched by the title typed or chosen in
        /// cbxLinks, and the first loaded match wins.
        /// </summary>
        private void UpdateParametersFromForm()
        {
            Document doc2 = null;
            if (rbtFormsFromCurrentModel.Checked)
                doc2 = doc;
            else
            {
                IList<Element> linkinstances = new FilteredElementCollector(doc)
                    .OfClass(typeof(RevitLinkInstance))
                    .WhereElementIsNotElementType()
                    .ToElements();
                doc2 = linkinstances.Where(x => ((RevitLinkInstance)x).GetLinkDocument() != null)
                        .Where(x => ((RevitLinkInstance)x).GetLinkDocument().Title == cbxLinks.Text)
                        .Select(x => ((RevitLinkInstance)x).GetLinkDocument()).ToList().FirstOrDefault();
            }
            // Reached only for the link option with no matching loaded link; the parameter list is
            // then left unchanged.
            if (doc2 == null)
            {
                MessageBox.Show(TR.GT("Не найдена выбранная связь"));
                return;
            }

            List<string> list = GetAnything.GetUniqParametersSelectCategories(doc2, new List<BuiltInCategory> { BuiltInCategory.OST_Mass }, new List<StorageType>(), true, true);
            list.Sort();
            // The previous choice is put back only if the new list still contains it.
            string textBefore = cbxParameterForms.Text;
            cbxParameterForms.Items.Clear();
            cbxParameterForms.Items.AddRange(list.ToArray());
            if (list.Contains(textBefore))
                cbxParameterForms.Text = textBefore;
        }

        private void FrmWriteParameterFromForm_Resize(object sender, EventArgs e)
        {
            // Keeps a 12-pixel margin on the right and bottom. A client width of 279 gives x =
            // 267, so cbxlCategories at Left 12 becomes 255 wide.
            int x = ClientSize.Width - 12; // координата по X от которой будут меняться размеры контролов
            int y = ClientSize.Height - 12; // координата по Y от которой будут меняться размеры контролов
            cbxlCategories.Width = x - cbxlCategories.Left;
            gbPar.Width = x - gbPar.Left;
            cbxParameterElements.Width = gbPar.ClientSize.Width - 12;
            gbLink.Width = x - gbLink.Left;
            cbxLinks.Width = gbLink.ClientSize.Width - 12;
            gbParForm.Width = x - gbParForm.Left;
            cbxParameterForms.Width = gbParForm.ClientSize.Width - 12;
            
            // cbx1 is anchored to the bottom and moves with the form, so the list grows to stay 8
            // pixels above it. With cbx1 at 275 and the list at 12, the height is 255.
            cbxlCategories.Height = cbx1.Top - cbxlCategories.Top - 8;
            btnOk.Location = new Point(x - btnOk.Width, y - btnOk.Height);
            btnUpdateParameterElements.Location = new Point(x - btnUpdateParameterElements.Width, cbx1.Top);
            btnUpdateParameterForms.Location = new Point(x - btnUpdateParameterForms.Width, rbtFormsFromLinkModel.Top);
            // Runs after the list height is set, so the trim works on the final height.
            // CheckedListBox derives from ListBox, so cbxlCategories is included.
            FitListBoxesHeight(null);
        }

        /// <summary>
        /// Высота списка lb (при null - всех списков формы) - целое число строк, без обрезанной строки снизу
        /// </summary>
        private void FitListBoxesHeight(ListBox lb)
        {
            // Only top-level controls are searched; lists inside group boxes are not. With a
            // client height of 250 and an item height of 18, 250 % 18 = 16, so the height drops by
            // 16 to show 13 whole rows. The ItemHeight check prevents a modulo by zero.
            foreach (ListBox l in lb != null ? new[] { lb } : Controls.OfType<ListBox>().ToArray())
                if (l.ItemHeight > 0) l.Height -= l.ClientSize.Height % l.ItemHeight;
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The element-parameter refresh click, FormClosing and Resize are wired
        /// here, while the other handlers are wired in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            cbxlCategories = new CheckedListBox();
            cbx1 = new CheckBox();
            gbPar = new GroupBox();
            cbxParameterElements = new ComboBox();
            btnOk = new Button();
            btnYouTube = new Button();
            btnUpdateParameterElements = new Button();
            btnGuide = new Button();
            cbxLinks = new ComboBox();
            gbLink = new GroupBox();
            rbtFormsFromCurrentModel = new RadioButton();
            rbtFormsFromLinkModel = new RadioButton();
            gbParForm = new GroupBox();
            cbxParameterForms = new ComboBox();
            btnUpdateParameterForms = new Button();
            gbPar.SuspendLayout();
            gbLink.SuspendLayout();
            gbParForm.SuspendLayout();
            SuspendLayout();
            // 
            // cbxlCategories
            // 
            cbxlCategories.CheckOnClick = true;
            cbxlCategories.FormattingEnabled = true;
            cbxlCategories.HorizontalScrollbar = true;
            cbxlCategories.Location = new Point(12, 12);
            cbxlCategories.Name = "cbxlCategories";
            cbxlCategories.Size = new Size(258, 256);
            cbxlCategories.TabIndex = 2;
            // 
            // cbx1
            // 
            cbx1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            cbx1.AutoSize = true;
            cbx1.Location = new Point(12, 275);
            cbx1.Name = "cbx1";
            cbx1.Size = new Size(94, 19);
            cbx1.TabIndex = 3;
            cbx1.Text = "Выбрать все";
            cbx1.UseVisualStyleBackColor = true;
            // 
            // gbPar
            // 
            gbPar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            gbPar.Controls.Add(cbxParameterElements);
            gbPar.Location = new Point(12, 309);
            gbPar.Name = "gbPar";
            gbPar.Size = new Size(258, 60);
            gbPar.TabIndex = 15;
            gbPar.TabStop = false;
            gbPar.Text = "Параметр для заполнения";
            // 
            // cbxParameterElements
            // 
            cbxParameterElements.FormattingEnabled = true;
            cbxParameterElements.Location = new Point(6, 25);
            cbxParameterElements.Name = "cbxParameterElements";
            cbxParameterElements.Size = new Size(246, 23);
            cbxParameterElements.TabIndex = 1;
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 204);
            btnOk.Location = new Point(180, 570);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(90, 30);
            btnOk.TabIndex = 17;
            btnOk.Text = "Готово";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // btnYouTube
            // 
            btnYouTube.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnYouTube.BackColor = SystemColors.Control;
            btnYouTube.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderSize = 0;
            btnYouTube.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btnYouTube.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btnYouTube.FlatStyle = FlatStyle.Flat;
            btnYouTube.ForeColor = SystemColors.ButtonHighlight;
            btnYouTube.Image = Properties.Resources.YouTube;
            btnYouTube.Location = new Point(12, 570);
            btnYouTube.Name = "btnYouTube";
            btnYouTube.Size = new Size(32, 32);
            btnYouTube.TabIndex = 19;
            btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnUpdateParameterElements
            // 
            btnUpdateParameterElements.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnUpdateParameterElements.BackColor = SystemColors.Control;
            btnUpdateParameterElements.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnUpdateParameterElements.FlatAppearance.BorderSize = 0;
            btnUpdateParameterElements.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btnUpdateParameterElements.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btnUpdateParameterElements.FlatStyle = FlatStyle.Flat;
            btnUpdateParameterElements.ForeColor = SystemColors.ButtonHighlight;
            btnUpdateParameterElements.Image = Properties.Resources.BS_refresh_32;
            btnUpdateParameterElements.Location = new Point(232, 277);
            btnUpdateParameterElements.Margin = new Padding(4);
            btnUpdateParameterElements.Name = "btnUpdateParameterElements";
            btnUpdateParameterElements.Size = new Size(32, 32);
            btnUpdateParameterElements.TabIndex = 63;
            btnUpdateParameterElements.UseVisualStyleBackColor = false;
            btnUpdateParameterElements.Click += new EventHandler(btnUpdateMarka_Click);
            // 
            // btnGuide
            // 
            btnGuide.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnGuide.BackColor = SystemColors.Control;
            btnGuide.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnGuide.FlatAppearance.BorderSize = 0;
            btnGuide.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btnGuide.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btnGuide.FlatStyle = FlatStyle.Flat;
            btnGuide.ForeColor = SystemColors.ButtonHighlight;
            btnGuide.Image = Properties.Resources.BS_info_color_24;
            btnGuide.Location = new Point(50, 570);
            btnGuide.Name = "btnGuide";
            btnGuide.Size = new Size(32, 32);
            btnGuide.TabIndex = 64;
            btnGuide.UseVisualStyleBackColor = false;
            // 
            // cbxLinks
            // 
            cbxLinks.FormattingEnabled = true;
            cbxLinks.Location = new Point(6, 25);
            cbxLinks.Name = "cbxLinks";
            cbxLinks.Size = new Size(246, 23);
            cbxLinks.TabIndex = 1;
            // 
            // gbLink
            // 
            gbLink.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            gbLink.Controls.Add(cbxLinks);
            gbLink.Location = new Point(12, 433);
            gbLink.Name = "gbLink";
            gbLink.Size = new Size(258, 60);
            gbLink.TabIndex = 16;
            gbLink.TabStop = false;
            gbLink.Text = "Выберите связь";
            // 
            // rbtFormsFromCurrentModel
            // 
            rbtFormsFromCurrentModel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            rbtFormsFromCurrentModel.AutoSize = true;
            rbtFormsFromCurrentModel.Location = new Point(12, 373);
            rbtFormsFromCurrentModel.Name = "rbtFormsFromCurrentModel";
            rbtFormsFromCurrentModel.Size = new Size(170, 19);
            rbtFormsFromCurrentModel.TabIndex = 65;
            rbtFormsFromCurrentModel.TabStop = true;
            rbtFormsFromCurrentModel.Text = "Формы в текущей модели";
            rbtFormsFromCurrentModel.UseVisualStyleBackColor = true;
            // 
            // rbtFormsFromLinkModel
            // 
            rbtFormsFromLinkModel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            rbtFormsFromLinkModel.AutoSize = true;
            rbtFormsFromLinkModel.Location = new Point(12, 399);
            rbtFormsFromLinkModel.Name = "rbtFormsFromLinkModel";
            rbtFormsFromLinkModel.Size = new Size(180, 19);
            rbtFormsFromLinkModel.TabIndex = 66;
            rbtFormsFromLinkModel.TabStop = true;
            rbtFormsFromLinkModel.Text = "Формы в связанной модели";
            rbtFormsFromLinkModel.UseVisualStyleBackColor = true;
            // 
            // gbParForm
            // 
            gbParForm.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            gbParForm.Controls.Add(cbxParameterForms);
            gbParForm.Location = new Point(12, 499);
            gbParForm.Name = "gbParForm";
            gbParForm.Size = new Size(258, 60);
            gbParForm.TabIndex = 16;
            gbParForm.TabStop = false;
            gbParForm.Text = "Параметр формы";
            // 
            // cbxParameterForms
            // 
            cbxParameterForms.FormattingEnabled = true;
            cbxParameterForms.Location = new Point(6, 25);
            cbxParameterForms.Name = "cbxParameterForms";
            cbxParameterForms.Size = new Size(246, 23);
            cbxParameterForms.TabIndex = 1;
            // 
            // btnUpdateParameterForms
            // 
            btnUpdateParameterForms.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnUpdateParameterForms.BackColor = SystemColors.Control;
            btnUpdateParameterForms.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnUpdateParameterForms.FlatAppearance.BorderSize = 0;
            btnUpdateParameterForms.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btnUpdateParameterForms.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btnUpdateParameterForms.FlatStyle = FlatStyle.Flat;
            btnUpdateParameterForms.ForeColor = SystemColors.ButtonHighlight;
            btnUpdateParameterForms.Image = Properties.Resources.BS_refresh_32;
            btnUpdateParameterForms.Location = new Point(232, 394);
            btnUpdateParameterForms.Margin = new Padding(4);
            btnUpdateParameterForms.Name = "btnUpdateParameterForms";
            btnUpdateParameterForms.Size = new Size(32, 32);
            btnUpdateParameterForms.TabIndex = 67;
            btnUpdateParameterForms.UseVisualStyleBackColor = false;
            // 
            // FrmWriteParameterFromForm
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = false;
            ClientSize = new Size(279, 614);
            Controls.Add(btnUpdateParameterForms);
            Controls.Add(gbParForm);
            Controls.Add(rbtFormsFromLinkModel);
            Controls.Add(rbtFormsFromCurrentModel);
            Controls.Add(gbLink);
            Controls.Add(btnGuide);
            Controls.Add(btnUpdateParameterElements);
            Controls.Add(btnYouTube);
            Controls.Add(btnOk);
            Controls.Add(gbPar);
            Controls.Add(cbx1);
            Controls.Add(cbxlCategories);
            KeyPreview = true;
            MinimumSize = new Size(295, 653);
            Name = "FrmWriteParameterFromForm";
            StartPosition = FormStartPosition.Manual;
            Text = "Запись параметра из формы";
            FormClosing += new FormClosingEventHandler(FrmWorksetToParameter_FormClosing);
            Resize += new EventHandler(FrmWriteParameterFromForm_Resize);
            gbPar.ResumeLayout(false);
            gbLink.ResumeLayout(false);
            gbParForm.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
