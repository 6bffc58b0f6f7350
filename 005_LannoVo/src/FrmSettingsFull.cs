using LannoVo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LannoVo
{
    public class FrmSettings : BimForm
    {
        Autodesk.Revit.UI.UIApplication _uiapp;

        Autodesk.Revit.DB.Document doc;
        public CheckedListBox cbxl1;
        private Label label1;
        public Button btnOk;
        private TabControl tb1;
        private TabPage tpg1;
        public RadioButton tp1rbt1;
        private GroupBox groupBox1;
        private RadioButton tp1rbt2;
        private Button btnYouTube;
        private GroupBox groupBox2;
        public TextBox textBox1;
        public Button btnSelect;
        private ComboBox cbxLan;
        private Label label2;
        private PictureBox pictureBox1;
        private Button btnGuide;
        private string namePlug = "Цветные вкладки Скрытие вкладок";
        private IContainer components = null;
        public FrmSettings(IList<string> add,
          List<Autodesk.Windows.RibbonTab> RT, Autodesk.Revit.UI.UIApplication uiapp, Autodesk.Revit.DB.Document _doc)
        {
            _designerSize = new Size(1000, 590);
            this.InitializeComponent();
            this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            this.btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, this.btnYouTube);
            this.btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            this.btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            this.btnYouTube.Image = new Bitmap(LannoVo.Properties.Resources.YouTube_Серый);
            this.btnSelect.Click += (sender, ev) => HelpForms.btnSelectFolder(this.textBox1);
            this.Location = HelpForms.Position();
            this.btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            this.btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);

            Translate();

            _uiapp = uiapp;

            doc = _doc;


            GARDELIX.Config config = new GARDELIX.Config(string.Empty);

            this.cbxl1.Items.AddRange(add.ToArray());

            for (int i = 0; i < add.Count; i++)
            {
                if (RT[i].IsVisible)
                    this.cbxl1.SetItemChecked(i, true);
            }

            string b = config.Read("FrmSettingstp1rbt1", "Да");

            if (b == "Да")
            {
                this.tp1rbt1.Checked = true;
                this.tp1rbt2.Checked = false;
            }
            else
            {
                this.tp1rbt1.Checked = false;
                this.tp1rbt2.Checked = true;
            }

            // считываем настройки 
            string c = config.Read("FrmSettingsBSCommon", "");
            if (string.IsNullOrEmpty(c))
            {
                c = Path.GetTempPath();
            }

            this.textBox1.Text = c;

            var cbxlist = new List<string>
            {
                "English",
                "Español",
                "Русский"
            };
            cbxLan.Items.AddRange(cbxlist.ToArray());
            string lan = new HT().GetLan();
            if (lan == "RU")
            {
                cbxLan.Text = "Русский";
            }   
            if (lan == "EN")
            {
                cbxLan.Text = "English";
            }   
            if (lan == "SP")
            {
                cbxLan.Text = "Español";
            }
                
        }

        private void FrmSettings_FormClosed(object sender, FormClosedEventArgs e)
        {
            // сохраняем настройки 
            GARDELIX.Config config = new GARDELIX.Config(string.Empty);

            config.Write("X", this.Location.X.ToString());
            config.Write("Y", this.Location.Y.ToString());

            if (tp1rbt1.Checked == true)
                config.Write("FrmSettingstp1rbt1", "Да");
            else
                config.Write("FrmSettingstp1rbt1", "Нет");

            config.Write("FrmSettingsBSCommon", this.textBox1.Text);

            // cохранение вкладок
            List<string> hideTabs = new List<string>();

            foreach (var item in cbxl1.Items)
            {
                if (!cbxl1.CheckedItems.Contains(item))
                {
                    hideTabs.Add(item.ToString());
                }
            }

            config.Write("FrmSettingsBSCommonHideTabs", string.Join("$", hideTabs));

        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (tp1rbt1.Checked)
                {
                    new ChangeColorTabs(_uiapp, 0);
                }
                else
                {
                    new ChangeColorTabs(_uiapp, 1);
                }

            }
            catch { }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxLan.Text == "Русский")
            {
                pictureBox1.Image = Properties.Resources.ru_circle_32;
                new HT().SetLan("RU");
                Translate();
            }
            if (cbxLan.Text == "English")
            {
                pictureBox1.Image = Properties.Resources.gb_circle_32;
                new HT().SetLan("EN");
                Translate();
            }
            if (cbxLan.Text == "Español")
            {
                pictureBox1.Image = Properties.Resources.es_circle_32;
                new HT().SetLan("SP");
                Translate();
            }
               
        }
        private void Translate()
        {
            label1.Text = TR.GT("Включение/отключение панелей"); 
            btnOk.Text = TR.GT("Готово");
            tpg1.Text = TR.GT("Вкладки плагинов");
            tp1rbt1.Text = TR.GT("По умолчанию"); 
            groupBox1.Text = TR.GT("Цвет вкладок"); 
            tp1rbt2.Text = TR.GT("Цветные вкладки"); 
            groupBox2.Text = TR.GT("Выберите папку для загрузки семейств"); 
            btnSelect.Text = TR.GT("Обзор");
            label2.Text = TR.GT("Выберите язык");

            this.Text = TR.GT("Настройки");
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
            this.cbxl1 = new CheckedListBox();
            this.label1 = new Label();
            this.btnOk = new Button();
            this.tb1 = new TabControl();
            this.tpg1 = new TabPage();
            this.tp1rbt1 = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.tp1rbt2 = new RadioButton();
            this.btnYouTube = new Button();
            this.groupBox2 = new GroupBox();
            this.textBox1 = new TextBox();
            this.btnSelect = new Button();
            this.cbxLan = new ComboBox();
            this.label2 = new Label();
            this.pictureBox1 = new PictureBox();
            this.btnGuide = new Button();
            this.tb1.SuspendLayout();
            this.tpg1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // cbxl1
            // 
            this.cbxl1.CheckOnClick = true;
            this.cbxl1.FormattingEnabled = true;
            this.cbxl1.HorizontalScrollbar = true;
            this.cbxl1.Location = new Point(6, 31);
            this.cbxl1.Name = "cbxl1";
            this.cbxl1.Size = new Size(255, 202);
            this.cbxl1.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(6, 11);
            this.label1.Name = "label1";
            this.label1.Size = new Size(192, 15);
            this.label1.TabIndex = 7;
            this.label1.Text = "Включение/отключение панелей";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new Point(454, 276);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.TabIndex = 9;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // tb1
            // 
            this.tb1.Controls.Add(this.tpg1);
            this.tb1.Location = new Point(6, 12);
            this.tb1.Name = "tb1";
            this.tb1.SelectedIndex = 0;
            this.tb1.Size = new Size(275, 298);
            this.tb1.TabIndex = 11;
            // 
            // tpg1
            // 
            this.tpg1.BackColor = Color.WhiteSmoke;
            this.tpg1.Controls.Add(this.cbxl1);
            this.tpg1.Controls.Add(this.label1);
            this.tpg1.Location = new Point(4, 24);
            this.tpg1.Name = "tpg1";
            this.tpg1.Padding = new Padding(3);
            this.tpg1.Size = new Size(267, 270);
            this.tpg1.TabIndex = 0;
            this.tpg1.Text = "Вкладки плагинов";
            // 
            // tp1rbt1
            // 
            this.tp1rbt1.AutoSize = true;
            this.tp1rbt1.Location = new Point(10, 28);
            this.tp1rbt1.Name = "tp1rbt1";
            this.tp1rbt1.Size = new Size(110, 19);
            this.tp1rbt1.TabIndex = 12;
            this.tp1rbt1.TabStop = true;
            this.tp1rbt1.Text = "По умолчанию";
            this.tp1rbt1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tp1rbt2);
            this.groupBox1.Controls.Add(this.tp1rbt1);
            this.groupBox1.Location = new Point(283, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(267, 79);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Цвет вкладок";
            // 
            // tp1rbt2
            // 
            this.tp1rbt2.AutoSize = true;
            this.tp1rbt2.Location = new Point(10, 54);
            this.tp1rbt2.Name = "tp1rbt2";
            this.tp1rbt2.Size = new Size(120, 19);
            this.tp1rbt2.TabIndex = 12;
            this.tp1rbt2.TabStop = true;
            this.tp1rbt2.Text = "Цветные вкладки";
            this.tp1rbt2.UseVisualStyleBackColor = true;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnYouTube.BackColor = Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderColor = Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = FlatStyle.Flat;
            this.btnYouTube.ForeColor = SystemColors.ButtonHighlight;
            this.btnYouTube.Image = Properties.Resources.YouTube;
            this.btnYouTube.Location = new Point(289, 274);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new Size(40, 32);
            this.btnYouTube.TabIndex = 18;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Controls.Add(this.btnSelect);
            this.groupBox2.Location = new Point(283, 97);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(261, 96);
            this.groupBox2.TabIndex = 19;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Выберите папку для загрузки семейств";
            // 
            // textBox1
            // 
            this.textBox1.Location = new Point(6, 25);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(240, 23);
            this.textBox1.TabIndex = 1;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new Point(6, 57);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new Size(90, 30);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "Обзор";
            this.btnSelect.UseVisualStyleBackColor = true;
            // 
            // cbxLan
            // 
            this.cbxLan.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxLan.FormattingEnabled = true;
            this.cbxLan.Location = new Point(287, 223);
            this.cbxLan.Name = "cbxLan";
            this.cbxLan.Size = new Size(104, 23);
            this.cbxLan.TabIndex = 20;
            this.cbxLan.SelectedIndexChanged += new EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(285, 201);
            this.label2.Name = "label2";
            this.label2.Size = new Size(90, 15);
            this.label2.TabIndex = 21;
            this.label2.Text = "Выберите язык";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new Point(410, 209);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(32, 32);
            this.pictureBox1.TabIndex = 22;
            this.pictureBox1.TabStop = false;
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.btnGuide.BackColor = Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderColor = Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            this.btnGuide.FlatStyle = FlatStyle.Flat;
            this.btnGuide.ForeColor = SystemColors.ButtonHighlight;
            this.btnGuide.Image = Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new Point(335, 274);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new Size(32, 32);
            this.btnGuide.TabIndex = 27;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // FrmSettings
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(559, 313);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbxLan);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tb1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Location = new Point(0, 0);
            this.Name = "FrmSettings";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Настройки";
            this.FormClosed += new FormClosedEventHandler(this.FrmSettings_FormClosed);
            this.tb1.ResumeLayout(false);
            this.tpg1.ResumeLayout(false);
            this.tpg1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
