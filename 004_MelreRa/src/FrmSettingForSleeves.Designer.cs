using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using MelreRa.Properties;

namespace MelreRa
{
    public class FrmSettingForSleeves : BimForm
    {
        public Document doc;
        public FrmStandSleeves f1;
        private string namePlug = "Гильзы и проходки";

        public FrmSettingForSleeves(Document _doc, FrmStandSleeves _f1)
        {
            _designerSize = new System.Drawing.Size(1261, 505);
            InitializeComponent();
            this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);

            this.btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            this.btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, this.btnYouTube);
            this.btnYouTube.MouseLeave += (sender, e) => HelpForms.btnYouTube_MouseLeave(sender, e);
            this.btnYouTube.Image = new Bitmap(Resources.YouTube_Серый);

            this.btnGuide.MouseEnter += (sender, e) => HelpForms.btnGuide_MouseEnter(sender, e);
            this.btnGuide.MouseLeave += (sender, e) => HelpForms.btnGuide_MouseLeave(sender, e);
            this.btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            this.btnGuide.Image = new Bitmap(Resources._BS_info_grey_24);

            this.Location = HelpForms.Position();
            TR.TranslateForm(this);
            doc = _doc;
            f1 = _f1;
            chbxAngle.CheckedChanged += (sender, e) => EnableControls();
            chbxZapolnenie.CheckedChanged += (sender, e) => EnableControls();
            chbxZadelka.CheckedChanged += (sender, e) => EnableControls();
            GARDELIX.Config cfg = new GARDELIX.Config("");
            if (cfg.Read("FrmSettingForSleeveschbxAnglechbxAngle", "Нет") == "Да")
                chbxAngle.Checked = true;
            else
                chbxAngle.Checked = false;
            cbxTypeAngle.Items.AddRange(TypeAngle.ToArray());
            string value;
            value = cfg.Read("FrmSettingForSleeveschbxAnglecbxTypeAngle", "50х50х5");
            cbxTypeAngle.Text = value;

            if (cfg.Read("FrmSettingForSleeveschbxZapolnenie", "Нет") == "Да")
                chbxZapolnenie.Checked = true;
            else
                chbxZapolnenie.Checked = false;
            tbxNameZapolnenie.Text = cfg.Read("FrmSettingForSleevestbxNameZapolnenie", "Огнестойкая монтажная пена для заполнения проходок");
            tbxMarkaZapolnenie.Text = cfg.Read("FrmSettingForSleevestbxMarkaZapolnenie", "");
            tbxKodZapolnenie.Text = cfg.Read("FrmSettingForSleevestbxKodZapolnenie", "");
            tbxZavodZapolnenie.Text = cfg.Read("FrmSettingForSleevestbxZavodZapolnenie", "");
            if (cfg.Read("FrmSettingForSleeveschbxMinusVolumeCommun", "Нет") == "Да")
                chbxMinusVolumeCommun.Checked = true;
            else
                chbxMinusVolumeCommun.Checked = false;
            tbxKoeff.Text = cfg.Read("FrmSettingForSleeveschbxAngletbxKoeff", "1");

            if (cfg.Read("FrmSettingForSleeveschbxZadelka", "Нет") == "Да")
                chbxZadelka.Checked = true;
            else
                chbxZadelka.Checked = false;
            tbxNameZadelka.Text = cfg.Read("FrmSettingForSleevestbxNameZadelka", "Противопожарный герметик для заполнения проходок");
            tbxMarkaZadelka.Text = cfg.Read("FrmSettingForSleevestbxMarkaZadelka", "");
            tbxKodZadelka.Text = cfg.Read("FrmSettingForSleevestbxKodZadelka", "");
            tbxZavodZadelka.Text = cfg.Read("FrmSettingForSleevestbxZavodZadelka", "");

            if (cfg.Read("FrmSettingForSleeveschbxMinusVolumeCommunZadelka", "Нет") == "Да")
                chbxMinusVolumeCommunZadelka.Checked = true;
            else
                chbxMinusVolumeCommunZadelka.Checked = false;
            if (cfg.Read("FrmSettingForSleeveschbxAddTolschinaInName", "Нет") == "Да")
                chbxAddTolschinaInName.Checked = true;
            else
                chbxAddTolschinaInName.Checked = false;
            tbxWidthZadelki.Text = cfg.Read("FrmSettingForSleeveschbxAngletbxWidthZadelki", "5");
            if (cfg.Read("FrmSettingForSleeveschbxCheckCommunInSleeve", "Да") == "Да")
                chbxCheckCommunInSleeve.Checked = true;
            else
                chbxCheckCommunInSleeve.Checked = false;
            if (cfg.Read("FrmSettingForSleeveschbxCheckSleeveInConstr", "Да") == "Да")
                chbxCheckSleeveInConstr.Checked = true;
            else
                chbxCheckSleeveInConstr.Checked = false;
            if (cfg.Read("FrmSettingForSleeveschbxCheckFullSleeveInConstr", "Нет") == "Да")
                chbxCheckFullSleeveInConstr.Checked = true;
            else
                chbxCheckFullSleeveInConstr.Checked = false;

            HelperSleevesForm.GetStoryChekBox(this.chbxVystup, this, cfg, "Нет");

            chbxVystup.CheckedChanged += (sender, e) => EnableControls();

            tbxVystup.Text = cfg.Read("FrmStandSleevestbxVystup", "50");
            tbxDopuskForUnion.Text = cfg.Read("FrmStandSleevestbxDopuskForUnion", "0");
            this.tbxDopuskForUnion1.Text = cfg.Read("FrmStandSleevestbxDopuskForUnion1", "0");
            tbxZazor.Text = cfg.Read("FrmStandSleevestbxZazor", "50");
            tbxRoundSize.Text = cfg.Read("FrmStandSleevestbxRoundSize", "50");
            if (cfg.Read("FrmStandSleevesFormatPipe", "1") == "1")
            {
                rbtGilzi.Checked = true;
                rbtProhodka.Checked = false;
            }
            else
            {
                rbtGilzi.Checked = false;
                rbtProhodka.Checked = true;
            }

           
            if (cfg.Read("FrmStandSleeveschbxWithIsolation", "Нет") == "Да")
                chbxWithIsolation.Checked = true;
            else
                chbxWithIsolation.Checked = false;

            if (cfg.Read("FrmStandSleeveschbxWriteCommunInSleeve", "Нет") == "Да")
                chbxWriteCommunInSleeve.Checked = true;
            else
                chbxWriteCommunInSleeve.Checked = false;

            if (cfg.Read("FrmStandSleeveschbxWriteConstrInSleeve", "Нет") == "Да")
                chbxWriteConstrInSleeve.Checked = true;
            else
                chbxWriteConstrInSleeve.Checked = false;

            if (cfg.Read("FrmStandSleeveschbxSetWallCurt", "Нет") == "Да")
                chbxSetWallCurt.Checked = true;
            else
                chbxSetWallCurt.Checked = false;
            EnableControls();
            SetFamilies();
        }
        private void FrmStandElemMarks_FormClosed(object sender, FormClosedEventArgs e)
        {
            GARDELIX.Config cfg = new GARDELIX.Config("");
            cfg.Write("X", Location.X.ToString());
            cfg.Write("Y", Location.Y.ToString());

            if (chbxAngle.Checked)
                cfg.Write("FrmSettingForSleeveschbxAnglechbxAngle", "Да");
            else
                cfg.Write("FrmSettingForSleeveschbxAnglechbxAngle", "Нет");
            cfg.Write("FrmSettingForSleeveschbxAnglecbxTypeAngle", cbxTypeAngle.Text);
            if (chbxZapolnenie.Checked)
                cfg.Write("FrmSettingForSleeveschbxZapolnenie", "Да");
            else
                cfg.Write("FrmSettingForSleeveschbxZapolnenie", "Нет");
            cfg.Write("FrmSettingForSleevestbxNameZapolnenie", tbxNameZapolnenie.Text);
            cfg.Write("FrmSettingForSleevestbxMarkaZapolnenie", tbxMarkaZapolnenie.Text);
            cfg.Write("FrmSettingForSleevestbxKodZapolnenie", tbxKodZapolnenie.Text);
            cfg.Write("FrmSettingForSleevestbxZavodZapolnenie", tbxZavodZapolnenie.Text);
            if (chbxMinusVolumeCommun.Checked)
                cfg.Write("FrmSettingForSleeveschbxMinusVolumeCommun", "Да");
            else
                cfg.Write("FrmSettingForSleeveschbxMinusVolumeCommun", "Нет");
            cfg.Write("FrmSettingForSleeveschbxAngletbxKoeff", tbxKoeff.Text);
            if (chbxZadelka.Checked)
                cfg.Write("FrmSettingForSleeveschbxZadelka", "Да");
            else
                cfg.Write("FrmSettingForSleeveschbxZadelka", "Нет");
         
            cfg.Write("FrmSettingForSleevestbxNameZadelka", tbxNameZadelka.Text);
            cfg.Write("FrmSettingForSleevestbxMarkaZadelka", tbxMarkaZadelka.Text);
            cfg.Write("FrmSettingForSleevestbxKodZadelka", tbxKodZadelka.Text);
            cfg.Write("FrmSettingForSleevestbxZavodZadelka", tbxZavodZadelka.Text);

            if (chbxMinusVolumeCommunZadelka.Checked)
                cfg.Write("FrmSettingForSleeveschbxMinusVolumeCommunZadelka", "Да");
            else
                cfg.Write("FrmSettingForSleeveschbxMinusVolumeCommunZadelka", "Нет");
            cfg.Write("FrmSettingForSleeveschbxAngletbxWidthZadelki", tbxWidthZadelki.Text);
            if (chbxAddTolschinaInName.Checked)
                cfg.Write("FrmSettingForSleeveschbxAddTolschinaInName", "Да");
            else
                cfg.Write("FrmSettingForSleeveschbxAddTolschinaInName", "Нет");
            if (chbxCheckCommunInSleeve.Checked)
                cfg.Write("FrmSettingForSleeveschbxCheckCommunInSleeve", "Да");
            else
                cfg.Write("FrmSettingForSleeveschbxCheckCommunInSleeve", "Нет");
            if (chbxCheckSleeveInConstr.Checked)
                cfg.Write("FrmSettingForSleeveschbxCheckSleeveInConstr", "Да");
            else
                cfg.Write("FrmSettingForSleeveschbxCheckSleeveInConstr", "Нет");
            if (chbxCheckFullSleeveInConstr.Checked)
                cfg.Write("FrmSettingForSleeveschbxCheckFullSleeveInConstr", "Да");
            else
                cfg.Write("FrmSettingForSleeveschbxCheckFullSleeveInConstr", "Нет");
            cfg.Write("FrmStandSleevestbxVystup", tbxVystup.Text);
            HelperSleevesForm.SetStoryChekBox(this.chbxVystup, this, cfg);
            cfg.Write("FrmStandSleevestbxDopuskForUnion", tbxDopuskForUnion.Text);
            cfg.Write("FrmStandSleevestbxDopuskForUnion1", tbxDopuskForUnion1.Text);
            
            cfg.Write("FrmStandSleevestbxZazor", tbxZazor.Text);
            cfg.Write("FrmStandSleevestbxRoundSize", tbxRoundSize.Text);
            if (rbtGilzi.Checked)
                cfg.Write("FrmStandSleevesFormatPipe", "1");
            else
                cfg.Write("FrmStandSleevesFormatPipe", "2");
            cfg.Write("FrmStandSleevesOldGilza", cbxSelectFamilyGilza.Text);
            cfg.Write("FrmStandSleevesOldProhodka", cbxSelectFamilyProhodka.Text);
            if (chbxWithIsolation.Checked)
                cfg.Write("FrmStandSleeveschbxWithIsolation", "Да");
            else
                cfg.Write("FrmStandSleeveschbxWithIsolation", "Нет");
            if (chbxWriteCommunInSleeve.Checked)
                cfg.Write("FrmStandSleeveschbxWriteCommunInSleeve", "Да");
            else
                cfg.Write("FrmStandSleeveschbxWriteCommunInSleeve", "Нет");
            if (chbxWriteConstrInSleeve.Checked)
                cfg.Write("FrmStandSleeveschbxWriteConstrInSleeve", "Да");
            else
                cfg.Write("FrmStandSleeveschbxWriteConstrInSleeve", "Нет");
            if (chbxSetWallCurt.Checked)
                cfg.Write("FrmStandSleeveschbxSetWallCurt", "Да");
            else
                cfg.Write("FrmStandSleeveschbxSetWallCurt", "Нет");
        }
        public void EnableControls()
        {
            if (chbxAngle.Checked)
                cbxTypeAngle.Enabled = true;
            else
                cbxTypeAngle.Enabled = false;
            if (chbxZapolnenie.Checked)
                gbZapolnenie.Enabled = true;
            else
                gbZapolnenie.Enabled = false;
            if (chbxZadelka.Checked)
                gpZadelka.Enabled = true;
            else
                gpZadelka.Enabled = false;
            if (chbxVystup.Checked)
                tbxVystup.Enabled = true;
            else
                tbxVystup.Enabled = false;
        }
        public void SetFamilies()
        {
            List<FamilySymbol> ListGilza = f1.ListFamGilzi;
            List<FamilySymbol> ListProhodka = f1.ListFamProhodki;
            foreach (FamilySymbol fam in ListGilza)
                cbxSelectFamilyGilza.Items.Add(new ComboItem(fam.FamilyName + ";" + fam.Name, fam));
            foreach (FamilySymbol fam in ListProhodka)
                cbxSelectFamilyProhodka.Items.Add(new ComboItem(fam.FamilyName + ";" + fam.Name, fam));
            cbxSelectFamilyGilza.Items.Insert(0, new ComboItem(StandSleevesStat.nameSleeveFam, null));
            cbxSelectFamilyProhodka.Items.Insert(0, new ComboItem(StandSleevesStat.nameOpeningFam, null));
            HelpForms.AutoSizeCombobox(cbxSelectFamilyGilza);
            HelpForms.AutoSizeCombobox(cbxSelectFamilyProhodka);
            GARDELIX.Config cfg = new GARDELIX.Config("");
            string nameGilza = cfg.Read("FrmStandSleevesOldGilza", "");
            if (cbxSelectFamilyGilza.Items.Cast<ComboItem>()
                .Where(x => x.Name != null).Select(x => x.Name).ToList().Contains(nameGilza))
                cbxSelectFamilyGilza.Text = nameGilza;
            else
                cbxSelectFamilyGilza.Text = StandSleevesStat.nameSleeveFam;
            string nameOp = cfg.Read("FrmStandSleevesOldProhodka", "");
            if (cbxSelectFamilyProhodka.Items.Cast<ComboItem>()
                .Where(x => x.Name != null).Select(x => x.Name).ToList().Contains(nameOp))
                cbxSelectFamilyProhodka.Text = nameOp;
            else
                cbxSelectFamilyProhodka.Text = StandSleevesStat.nameOpeningFam;
        }
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.chbxAngle = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxTypeAngle = new System.Windows.Forms.ComboBox();
            this.chbxZapolnenie = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxNameZapolnenie = new System.Windows.Forms.TextBox();
            this.chbxMinusVolumeCommun = new System.Windows.Forms.CheckBox();
            this.gbZapolnenie = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbxZavodZapolnenie = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbxKodZapolnenie = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbxMarkaZapolnenie = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxKoeff = new System.Windows.Forms.TextBox();
            this.chbxZadelka = new System.Windows.Forms.CheckBox();
            this.gpZadelka = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbxWidthZadelki = new System.Windows.Forms.TextBox();
            this.tbxZavodZadelka = new System.Windows.Forms.TextBox();
            this.chbxMinusVolumeCommunZadelka = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxKodZadelka = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.tbxNameZadelka = new System.Windows.Forms.TextBox();
            this.tbxMarkaZadelka = new System.Windows.Forms.TextBox();
            this.chbxAddTolschinaInName = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbxCheckFullSleeveInConstr = new System.Windows.Forms.CheckBox();
            this.chbxCheckSleeveInConstr = new System.Windows.Forms.CheckBox();
            this.chbxCheckCommunInSleeve = new System.Windows.Forms.CheckBox();
            this.chbxVystup = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbxVystup = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbxRoundSize = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbxZazor = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tbxDopuskForUnion = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtGilzi = new System.Windows.Forms.RadioButton();
            this.rbtProhodka = new System.Windows.Forms.RadioButton();
            this.cbxSelectFamilyProhodka = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cbxSelectFamilyGilza = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.chbxWithIsolation = new System.Windows.Forms.CheckBox();
            this.chbxWriteCommunInSleeve = new System.Windows.Forms.CheckBox();
            this.chbxWriteConstrInSleeve = new System.Windows.Forms.CheckBox();
            this.chbxSetWallCurt = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tbxDopuskForUnion1 = new System.Windows.Forms.TextBox();
            this.gbZapolnenie.SuspendLayout();
            this.gpZadelka.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(1146, 460);
            this.btnOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(105, 35);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::MelreRa.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(18, 460);
            this.btnYouTube.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(47, 37);
            this.btnYouTube.TabIndex = 28;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::MelreRa.Properties.Resources._BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(71, 460);
            this.btnGuide.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(37, 37);
            this.btnGuide.TabIndex = 36;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // chbxAngle
            // 
            this.chbxAngle.AutoSize = true;
            this.chbxAngle.Location = new System.Drawing.Point(284, 14);
            this.chbxAngle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chbxAngle.Name = "chbxAngle";
            this.chbxAngle.Size = new System.Drawing.Size(65, 19);
            this.chbxAngle.TabIndex = 37;
            this.chbxAngle.Text = "Уголок";
            this.chbxAngle.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(284, 40);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(144, 15);
            this.label1.TabIndex = 38;
            this.label1.Text = "Выберите размер уголка";
            // 
            // cbxTypeAngle
            // 
            this.cbxTypeAngle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTypeAngle.FormattingEnabled = true;
            this.cbxTypeAngle.Location = new System.Drawing.Point(287, 63);
            this.cbxTypeAngle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbxTypeAngle.Name = "cbxTypeAngle";
            this.cbxTypeAngle.Size = new System.Drawing.Size(193, 23);
            this.cbxTypeAngle.TabIndex = 39;
            // 
            // chbxZapolnenie
            // 
            this.chbxZapolnenie.AutoSize = true;
            this.chbxZapolnenie.Location = new System.Drawing.Point(284, 97);
            this.chbxZapolnenie.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chbxZapolnenie.Name = "chbxZapolnenie";
            this.chbxZapolnenie.Size = new System.Drawing.Size(93, 19);
            this.chbxZapolnenie.TabIndex = 40;
            this.chbxZapolnenie.Text = "Заполнение";
            this.chbxZapolnenie.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 18);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(227, 15);
            this.label2.TabIndex = 41;
            this.label2.Text = "Укажите наименование для заполнения";
            // 
            // tbxNameZapolnenie
            // 
            this.tbxNameZapolnenie.Location = new System.Drawing.Point(10, 40);
            this.tbxNameZapolnenie.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxNameZapolnenie.Name = "tbxNameZapolnenie";
            this.tbxNameZapolnenie.Size = new System.Drawing.Size(294, 23);
            this.tbxNameZapolnenie.TabIndex = 42;
            // 
            // chbxMinusVolumeCommun
            // 
            this.chbxMinusVolumeCommun.AutoSize = true;
            this.chbxMinusVolumeCommun.Location = new System.Drawing.Point(14, 260);
            this.chbxMinusVolumeCommun.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chbxMinusVolumeCommun.Name = "chbxMinusVolumeCommun";
            this.chbxMinusVolumeCommun.Size = new System.Drawing.Size(204, 19);
            this.chbxMinusVolumeCommun.TabIndex = 43;
            this.chbxMinusVolumeCommun.Text = "Вычитать объем коммуникаций";
            this.chbxMinusVolumeCommun.UseVisualStyleBackColor = true;
            // 
            // gbZapolnenie
            // 
            this.gbZapolnenie.Controls.Add(this.label8);
            this.gbZapolnenie.Controls.Add(this.tbxZavodZapolnenie);
            this.gbZapolnenie.Controls.Add(this.label7);
            this.gbZapolnenie.Controls.Add(this.tbxKodZapolnenie);
            this.gbZapolnenie.Controls.Add(this.label6);
            this.gbZapolnenie.Controls.Add(this.tbxMarkaZapolnenie);
            this.gbZapolnenie.Controls.Add(this.label2);
            this.gbZapolnenie.Controls.Add(this.chbxMinusVolumeCommun);
            this.gbZapolnenie.Controls.Add(this.tbxNameZapolnenie);
            this.gbZapolnenie.Location = new System.Drawing.Point(284, 123);
            this.gbZapolnenie.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbZapolnenie.Name = "gbZapolnenie";
            this.gbZapolnenie.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gbZapolnenie.Size = new System.Drawing.Size(316, 298);
            this.gbZapolnenie.TabIndex = 44;
            this.gbZapolnenie.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 192);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(252, 15);
            this.label8.TabIndex = 48;
            this.label8.Text = "Укажите завод изготовитель для заполнения";
            // 
            // tbxZavodZapolnenie
            // 
            this.tbxZavodZapolnenie.Location = new System.Drawing.Point(14, 213);
            this.tbxZavodZapolnenie.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxZavodZapolnenie.Name = "tbxZavodZapolnenie";
            this.tbxZavodZapolnenie.Size = new System.Drawing.Size(294, 23);
            this.tbxZavodZapolnenie.TabIndex = 49;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 134);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(212, 15);
            this.label7.TabIndex = 46;
            this.label7.Text = "Укажите код изделия для заполнения";
            // 
            // tbxKodZapolnenie
            // 
            this.tbxKodZapolnenie.Location = new System.Drawing.Point(10, 156);
            this.tbxKodZapolnenie.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxKodZapolnenie.Name = "tbxKodZapolnenie";
            this.tbxKodZapolnenie.Size = new System.Drawing.Size(294, 23);
            this.tbxKodZapolnenie.TabIndex = 47;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(7, 76);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(180, 15);
            this.label6.TabIndex = 44;
            this.label6.Text = "Укажите марку для заполнения";
            // 
            // tbxMarkaZapolnenie
            // 
            this.tbxMarkaZapolnenie.Location = new System.Drawing.Point(10, 98);
            this.tbxMarkaZapolnenie.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxMarkaZapolnenie.Name = "tbxMarkaZapolnenie";
            this.tbxMarkaZapolnenie.Size = new System.Drawing.Size(294, 23);
            this.tbxMarkaZapolnenie.TabIndex = 45;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 327);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(123, 15);
            this.label3.TabIndex = 44;
            this.label3.Text = "Коэффициент запаса";
            // 
            // tbxKoeff
            // 
            this.tbxKoeff.Location = new System.Drawing.Point(210, 323);
            this.tbxKoeff.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxKoeff.Name = "tbxKoeff";
            this.tbxKoeff.Size = new System.Drawing.Size(60, 23);
            this.tbxKoeff.TabIndex = 44;
            // 
            // chbxZadelka
            // 
            this.chbxZadelka.AutoSize = true;
            this.chbxZadelka.Location = new System.Drawing.Point(609, 14);
            this.chbxZadelka.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chbxZadelka.Name = "chbxZadelka";
            this.chbxZadelka.Size = new System.Drawing.Size(70, 19);
            this.chbxZadelka.TabIndex = 45;
            this.chbxZadelka.Text = "Заделка";
            this.chbxZadelka.UseVisualStyleBackColor = true;
            // 
            // gpZadelka
            // 
            this.gpZadelka.Controls.Add(this.label9);
            this.gpZadelka.Controls.Add(this.tbxWidthZadelki);
            this.gpZadelka.Controls.Add(this.tbxZavodZadelka);
            this.gpZadelka.Controls.Add(this.chbxMinusVolumeCommunZadelka);
            this.gpZadelka.Controls.Add(this.label10);
            this.gpZadelka.Controls.Add(this.label5);
            this.gpZadelka.Controls.Add(this.tbxKodZadelka);
            this.gpZadelka.Controls.Add(this.label4);
            this.gpZadelka.Controls.Add(this.label11);
            this.gpZadelka.Controls.Add(this.tbxNameZadelka);
            this.gpZadelka.Controls.Add(this.tbxMarkaZadelka);
            this.gpZadelka.Location = new System.Drawing.Point(609, 40);
            this.gpZadelka.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gpZadelka.Name = "gpZadelka";
            this.gpZadelka.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.gpZadelka.Size = new System.Drawing.Size(316, 328);
            this.gpZadelka.TabIndex = 45;
            this.gpZadelka.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 192);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(230, 15);
            this.label9.TabIndex = 54;
            this.label9.Text = "Укажите завод изготовитель для заделки";
            // 
            // tbxWidthZadelki
            // 
            this.tbxWidthZadelki.Location = new System.Drawing.Point(154, 293);
            this.tbxWidthZadelki.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxWidthZadelki.Name = "tbxWidthZadelki";
            this.tbxWidthZadelki.Size = new System.Drawing.Size(60, 23);
            this.tbxWidthZadelki.TabIndex = 46;
            // 
            // tbxZavodZadelka
            // 
            this.tbxZavodZadelka.Location = new System.Drawing.Point(14, 213);
            this.tbxZavodZadelka.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxZavodZadelka.Name = "tbxZavodZadelka";
            this.tbxZavodZadelka.Size = new System.Drawing.Size(294, 23);
            this.tbxZavodZadelka.TabIndex = 55;
            // 
            // chbxMinusVolumeCommunZadelka
            // 
            this.chbxMinusVolumeCommunZadelka.AutoSize = true;
            this.chbxMinusVolumeCommunZadelka.Location = new System.Drawing.Point(10, 260);
            this.chbxMinusVolumeCommunZadelka.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chbxMinusVolumeCommunZadelka.Name = "chbxMinusVolumeCommunZadelka";
            this.chbxMinusVolumeCommunZadelka.Size = new System.Drawing.Size(204, 19);
            this.chbxMinusVolumeCommunZadelka.TabIndex = 44;
            this.chbxMinusVolumeCommunZadelka.Text = "Вычитать объем коммуникаций";
            this.chbxMinusVolumeCommunZadelka.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(7, 134);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(190, 15);
            this.label10.TabIndex = 52;
            this.label10.Text = "Укажите код изделия для заделки";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(7, 297);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(129, 15);
            this.label5.TabIndex = 47;
            this.label5.Text = "Толщина заделки, мм";
            // 
            // tbxKodZadelka
            // 
            this.tbxKodZadelka.Location = new System.Drawing.Point(10, 156);
            this.tbxKodZadelka.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxKodZadelka.Name = "tbxKodZadelka";
            this.tbxKodZadelka.Size = new System.Drawing.Size(294, 23);
            this.tbxKodZadelka.TabIndex = 53;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 18);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(205, 15);
            this.label4.TabIndex = 41;
            this.label4.Text = "Укажите наименование для заделки";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 76);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(158, 15);
            this.label11.TabIndex = 50;
            this.label11.Text = "Укажите марку для заделки";
            // 
            // tbxNameZadelka
            // 
            this.tbxNameZadelka.Location = new System.Drawing.Point(10, 40);
            this.tbxNameZadelka.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxNameZadelka.Name = "tbxNameZadelka";
            this.tbxNameZadelka.Size = new System.Drawing.Size(294, 23);
            this.tbxNameZadelka.TabIndex = 42;
            // 
            // tbxMarkaZadelka
            // 
            this.tbxMarkaZadelka.Location = new System.Drawing.Point(10, 98);
            this.tbxMarkaZadelka.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxMarkaZadelka.Name = "tbxMarkaZadelka";
            this.tbxMarkaZadelka.Size = new System.Drawing.Size(294, 23);
            this.tbxMarkaZadelka.TabIndex = 51;
            // 
            // chbxAddTolschinaInName
            // 
            this.chbxAddTolschinaInName.AutoSize = true;
            this.chbxAddTolschinaInName.Location = new System.Drawing.Point(14, 14);
            this.chbxAddTolschinaInName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chbxAddTolschinaInName.Name = "chbxAddTolschinaInName";
            this.chbxAddTolschinaInName.Size = new System.Drawing.Size(215, 19);
            this.chbxAddTolschinaInName.TabIndex = 46;
            this.chbxAddTolschinaInName.Text = "Добавить глубину проходки в имя";
            this.chbxAddTolschinaInName.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chbxCheckFullSleeveInConstr);
            this.groupBox1.Controls.Add(this.chbxCheckSleeveInConstr);
            this.groupBox1.Controls.Add(this.chbxCheckCommunInSleeve);
            this.groupBox1.Location = new System.Drawing.Point(932, 14);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox1.Size = new System.Drawing.Size(316, 190);
            this.groupBox1.TabIndex = 56;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Проверки";
            // 
            // chbxCheckFullSleeveInConstr
            // 
            this.chbxCheckFullSleeveInConstr.Location = new System.Drawing.Point(7, 135);
            this.chbxCheckFullSleeveInConstr.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chbxCheckFullSleeveInConstr.Name = "chbxCheckFullSleeveInConstr";
            this.chbxCheckFullSleeveInConstr.Size = new System.Drawing.Size(302, 47);
            this.chbxCheckFullSleeveInConstr.TabIndex = 46;
            this.chbxCheckFullSleeveInConstr.Text = "Проверка смещение гильзы/проходки от строительной конструкции";
            this.chbxCheckFullSleeveInConstr.UseVisualStyleBackColor = true;
            // 
            // chbxCheckSleeveInConstr
            // 
            this.chbxCheckSleeveInConstr.Location = new System.Drawing.Point(7, 81);
            this.chbxCheckSleeveInConstr.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chbxCheckSleeveInConstr.Name = "chbxCheckSleeveInConstr";
            this.chbxCheckSleeveInConstr.Size = new System.Drawing.Size(302, 47);
            this.chbxCheckSleeveInConstr.TabIndex = 45;
            this.chbxCheckSleeveInConstr.Text = "Проверка расположения гильзы/проходки в строительной конструкции";
            this.chbxCheckSleeveInConstr.UseVisualStyleBackColor = true;
            // 
            // chbxCheckCommunInSleeve
            // 
            this.chbxCheckCommunInSleeve.Location = new System.Drawing.Point(7, 27);
            this.chbxCheckCommunInSleeve.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chbxCheckCommunInSleeve.Name = "chbxCheckCommunInSleeve";
            this.chbxCheckCommunInSleeve.Size = new System.Drawing.Size(302, 47);
            this.chbxCheckCommunInSleeve.TabIndex = 44;
            this.chbxCheckCommunInSleeve.Text = "Проверка наличия коммуникации в теле гильзы/проходки";
            this.chbxCheckCommunInSleeve.UseVisualStyleBackColor = true;
            // 
            // chbxVystup
            // 
            this.chbxVystup.Location = new System.Drawing.Point(14, 40);
            this.chbxVystup.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chbxVystup.Name = "chbxVystup";
            this.chbxVystup.Size = new System.Drawing.Size(257, 39);
            this.chbxVystup.TabIndex = 59;
            this.chbxVystup.Text = "Выступ за строительные конструкции для гильз";
            this.chbxVystup.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 90);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 15);
            this.label12.TabIndex = 58;
            this.label12.Text = "Выступ,мм";
            // 
            // tbxVystup
            // 
            this.tbxVystup.Location = new System.Drawing.Point(91, 87);
            this.tbxVystup.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxVystup.Name = "tbxVystup";
            this.tbxVystup.Size = new System.Drawing.Size(179, 23);
            this.tbxVystup.TabIndex = 57;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 233);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(132, 15);
            this.label13.TabIndex = 65;
            this.label13.Text = "Округлить размер ,мм";
            // 
            // tbxRoundSize
            // 
            this.tbxRoundSize.Location = new System.Drawing.Point(198, 230);
            this.tbxRoundSize.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxRoundSize.Name = "tbxRoundSize";
            this.tbxRoundSize.Size = new System.Drawing.Size(72, 23);
            this.tbxRoundSize.TabIndex = 64;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 203);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(137, 15);
            this.label14.TabIndex = 63;
            this.label14.Text = "Зазор для проходок,мм";
            // 
            // tbxZazor
            // 
            this.tbxZazor.Location = new System.Drawing.Point(198, 200);
            this.tbxZazor.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxZazor.Name = "tbxZazor";
            this.tbxZazor.Size = new System.Drawing.Size(72, 23);
            this.tbxZazor.TabIndex = 62;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(10, 120);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(181, 30);
            this.label15.TabIndex = 61;
            this.label15.Text = "Допуск для объединения параллельно,мм";
            // 
            // tbxDopuskForUnion
            // 
            this.tbxDopuskForUnion.Location = new System.Drawing.Point(198, 127);
            this.tbxDopuskForUnion.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxDopuskForUnion.Name = "tbxDopuskForUnion";
            this.tbxDopuskForUnion.Size = new System.Drawing.Size(72, 23);
            this.tbxDopuskForUnion.TabIndex = 60;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtGilzi);
            this.groupBox2.Controls.Add(this.rbtProhodka);
            this.groupBox2.Location = new System.Drawing.Point(14, 263);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox2.Size = new System.Drawing.Size(257, 53);
            this.groupBox2.TabIndex = 66;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ставить на трубы";
            // 
            // rbtGilzi
            // 
            this.rbtGilzi.AutoSize = true;
            this.rbtGilzi.Location = new System.Drawing.Point(10, 24);
            this.rbtGilzi.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtGilzi.Name = "rbtGilzi";
            this.rbtGilzi.Size = new System.Drawing.Size(65, 19);
            this.rbtGilzi.TabIndex = 55;
            this.rbtGilzi.TabStop = true;
            this.rbtGilzi.Text = "Гильзы";
            this.rbtGilzi.UseVisualStyleBackColor = true;
            // 
            // rbtProhodka
            // 
            this.rbtProhodka.AutoSize = true;
            this.rbtProhodka.Location = new System.Drawing.Point(91, 24);
            this.rbtProhodka.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtProhodka.Name = "rbtProhodka";
            this.rbtProhodka.Size = new System.Drawing.Size(79, 19);
            this.rbtProhodka.TabIndex = 56;
            this.rbtProhodka.TabStop = true;
            this.rbtProhodka.Text = "Проходки";
            this.rbtProhodka.UseVisualStyleBackColor = true;
            // 
            // cbxSelectFamilyProhodka
            // 
            this.cbxSelectFamilyProhodka.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSelectFamilyProhodka.FormattingEnabled = true;
            this.cbxSelectFamilyProhodka.Location = new System.Drawing.Point(939, 301);
            this.cbxSelectFamilyProhodka.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbxSelectFamilyProhodka.Name = "cbxSelectFamilyProhodka";
            this.cbxSelectFamilyProhodka.Size = new System.Drawing.Size(256, 23);
            this.cbxSelectFamilyProhodka.TabIndex = 70;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(936, 276);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(177, 15);
            this.label16.TabIndex = 69;
            this.label16.Text = "Выберите семейство проходки";
            // 
            // cbxSelectFamilyGilza
            // 
            this.cbxSelectFamilyGilza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSelectFamilyGilza.FormattingEnabled = true;
            this.cbxSelectFamilyGilza.Location = new System.Drawing.Point(939, 241);
            this.cbxSelectFamilyGilza.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cbxSelectFamilyGilza.Name = "cbxSelectFamilyGilza";
            this.cbxSelectFamilyGilza.Size = new System.Drawing.Size(256, 23);
            this.cbxSelectFamilyGilza.TabIndex = 68;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(936, 216);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(164, 15);
            this.label17.TabIndex = 67;
            this.label17.Text = "Выберите семейство гильзы";
            // 
            // chbxWithIsolation
            // 
            this.chbxWithIsolation.AutoSize = true;
            this.chbxWithIsolation.Location = new System.Drawing.Point(14, 354);
            this.chbxWithIsolation.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chbxWithIsolation.Name = "chbxWithIsolation";
            this.chbxWithIsolation.Size = new System.Drawing.Size(143, 19);
            this.chbxWithIsolation.TabIndex = 71;
            this.chbxWithIsolation.Text = "Учитывать изоляцию";
            this.chbxWithIsolation.UseVisualStyleBackColor = true;
            // 
            // chbxWriteCommunInSleeve
            // 
            this.chbxWriteCommunInSleeve.AutoSize = true;
            this.chbxWriteCommunInSleeve.Location = new System.Drawing.Point(14, 408);
            this.chbxWriteCommunInSleeve.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chbxWriteCommunInSleeve.Name = "chbxWriteCommunInSleeve";
            this.chbxWriteCommunInSleeve.Size = new System.Drawing.Size(205, 19);
            this.chbxWriteCommunInSleeve.TabIndex = 72;
            this.chbxWriteCommunInSleeve.Text = "Записать список коммуникаций";
            this.chbxWriteCommunInSleeve.UseVisualStyleBackColor = true;
            // 
            // chbxWriteConstrInSleeve
            // 
            this.chbxWriteConstrInSleeve.AutoSize = true;
            this.chbxWriteConstrInSleeve.Location = new System.Drawing.Point(14, 435);
            this.chbxWriteConstrInSleeve.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chbxWriteConstrInSleeve.Name = "chbxWriteConstrInSleeve";
            this.chbxWriteConstrInSleeve.Size = new System.Drawing.Size(192, 19);
            this.chbxWriteConstrInSleeve.TabIndex = 73;
            this.chbxWriteConstrInSleeve.Text = "Записать список конструкций";
            this.chbxWriteConstrInSleeve.UseVisualStyleBackColor = true;
            // 
            // chbxSetWallCurt
            // 
            this.chbxSetWallCurt.AutoSize = true;
            this.chbxSetWallCurt.Location = new System.Drawing.Point(14, 382);
            this.chbxSetWallCurt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chbxSetWallCurt.Name = "chbxSetWallCurt";
            this.chbxSetWallCurt.Size = new System.Drawing.Size(134, 19);
            this.chbxSetWallCurt.TabIndex = 74;
            this.chbxSetWallCurt.Text = "Учитывать витражи";
            this.chbxSetWallCurt.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(10, 157);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(181, 35);
            this.label18.TabIndex = 76;
            this.label18.Text = "Допуск для объединения перпендикулярно,мм";
            // 
            // tbxDopuskForUnion1
            // 
            this.tbxDopuskForUnion1.Location = new System.Drawing.Point(198, 160);
            this.tbxDopuskForUnion1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tbxDopuskForUnion1.Name = "tbxDopuskForUnion1";
            this.tbxDopuskForUnion1.Size = new System.Drawing.Size(72, 23);
            this.tbxDopuskForUnion1.TabIndex = 75;
            // 
            // FrmSettingForSleeves
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1261, 505);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.tbxDopuskForUnion1);
            this.Controls.Add(this.chbxSetWallCurt);
            this.Controls.Add(this.chbxWriteConstrInSleeve);
            this.Controls.Add(this.chbxWriteCommunInSleeve);
            this.Controls.Add(this.chbxWithIsolation);
            this.Controls.Add(this.cbxSelectFamilyProhodka);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cbxSelectFamilyGilza);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbxRoundSize);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbxZazor);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tbxDopuskForUnion);
            this.Controls.Add(this.chbxVystup);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbxVystup);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chbxAddTolschinaInName);
            this.Controls.Add(this.gpZadelka);
            this.Controls.Add(this.chbxZadelka);
            this.Controls.Add(this.tbxKoeff);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.gbZapolnenie);
            this.Controls.Add(this.chbxZapolnenie);
            this.Controls.Add(this.cbxTypeAngle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chbxAngle);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.Name = "FrmSettingForSleeves";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Настройки по проходкам";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmStandElemMarks_FormClosed);
            this.gbZapolnenie.ResumeLayout(false);
            this.gbZapolnenie.PerformLayout();
            this.gpZadelka.ResumeLayout(false);
            this.gpZadelka.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnYouTube;
        private System.Windows.Forms.Button btnGuide;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbxTypeAngle;
        public System.Windows.Forms.CheckBox chbxAngle;
        public System.Windows.Forms.CheckBox chbxZapolnenie;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbxNameZapolnenie;
        public System.Windows.Forms.CheckBox chbxMinusVolumeCommun;
        private System.Windows.Forms.GroupBox gbZapolnenie;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tbxKoeff;
        public System.Windows.Forms.CheckBox chbxZadelka;
        private System.Windows.Forms.GroupBox gpZadelka;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbxNameZadelka;
        public System.Windows.Forms.CheckBox chbxMinusVolumeCommunZadelka;
        public System.Windows.Forms.TextBox tbxWidthZadelki;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        public System.Windows.Forms.TextBox tbxMarkaZapolnenie;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox tbxKodZapolnenie;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox tbxZavodZapolnenie;
        private System.Windows.Forms.Label label9;
        public System.Windows.Forms.TextBox tbxZavodZadelka;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox tbxKodZadelka;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox tbxMarkaZadelka;
        public System.Windows.Forms.CheckBox chbxAddTolschinaInName;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.CheckBox chbxCheckCommunInSleeve;
        public System.Windows.Forms.CheckBox chbxCheckSleeveInConstr;
        public System.Windows.Forms.CheckBox chbxCheckFullSleeveInConstr;
        public System.Windows.Forms.CheckBox chbxVystup;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox tbxVystup;
        private System.Windows.Forms.Label label13;
        public System.Windows.Forms.TextBox tbxRoundSize;
        private System.Windows.Forms.Label label14;
        public System.Windows.Forms.TextBox tbxZazor;
        private System.Windows.Forms.Label label15;
        public System.Windows.Forms.TextBox tbxDopuskForUnion;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.RadioButton rbtGilzi;
        public System.Windows.Forms.RadioButton rbtProhodka;
        public System.Windows.Forms.ComboBox cbxSelectFamilyProhodka;
        private System.Windows.Forms.Label label16;
        public System.Windows.Forms.ComboBox cbxSelectFamilyGilza;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.CheckBox chbxWithIsolation;
        public System.Windows.Forms.CheckBox chbxWriteCommunInSleeve;
        public System.Windows.Forms.CheckBox chbxWriteConstrInSleeve;
        public System.Windows.Forms.CheckBox chbxSetWallCurt;
        private System.Windows.Forms.Label label18;
        public System.Windows.Forms.TextBox tbxDopuskForUnion1;

        public static List<string> TypeAngle = new List<string>
        {
            "25х16х3",
            "30х20х3",
            "30х20х4",
            "32х20х3",
            "32х20х4",
            "40х25х3",
            "40х25х4",
            "40х25х5",
            "40х30х4",
            "40х30х5",
            "45х28х3",
            "45х28х4",
            "50х32х3",
            "50х32х4",
            "56х36х4",
            "56х36х5",
            "63х40х4",
            "63х40х5",
            "63х40х6",
            "63х40х8",
            "65х50х5",
            "65х50х6",
            "65х50х7",
            "65х50х8",
            "70х45х5",
            "75х50х5",
            "75х50х6",
            "75х50х7*",
            "75х50х8",
            "80х50х5",
            "80х50х6",
            "80х60х7",
            "80х60х8",
            "90х56х5,5",
            "90х56х6",
            "90х56х8",
            "100х63х6",
            "100х63х7",
            "100х63х8",
            "100х63х10",
            "100х65х8",
            "100х65х10",
            "110х70х6,5",
            "110х70х8",
            "125х80х7",
            "125х80х8",
            "125х80х10",
            "125х80х12",
            "140х90х8",
            "140х90х10",
            "160х100х9",
            "160х100х10",
            "160х100х12",
            "160х100х14",
            "180х110х10",
            "180х110х12",
            "180х110х11",
            "200х125х12",
            "200х125х14",
            "200х125х16",
            "20х20х3",
            "20х20х4",
            "25х25х3",
            "25х25х4",
            "28х28х3",
            "30х30х3",
            "30х30х4",
            "32х32х3",
            "32х32х4",
            "35х35х3",
            "35х35х4",
            "35х35х5",
            "40х40х3",
            "40х40х4",
            "40х40х5",
            "45х45х3",
            "45х45х4",
            "45х45х5",
            "50х50х3",
            "50х50х4",
            "50х50х5",
            "50х50х6",
            "56х56х4",
            "56х56х5",
            "63х63х4",
            "63х63х5",
            "63х63х6",
            "70х70х4.5",
            "70х70х5",
            "70х70х6",
            "70х70х7",
            "70х70х8",
            "75х75х5",
            "75х75х6",
            "75х75х7",
            "75х75х8",
            "75х75х9",
            "80х80х5.5",
            "80х80х6",
            "80х80х7",
            "80х80х8",
            "90х90х6",
            "90х90х7",
            "90х90х8",
            "90х90х9",
            "100х100х6.5",
            "100х100х7",
            "100х100х8",
            "100х100х10",
            "100х100х12",
            "100х100х14",
            "100х100х16",
            "110х110х7",
            "110х110х8",
            "125х125х8",
            "125х125х9",
            "125х125х10",
            "125х125х12",
            "125х125х14",
            "125х125х16",
            "140х140х9",
            "140х140х10",
            "140х140х12",
            "160х160х10",
            "160х160х11",
            "160х160х12",
            "160х160х14",
            "160х160х16",
            "160х160х18",
            "160х160х20",
            "180х180х11",
            "180х180х12",
            "200х200х12",
            "200х200х13",
            "200х200х14",
            "200х200х16",
            "200х200х20",
            "200х200х25",
            "200х200х30",
            "220х220х14",
            "220х220х16",
            "250х250х16",
            "250х250х18",
            "250х250х20",
            "250х250х22",
            "250х250х25",
            "250х250х30"
        };
    }
}
