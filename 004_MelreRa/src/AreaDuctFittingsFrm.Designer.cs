namespace MelreRa
{
    /// <summary>
    /// Класс формы пользователя AreaDuctFittigns
    /// </summary>
    public class AreaDuctFittingsFrm : BimForm
    {
        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbx1;
        public System.Windows.Forms.CheckBox chbx2;
        public System.Windows.Forms.CheckBox chbx4;
        public System.Windows.Forms.CheckBox chbx3;
        public System.Windows.Forms.CheckBox chbx1;
        private System.Windows.Forms.Button btnYouTube;
        private System.Windows.Forms.Button btnGuide;
        private System.Collections.Generic.List<string> ListAreaParamPipesFittings;
        private System.Collections.Generic.List<string> ListAreaParamDuctFittings;
        private new System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The document with which the plugin is operated
        /// </summary>
        Autodesk.Revit.DB.Document _doc;
        /// <summary>
        /// The plugin name for localization
        /// </summary>
        string namePlug = "Площадь коммуникаций";
        /// <summary>
        /// Initilaizer
        /// </summary>
        /// <param name="doc"></param>
        public AreaDuctFittingsFrm(Autodesk.Revit.DB.Document doc)
        {
            _designerSize = new System.Drawing.Size (315, 271);
            InitializeComponent();

            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);

            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new System.Drawing.Bitmap(MelreRa.Properties.Resources.YouTube_Серый);

            chbx2.CheckedChanged += (sender, e) => UpgradeParameters();
            chbx4.CheckedChanged += (sender, e) => UpgradeParameters();

            chbx3.CheckedChanged += (sender, e) => UpgradeParameters();
            chbx1.CheckedChanged += (sender, e) => UpgradeParameters();

            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;

            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            btnGuide.Image = new System.Drawing.Bitmap(MelreRa.Properties.Resources._BS_info_grey_24);

            this.Location = HelpForms.Position();
            TR.TranslateForm(this);

            _doc = doc;
            GARDELIX.Config settings = new GARDELIX.Config("");

            string Save_chbx1 = settings.Read("AreaDuctFittingsFrmchbx1", "Да");
            string Save_chbx2 = settings.Read("AreaDuctFittingsFrmchbx2", "Да");
            string Save_chbx3 = settings.Read("AreaDuctFittingsFrmchbx3", "Да");
            string Save_chbx4 = settings.Read("AreaDuctFittingsFrmchbx4", "Да");

          

            if (Save_chbx1 == "Да")
            {
                chbx1.Checked = true;
            }
            else
            {
                chbx1.Checked = false;
            }

            if (Save_chbx2 == "Да")
            {
                chbx2.Checked = true;
            }
            else
            {
                chbx2.Checked = false;
            }

            if (Save_chbx3 == "Да")
            {
                chbx3.Checked = true;
            }
            else
            {
                chbx3.Checked = false;
            }

            if (Save_chbx4 == "Да")
            {
                chbx4.Checked = true;
            }
            else
            {
                chbx4.Checked = false;
            }
            UpgradeParameters();
        }

        private void RenumberSheetFrm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            GARDELIX.Config settings = new GARDELIX.Config("");
            settings.Write("X", Location.X.ToString());
            settings.Write("Y", Location.Y.ToString());

            if (chbx1.Checked)
            {
                settings.Write("AreaDuctFittingsFrmchbx1", "Да");
            }
            else
            {
                settings.Write("AreaDuctFittingsFrmchbx1", "Нет");
            }

            if (chbx2.Checked)
            {
                settings.Write("AreaDuctFittingsFrmchbx2", "Да");
            }
            else
            {
                settings.Write("AreaDuctFittingsFrmchbx2", "Нет");
            }

            if (chbx3.Checked)
            {
                settings.Write("AreaDuctFittingsFrmchbx3", "Да");
            }
            else
            {
                settings.Write("AreaDuctFittingsFrmchbx3", "Нет");
            }

            if (chbx4.Checked)
            {
                settings.Write("AreaDuctFittingsFrmchbx4", "Да");
            }
            else
            {
                settings.Write("AreaDuctFittingsFrmchbx4", "Нет");
            }
            settings.Write("AreaDuctFittingsFrmcbx1", cbx1.Text);
        }

        /// <summary>
        /// Fills the list of area parameters of the selected categories
        /// </summary>
        void UpgradeParameters()
        {
            //Список категорий из которых собираем параметры
            System.Collections.Generic.List<Autodesk.Revit.DB.BuiltInCategory> SelectCategoriesToParam = new System.Collections.Generic.List<Autodesk.Revit.DB.BuiltInCategory>();
            cbx1.Items.Clear();
            

            GetParameters gp = new GetParameters();

            GARDELIX.Config settings = new GARDELIX.Config("");
            string Save_cbx1 = settings.Read("AreaDuctFittingsFrmcbx1", "");

            if (chbx1.Checked) SelectCategoriesToParam.Add(Autodesk.Revit.DB.BuiltInCategory.OST_DuctFitting);
            if (chbx2.Checked) SelectCategoriesToParam.Add(Autodesk.Revit.DB.BuiltInCategory.OST_DuctCurves);
            if (chbx3.Checked) SelectCategoriesToParam.Add(Autodesk.Revit.DB.BuiltInCategory.OST_PipeFitting);
            if (chbx4.Checked) SelectCategoriesToParam.Add(Autodesk.Revit.DB.BuiltInCategory.OST_PipeCurves);


           
                //Если нет категорий, которые могут нести параметр, список остается пустым
                if (SelectCategoriesToParam.Count != 0)
                {
                    //Получаем все уникальные параметры
                    ListAreaParamDuctFittings = gp.GetUniqAreaParametersSelectCategoriesInstance(_doc, SelectCategoriesToParam);
                    //Сортируем
                    ListAreaParamDuctFittings.Sort(new NameComparer());
                    //Передаем список параметров для выбора
                    cbx1.Items.AddRange(ListAreaParamDuctFittings.ToArray());
                string sl = settings.Read("AreaDuctFittingsFrmcbx1", "Да");
                if (cbx1.Items.Contains(sl))
                {
                    cbx1.Text = sl;
                }
                
            }
        }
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
            btnOk = new System.Windows.Forms.Button();
            groupBox1 = new System.Windows.Forms.GroupBox();
            chbx2 = new System.Windows.Forms.CheckBox();
            chbx4 = new System.Windows.Forms.CheckBox();
            chbx3 = new System.Windows.Forms.CheckBox();
            chbx1 = new System.Windows.Forms.CheckBox();
            cbx1 = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            btnYouTube = new System.Windows.Forms.Button();
            btnGuide = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            btnOk.Location = new System.Drawing.Point(198, 223);
            btnOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(105, 35);
            btnOk.TabIndex = 1;
            btnOk.Text = "Готово";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(chbx2);
            groupBox1.Controls.Add(chbx4);
            groupBox1.Controls.Add(chbx3);
            groupBox1.Controls.Add(chbx1);
            groupBox1.Location = new System.Drawing.Point(14, 14);
            groupBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            groupBox1.Size = new System.Drawing.Size(289, 136);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Text = "Выберите категории";
            // 
            // chbx2
            // 
            chbx2.AutoSize = true;
            chbx2.Location = new System.Drawing.Point(7, 48);
            chbx2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            chbx2.Name = "chbx2";
            chbx2.Size = new System.Drawing.Size(97, 19);
            chbx2.TabIndex = 8;
            chbx2.Text = "Воздуховоды";
            chbx2.UseVisualStyleBackColor = true;
            // 
            // chbx4
            // 
            chbx4.AutoSize = true;
            chbx4.Location = new System.Drawing.Point(7, 102);
            chbx4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            chbx4.Name = "chbx4";
            chbx4.Size = new System.Drawing.Size(62, 19);
            chbx4.TabIndex = 8;
            chbx4.Text = "Трубы";
            chbx4.UseVisualStyleBackColor = true;
            // 
            // chbx3
            // 
            chbx3.AutoSize = true;
            chbx3.Location = new System.Drawing.Point(7, 75);
            chbx3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            chbx3.Name = "chbx3";
            chbx3.Size = new System.Drawing.Size(248, 19);
            chbx3.TabIndex = 8;
            chbx3.Text = "Соединительные детали трубопроводов";
            chbx3.UseVisualStyleBackColor = true;
            // 
            // chbx1
            // 
            chbx1.AutoSize = true;
            chbx1.Location = new System.Drawing.Point(7, 22);
            chbx1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            chbx1.Name = "chbx1";
            chbx1.Size = new System.Drawing.Size(237, 19);
            chbx1.TabIndex = 8;
            chbx1.Text = "Соединительные детали воздуховодов";
            chbx1.UseVisualStyleBackColor = true;
            // 
            // cbx1
            // 
            cbx1.FormattingEnabled = true;
            cbx1.Location = new System.Drawing.Point(21, 185);
            cbx1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            cbx1.Name = "cbx1";
            cbx1.Size = new System.Drawing.Size(282, 23);
            cbx1.TabIndex = 5;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(18, 153);
            label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(171, 15);
            label1.TabIndex = 6;
            label1.Text = "Выберите параметр площади";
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
            btnYouTube.Location = new System.Drawing.Point(14, 226);
            btnYouTube.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnYouTube.Name = "btnYouTube";
            btnYouTube.Size = new System.Drawing.Size(32, 32);
            btnYouTube.TabIndex = 29;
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
            btnGuide.Image = (System.Drawing.Image)MelreRa.Properties.Resources._BS_info_color_24;
            btnGuide.Location = new System.Drawing.Point(54, 226);
            btnGuide.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnGuide.Name = "btnGuide";
            btnGuide.Size = new System.Drawing.Size(32, 32);
            btnGuide.TabIndex = 36;
            btnGuide.UseVisualStyleBackColor = false;
            // 
            // AreaDuctFittingsFrm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoScroll = false;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(315, 271);
            Controls.Add(btnGuide);
            Controls.Add(btnYouTube);
            Controls.Add(label1);
            Controls.Add(cbx1);
            Controls.Add(groupBox1);
            Controls.Add(btnOk);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            KeyPreview = true;
            Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            Name = "AreaDuctFittingsFrm";
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Text = "Площадь соединительных деталей";
            FormClosing += RenumberSheetFrm_FormClosing;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
