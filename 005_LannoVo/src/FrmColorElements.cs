/*
 * A Revit dialog where the user ticks categories from the list passed in, picks a parameter from
 * those categories and sets two colouring checkboxes. The constructor fills the category list and
 * restores the ticks first. It then builds the parameter list from the ticked categories, and only
 * after that restores the saved parameter and the two flags. On close, the window position,
 * parameter text, every category's tick state and both flags are written back to GARDELIX.Config
 * as "Да"/"Нет" style values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace LannoVo
{
    /// <summary>
    /// This is the dialog for choosing categories, a parameter and the colouring options. All
    /// choices persist through GARDELIX.Config.
    /// </summary>
    public class FrmColorElements : BimForm
    {
        Document doc;
        public CheckedListBox cbxl1;
        public CheckBox cbx1;
        System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.ComboBox cmb1;
        public System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.CheckBox chbx1;
        public System.Windows.Forms.CheckBox chbx2;
        private System.Windows.Forms.Button btnYouTube;
        public System.Windows.Forms.Button btnUpdateMarka;
        private Button btnGuide;
        string namePlug = "Цветные фильтры";
        private System.ComponentModel.IContainer components = null;
        public FrmColorElements(List<string> allCatDoc, Document _doc)
        {
            _designerSize = new Size(267, 479); // 🚩 для отслеживания сравнения эталонного дизайнера и текущего
            InitializeComponent();

            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnUpdateMarka.MouseEnter += HelpForms.btn_MouseEnter;
            btnUpdateMarka.MouseLeave += HelpForms.btn_MouseLeave;
            // Ticking categories does not rebuild the parameter list by itself; only this button
            // and the constructor call UpdateParam.
            btnUpdateMarka.Click += (sender, e) => UpdateParam();
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);
            cbx1.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(cbx1, cbxl1);
            // текст подсказок
            new ToolTip().SetToolTip(btnUpdateMarka, TR.GT("Обновить список параметров"));
            Location = HelpForms.Position();
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            // список слов для перевода
            TR.TranslateForm(this);

            this.doc = _doc;

            GARDELIX.Config file = new GARDELIX.Config();
            cbxl1.Items.AddRange(allCatDoc.ToArray());

            for (int i = 0; i < cbxl1.Items.Count; ++i)
            {
                object tempItem = cbxl1.Items[i];
                // A ticked category is stored under its own key with its own name as the value,
                // and an unticked one with "Нет". A missing key reads as "Нет", so a new category
                // starts unticked.
                if (tempItem.ToString() == file.Read("FrmColorElementsclb1" + tempItem.ToString(), "Нет"))
                    cbxl1.SetItemChecked(i, true);
            }

            // This must run before the saved parameter is restored, because cmb1.Items.Contains
            // checks against the list built here. A saved parameter that no ticked category has is
            // ignored.
            UpdateParam();

            string levelP = file.Read("FrmColorElementsCmb1", "");
            if (cmb1.Items.Contains(levelP))
                cmb1.Text = levelP;

            // The default "Да" means both options start checked on first use; any stored value
            // other than "Да" unchecks.
            string chbx1Param = file.Read("FrmColorElementschbx1", "Да");
            if (chbx1Param == "Да")
                chbx1.Checked = true;
            else
                chbx1.Checked = false;

            string chbx2Param = file.Read("FrmColorElementschbx2", "Да");
            if (chbx2Param == "Да")
                chbx2.Checked = true;
            else
                chbx2.Checked = false;

        }

        

        
        
        private void FrmLevelToParameter_FormClosed(object sender, FormClosedEventArgs e)
        {
            GARDELIX.Config file = new GARDELIX.Config();

            // The position is stored under the plain keys "X" and "Y", without the form prefix
            // used by the other keys.
            file.Write("X", Location.X.ToString());
            file.Write("Y", Location.Y.ToString());

            // Text is saved as it stands, even if it is not in the list; the next opening restores
            // it only if UpdateParam lists it.
            file.Write("FrmColorElementsCmb1", cmb1.Text);

            var checkeditems = cbxl1.CheckedItems;
            for (int i = 0; i < cbxl1.Items.Count; ++i)
            {
                object tempItem = cbxl1.Items[i];
                // Every item is written, so a category unticked now overwrites its earlier ticked
                // value with "Нет".
                if (checkeditems.Contains(tempItem))
                    file.Write("FrmColorElementsclb1" + tempItem.ToString(), tempItem.ToString());
                else
                    file.Write("FrmColorElementsclb1" + tempItem.ToString(), "Нет");

            }

            if (chbx1.Checked)
                file.Write("FrmColorElementschbx1", "Да");
            else
                file.Write("FrmColorElementschbx1", "Нет");

            if (chbx2.Checked)
                file.Write("FrmColorElementschbx2", "Да");
            else
                file.Write("FrmColorElementschbx2", "Нет");
        }

        private void UpdateParam()
        {
            // Each ticked display name is mapped to a BuiltInCategory. With nothing ticked, the
            // category list is empty.
            List<BuiltInCategory> listBic = cbxl1.CheckedItems.Cast<string>().ToList().Select(x => CategoryHelper.GetBuiltInCategory(doc, x)).ToList();

            List<string> listParam = GetAnything.GetUniqParametersSelectCategories(doc, listBic, new List<StorageType>());
            cmb1.Items.Clear();
            cmb1.Items.AddRange(listParam.ToArray());
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout matches the 267×479 size recorded in _designerSize. The save handler is
        /// attached to FormClosed here, and btnOk closes the dialog with DialogResult.OK.
        /// </summary>
        void InitializeComponent()
        {
            cbxl1 = new System.Windows.Forms.CheckedListBox();
            cbx1 = new System.Windows.Forms.CheckBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            cmb1 = new System.Windows.Forms.ComboBox();
            btnOk = new System.Windows.Forms.Button();
            chbx1 = new System.Windows.Forms.CheckBox();
            chbx2 = new System.Windows.Forms.CheckBox();
            btnYouTube = new System.Windows.Forms.Button();
            btnUpdateMarka = new System.Windows.Forms.Button();
            btnGuide = new System.Windows.Forms.Button();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // cbxl1
            // 
            cbxl1.CheckOnClick = true;
            cbxl1.FormattingEnabled = true;
            cbxl1.HorizontalScrollbar = true;
            cbxl1.Location = new System.Drawing.Point(12, 12);
            cbxl1.Name = "cbxl1";
            cbxl1.Size = new System.Drawing.Size(245, 256);
            cbxl1.TabIndex = 2;
            // 
            // cbx1
            // 
            cbx1.AutoSize = true;
            cbx1.Location = new System.Drawing.Point(12, 284);
            cbx1.Name = "cbx1";
            cbx1.Size = new System.Drawing.Size(94, 19);
            cbx1.TabIndex = 3;
            cbx1.Text = "Выбрать все";
            cbx1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(cmb1);
            groupBox2.Location = new System.Drawing.Point(12, 307);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(245, 60);
            groupBox2.TabIndex = 16;
            groupBox2.TabStop = false;
            groupBox2.Text = "Параметр элементов";
            // 
            // cmb1
            // 
            cmb1.FormattingEnabled = true;
            cmb1.Location = new System.Drawing.Point(15, 26);
            cmb1.Name = "cmb1";
            cmb1.Size = new System.Drawing.Size(225, 23);
            cmb1.TabIndex = 1;
            // 
            // btnOk
            // 
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            btnOk.Location = new System.Drawing.Point(167, 437);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(90, 30);
            btnOk.TabIndex = 19;
            btnOk.Text = "Готово";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // chbx1
            // 
            chbx1.AutoSize = true;
            chbx1.Location = new System.Drawing.Point(12, 373);
            chbx1.Name = "chbx1";
            chbx1.Size = new System.Drawing.Size(147, 19);
            chbx1.TabIndex = 21;
            chbx1.Text = "Цветные поверхности";
            chbx1.UseVisualStyleBackColor = true;
            // 
            // chbx2
            // 
            chbx2.AutoSize = true;
            chbx2.Location = new System.Drawing.Point(12, 396);
            chbx2.Name = "chbx2";
            chbx2.Size = new System.Drawing.Size(109, 19);
            chbx2.TabIndex = 21;
            chbx2.Text = "Цветные грани";
            chbx2.UseVisualStyleBackColor = true;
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
            btnYouTube.Location = new System.Drawing.Point(12, 437);
            btnYouTube.Name = "btnYouTube";
            btnYouTube.Size = new System.Drawing.Size(40, 32);
            btnYouTube.TabIndex = 22;
            btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnUpdateMarka
            // 
            btnUpdateMarka.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnUpdateMarka.BackColor = System.Drawing.Color.WhiteSmoke;
            btnUpdateMarka.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            btnUpdateMarka.FlatAppearance.BorderSize = 0;
            btnUpdateMarka.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            btnUpdateMarka.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            btnUpdateMarka.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnUpdateMarka.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            btnUpdateMarka.Image = Properties.Resources.BS_refresh_32;
            btnUpdateMarka.Location = new System.Drawing.Point(222, 275);
            btnUpdateMarka.Margin = new System.Windows.Forms.Padding(4);
            btnUpdateMarka.Name = "btnUpdateMarka";
            btnUpdateMarka.Size = new System.Drawing.Size(32, 32);
            btnUpdateMarka.TabIndex = 63;
            btnUpdateMarka.UseVisualStyleBackColor = false;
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
            btnGuide.Image = Properties.Resources.BS_info_color_24;
            btnGuide.Location = new System.Drawing.Point(58, 437);
            btnGuide.Name = "btnGuide";
            btnGuide.Size = new System.Drawing.Size(32, 32);
            btnGuide.TabIndex = 64;
            btnGuide.UseVisualStyleBackColor = false;
            // 
            // FrmColorElements
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = false;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(267, 479);
            Controls.Add(btnGuide);
            Controls.Add(btnUpdateMarka);
            Controls.Add(btnYouTube);
            Controls.Add(chbx2);
            Controls.Add(chbx1);
            Controls.Add(btnOk);
            Controls.Add(groupBox2);
            Controls.Add(cbx1);
            Controls.Add(cbxl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            Name = "FrmColorElements";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Раскрашивание элементов";
            FormClosed += FrmLevelToParameter_FormClosed;
            groupBox2.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
