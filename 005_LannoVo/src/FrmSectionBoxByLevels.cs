/*
 * A WinForms dialog lets the user pick a bottom and a top level from a supplied list and enter an
 * offset for each, for one named view. The constructor fills both combo boxes with the levels and
 * restores the last entries from the GARDELIX.Config store. It then replaces them with any record
 * saved for the same view name. On closing, the form writes the window position, the current
 * entries and an updated per-view record back to the store. InfoHeightForView holds one such
 * record and stores the whole set as a single config value, with records joined by "###" and
 * fields by "%%%".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LannoVo
{
    public class FrmSectionBoxByLevels : BimForm
    {
        /// <summary>
        /// Key passed to the help helpers to choose the video link, the hover text and the
        /// instruction to open.
        /// </summary>
        private string namePlug = "Обрезка по уровням";
        private string nameView;

        public FrmSectionBoxByLevels(List<string> Levels, string _nameView)
        {
            _designerSize = new System.Drawing.Size(284, 272);
            InitializeComponent();
            this.KeyDown += new KeyEventHandler((sender, e) => HelpForms.Form1_KeyDown(e, this));

            btnYouTube.Click += new EventHandler((sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1)));
            btnYouTube.MouseEnter += new EventHandler((sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube));
            btnYouTube.MouseLeave += new EventHandler((eventSender, eventArgs) => HelpForms.btnYouTube_MouseLeave(eventSender, eventArgs));
            btnYouTube.Image = new System.Drawing.Bitmap(Properties.Resources.YouTube_Серый);

            this.Location = HelpForms.Position();
            btnGuide.MouseEnter += new EventHandler(HelpForms.btnGuide_MouseEnter);
            btnGuide.MouseLeave += new EventHandler(HelpForms.btnGuide_MouseLeave);
            btnGuide.Image = new System.Drawing.Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide.Click += new EventHandler((sender, e) => HelpForms.OpenInstruction(namePlug));

            TR.TranslateForm(this);


            // Kept so FormClosing can file the record under the same view name that was used to
            // look it up here.
            nameView = _nameView;

            GARDELIX.Config config = new GARDELIX.Config("");

            // Both boxes get the same list, so any level can serve as bottom or top.
            cbxBottomLevel.Items.AddRange(Levels.ToArray());
            cbxTopLevel.Items.AddRange(Levels.ToArray());

            // The combo boxes keep the default editable style, so assigning Text shows a saved
            // name even if it is no longer among the items.
            string level1 = config.Read("FrmSectionBoxByLevelscbx1", "");
            cbxBottomLevel.Text = level1;

            string level2 = config.Read("FrmSectionBoxByLevelscbx2", "");
            cbxTopLevel.Text = level2;

            string txt1 = config.Read("FrmSectionBoxByLevelstxt1", "");
            tbxBottomValue.Text = txt1;

            string txt2 = config.Read("FrmSectionBoxByLevelstxt2", "");
            tbxTopValue.Text = txt2;

            // Looks up the record saved for this exact view name. If there is none, FirstOrDefault
            // gives null and the values restored from the config above stay.
            List<InfoHeightForView> infos = InfoHeightForView.GetAllFromStory();
            InfoHeightForView currentInfo = infos
                .Where(x => x.nameView == nameView)
                .FirstOrDefault();

            if(currentInfo != null)
            {
                string top = currentInfo.topElev;
                string butt = currentInfo.bottonElev;
                string topLevel = currentInfo.topLevel;
                string buttLevel = currentInfo.bottonLevel;

                // A saved level is applied only if it is still in the list, but the offsets below
                // are applied unconditionally, even when empty.
                if(Levels.Contains(buttLevel)) cbxBottomLevel.Text = buttLevel;
                if(Levels.Contains(topLevel)) cbxTopLevel.Text = topLevel;
                tbxBottomValue.Text = butt;
                tbxTopValue.Text = top;
            }
        }
        /// <summary>
        /// Handles every close, including the one caused by btnOk, whose DialogResult.OK closes the
        /// form when it is shown modally. So the entries are saved however the dialog ends.
        /// </summary>
        private void FrmSectionBoxByLevels_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            config.Write("FrmSectionBoxByLevelscbx1", cbxBottomLevel.Text);
            config.Write("FrmSectionBoxByLevelscbx2", cbxTopLevel.Text);
            config.Write("FrmSectionBoxByLevelstxt1", tbxBottomValue.Text);
            config.Write("FrmSectionBoxByLevelstxt2", tbxTopValue.Text);

            // Arguments follow the parameter order of WriteInfoJournal: top offset before bottom
            // offset, then top level before bottom level.
            InfoHeightForView.WriteInfoJournal(nameView, tbxTopValue.Text, tbxBottomValue.Text, cbxTopLevel.Text, cbxBottomLevel.Text);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            cbxBottomLevel = new ComboBox();
            label1 = new Label();
            cbxTopLevel = new ComboBox();
            label3 = new Label();
            label4 = new Label();
            tbxBottomValue = new TextBox();
            tbxTopValue = new TextBox();
            btnOk = new Button();
            groupBox1 = new GroupBox();
            groupBox2 = new GroupBox();
            btnYouTube = new System.Windows.Forms.Button();
            btnGuide = new System.Windows.Forms.Button();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // cbxBottomLevel
            // 
            cbxBottomLevel.FormattingEnabled = true;
            cbxBottomLevel.Location =
                new System.Drawing.Point(15, 20);
            cbxBottomLevel.Name = "cbxBottomLevel";
            cbxBottomLevel.Size =
                new System.Drawing.Size(236, 23);
            cbxBottomLevel.TabIndex = 1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location =
                new System.Drawing.Point(12, 25);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(0, 15);
            label1.TabIndex = 3;
            // 
            // cbxTopLevel
            // 
            cbxTopLevel.FormattingEnabled = true;
            cbxTopLevel.Location =
                new System.Drawing.Point(15, 20);
            cbxTopLevel.Name = "cbxTopLevel";
            cbxTopLevel.Size =
                new System.Drawing.Size(236, 23);
            cbxTopLevel.TabIndex = 2;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location =
                new System.Drawing.Point(35, 45);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(101, 15);
            label3.TabIndex = 3;
            label3.Text = "Смещение снизу";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location =
                new System.Drawing.Point(35, 50);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(106, 15);
            label4.TabIndex = 3;
            label4.Text = "Смещение сверху";
            // 
            // tbxBottomValue
            // 
            tbxBottomValue.Location =
                new System.Drawing.Point(35, 65);
            tbxBottomValue.Name = "tbxBottomValue";
            tbxBottomValue.Size =
                new System.Drawing.Size(216, 23);
            tbxBottomValue.TabIndex = 3;
            // 
            // tbxTopValue
            // 
            tbxTopValue.Location =
                new System.Drawing.Point(35, 72);
            tbxTopValue.Name = "tbxTopValue";
            tbxTopValue.Size =
                new System.Drawing.Size(216, 23);
            tbxTopValue.TabIndex = 4;
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.BackColor =
                System.Drawing.Color.FromArgb(224, 224, 224);
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            btnOk.Location = new System.Drawing.Point(182, 238);
            btnOk.Name = "btnOk";
            btnOk.Size =
                new System.Drawing.Size(90, 30);
            btnOk.TabIndex = 9;
            btnOk.Text = "Готово";
            btnOk.UseVisualStyleBackColor =
                false;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(cbxBottomLevel);
            groupBox1.Controls.Add(tbxBottomValue);
            groupBox1.Controls.Add(label3);
            groupBox1.Location =
                new System.Drawing.Point(15, 20);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(257, 95);
            groupBox1.TabIndex = 11;
            groupBox1.TabStop = false;
            groupBox1.Text = "Нижний уровень";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(cbxTopLevel);
            groupBox2.Controls.Add(label4);
            groupBox2.Controls.Add(tbxTopValue);
            groupBox2.Location =
                new System.Drawing.Point(15, 121);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(257, 111);
            groupBox2.TabIndex = 12;
            groupBox2.TabStop = false;
            groupBox2.Text = "Верхний уровень";
            // 
            // btnYouTube
            // 
            btnYouTube.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnYouTube.BackColor =
                System.Drawing.SystemColors.Control;
            btnYouTube.FlatAppearance.BorderColor =
                System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderSize = 0;
            btnYouTube.FlatAppearance.MouseDownBackColor =
                System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatAppearance.MouseOverBackColor =
                System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatStyle =
                System.Windows.Forms.FlatStyle.Flat;
            btnYouTube.ForeColor =
                System.Drawing.SystemColors.ButtonHighlight;
            btnYouTube.Image = Properties.Resources.YouTube;
            btnYouTube.Location =
                new System.Drawing.Point(12, 238);
            btnYouTube.Name = "btnYouTube";
            btnYouTube.Size = new System.Drawing.Size(40, 32);
            btnYouTube.TabIndex = 18;
            btnYouTube.UseVisualStyleBackColor =
                false;
            // 
            // btnGuide
            // 
            btnGuide.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnGuide.BackColor =
                System.Drawing.SystemColors.Control;
            btnGuide.FlatAppearance.BorderColor =
                System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatAppearance.BorderSize = 0;
            btnGuide.FlatAppearance.MouseDownBackColor =
                System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatAppearance.MouseOverBackColor =
                System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatStyle =
                System.Windows.Forms.FlatStyle.Flat;
            btnGuide.ForeColor =
                System.Drawing.SystemColors.ButtonHighlight;
            btnGuide.Image = Properties.Resources.BS_info_color_24;
            btnGuide.Location =
                new System.Drawing.Point(58, 238);
            btnGuide.Name = "btnGuide";
            btnGuide.Size = new System.Drawing.Size(32, 32);
            btnGuide.TabIndex = 27;
            btnGuide.UseVisualStyleBackColor =
                false;
            // 
            // FrmSectionBoxByLevels
            // 
            AutoScaleDimensions =
                new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = false;
            ClientSize = new System.Drawing.Size(284, 272);
            Controls.Add(btnGuide);
            Controls.Add(btnYouTube);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(btnOk);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            Name = "FrmSectionBoxByLevels";
            StartPosition = FormStartPosition.Manual;
            Text = "Граница 3D вида по уровням";
            FormClosing +=
                new FormClosingEventHandler(FrmSectionBoxByLevels_FormClosing);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        public ComboBox cbxBottomLevel;
        private Label label1;
        public ComboBox cbxTopLevel;
        private Label label3;
        private Label label4;
        public TextBox tbxBottomValue;
        public TextBox tbxTopValue;
        public Button btnOk;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private System.Windows.Forms.Button btnYouTube;
        private System.Windows.Forms.Button btnGuide;
    }



    /// <summary>
    /// One saved record of a view's offsets and levels, plus static helpers that read and write the
    /// whole record list in one config value.
    /// </summary>
    public class InfoHeightForView
    {
        public string nameView { get; set; }
        public string topElev { get; set; }
        public string bottonElev { get; set; }
        public string topLevel { get; set; }
        public string bottonLevel { get; set; }
        /// <summary>
        /// Parameter order matches the field order used when the record is serialised.
        /// </summary>
        public InfoHeightForView(string nameView,string topElev, string bottonElev, string topLevel, string bootomLevel)
        {
            this.bottonElev = bottonElev;
            this.topElev = topElev;
            this.nameView = nameView;
            this.topLevel = topLevel;
            this.bottonLevel = bootomLevel;
        }
        /// <summary>
        /// Получить из журнала информацию о высотах для видов
        /// </summary>
        public static List<InfoHeightForView> GetAllFromStory()
        {
            List<InfoHeightForView> list = new List<InfoHeightForView>();
            GARDELIX.Config f = new GARDELIX.Config("");
            string infoGet = f.Read("FrmSectionBoxByLevelsStory", "");
            // For example, "A%%%1%%%0%%%L2%%%L1###B%%%..." splits into one string per record. An
            // unset value splits into a single empty string, which the loop below skips.
            string[] ply = infoGet.Split(new[] { "###" }, StringSplitOptions.None);  

            foreach(string p in ply)
            {
                if (string.IsNullOrEmpty(p))
                {
                    continue;
                }

                string[] txt = p.Split(new[] { "%%%" }, StringSplitOptions.None); 

                // Any part that does not split into exactly five fields is dropped without error.
                if (txt.Length == 5)
                {
                    string nameView = txt[0];
                    string topElev = txt[1];
                    string bottonElev = txt[2];
                    string topLevel = txt[3];
                    string bottonLevel = txt[4];

                    var info = new InfoHeightForView(nameView, topElev, bottonElev, topLevel, bottonLevel);
                    list.Add(info);
                }
            }

            return list;
        }
        /// <summary>
        /// Записать информацию о высотах для видов 
        /// </summary>
        public static void WriteInfoJournal(string nameView, string top, string bottom, string topLevel, string bootomLevel) 
        {
            // Read-modify-write of the whole list: earlier records for other views are kept, and
            // only this view's entry is replaced.
            var infos = GetAllFromStory();

            var newInfo = new InfoHeightForView(nameView, top, bottom, topLevel, bootomLevel);

            var currInfo = infos
                .Where(x => x.nameView == nameView)
                .FirstOrDefault();
            // Only the first matching record is removed. The new one is appended, so the view
            // written most recently ends up last.
            if(currInfo != null) infos.Remove(currInfo);

            infos.Add(newInfo);
            
            string allInfos = "";
            foreach(var i in infos)
            {
                // Field order must match the indices read in GetAllFromStory. For example, view
                // "3D" with top "500", bottom "-200" and levels "L2" and "L1" gives
                // "3D%%%500%%%-200%%%L2%%%L1".
                string readyInfo = i.nameView + "%%%" +
                    i.topElev + "%%%" +
                    i.bottonElev + "%%%" +
                    i.topLevel + "%%%" +
                    i.bottonLevel;

                // The first record is written without a leading "###", so the stored string never
                // starts with an empty record.
                if (string.IsNullOrEmpty(allInfos)) allInfos = readyInfo;
                else allInfos += "###" + readyInfo;
            }

            GARDELIX.Config f = new GARDELIX.Config("");
            // Overwrites the previous value with the complete rebuilt list.
            f.Write("FrmSectionBoxByLevelsStory", allInfos);
        }

    }
}
