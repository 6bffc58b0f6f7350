#nullable disable
using System;
using System.Collections.Generic;
using System.Linq;

namespace LannoVo
{
    public class PrintPDFFrm : BimForm
    {
        private Autodesk.Revit.DB.Document _doc;

        public System.Windows.Forms.Button btnOk;
		public System.Windows.Forms.ComboBox cbxPrinter;
		private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
		public System.Windows.Forms.TreeView tvw1;
		private System.Windows.Forms.Button btnYouTube;
		public System.Windows.Forms.CheckedListBox chlb1;
		public System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Button btnDeleteSet;
		private System.Windows.Forms.Button btnSaveSets;
		public System.Windows.Forms.TextBox tbx1;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox4;
		public System.Windows.Forms.Button btnAddFormats;
		private System.Windows.Forms.Button btnGuide;
		private string namePlug = "Печать PDF";
		public System.Windows.Forms.DataGridView dgv;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvNameSheet;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgvSheetSize;
		private System.Windows.Forms.DataGridViewTextBoxColumn dgv1NameViewDWG;
		public System.Windows.Forms.CheckBox chbxCalculateFormat;



		private System.ComponentModel.IContainer components = null;

		public PrintPDFFrm(IList<string> Viewsheetsets
			, List<string> Printers
			, List<string> ParamListTitles
			, Autodesk.Revit.DB.Document doc)
		{
			_designerSize = new System.Drawing.Size(1046, 489);
			InitializeComponent();

			_doc = doc;
			this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
			this.btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
			this.btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, this.btnYouTube);
			this.btnYouTube.MouseLeave += new System.EventHandler(HelpForms.btnYouTube_MouseLeave);
            this.btnYouTube.Image = new System.Drawing.Bitmap(LannoVo.Properties.Resources.YouTube_Серый);
            this.tvw1.AfterCheck += (sender, e) => HelpForms.treeView1_AfterCheck(sender, e);
			System.Windows.Forms.ToolTip toolTip1 = new System.Windows.Forms.ToolTip();
			toolTip1.SetToolTip(this.btnAddFormats, TR.GT("Добавить доп форматы в Windows"));
			this.btnAddFormats.MouseEnter += new System.EventHandler(HelpForms.btn_MouseEnter);
			this.btnAddFormats.MouseLeave += new System.EventHandler(HelpForms.btn_MouseLeave);
			this.Location = HelpForms.Position();
			this.btnGuide.MouseEnter += new System.EventHandler(HelpForms.btnGuide_MouseEnter);
			this.btnGuide.MouseLeave += new System.EventHandler(HelpForms.btnGuide_MouseLeave);
            this.btnGuide.Image = new System.Drawing.Bitmap(LannoVo.Properties.Resources.BS_info_grey_24);
            this.btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
			TR.TranslateForm(this);
			btnDeleteSet.Click += (sender, e) => SaveSetPDFHelper.DeleteSet(1, doc, tbx1, comboBox1);
			btnSaveSets.Click += (sender, e) => SaveSetPDFHelper.SaveSet(doc, tbx1, comboBox1, chlb1, tvw1);
			comboBox1.SelectedIndexChanged += (sender, e) => SaveSetPDFHelper.SelectSet(comboBox1, tbx1, tvw1, chlb1, _doc);

			chlb1.SelectedIndexChanged += (sender, e) => UpdateTableSheets();
			chbxCalculateFormat.CheckedChanged += (sender, e) => EnableControls();
			cbxPrinter.SelectedIndexChanged += (sender, e) => UpdateTableSheets();
			chbxCalculateFormat.CheckedChanged += (sender, e) => UpdateTableSheets();


			GARDELIX.Config config = new GARDELIX.Config("");
            // Наборы листов текущего файла
            IList<string> setsSheets = Viewsheetsets;
            chlb1.Items.AddRange([.. setsSheets]);
            cbxPrinter.Items.AddRange(Printers.ToArray());

            cbxPrinter.Text = config.Read("FindChangeFrmcbx2", "");
			if(config.Read("FindChangeFrmchbxCalculateFormat", "Нет") == "Да") chbxCalculateFormat.Checked = true;
			else chbxCalculateFormat.Checked = false;

            // Наборы листов подрузанных моделей
            List <Autodesk.Revit.DB.Element> Links = 
                new Autodesk.Revit.DB.FilteredElementCollector(doc)
                                .OfClass(typeof(Autodesk.Revit.DB.RevitLinkInstance))
                                .WhereElementIsNotElementType()
                                .ToElements().ToList();
            List<Autodesk.Revit.DB.Document> projectsLink = new List<Autodesk.Revit.DB.Document>();
			for (int i = 0; i < Links.Count; i++)
            {   // Документы подгруженных объектов - из них будут получены наборы листов
                Autodesk.Revit.DB.Document linkDocument = 
                    ((Autodesk.Revit.DB.RevitLinkInstance)Links[i]).GetLinkDocument();
                if(linkDocument != null)
                {
                    if (!projectsLink.Contains(linkDocument))
                    {
                        projectsLink.Add(linkDocument);
						// Корневой узел    
                        System.Windows.Forms.TreeNode tNode1 = 
                            new System.Windows.Forms.TreeNode(linkDocument.Title);
						// Наборы листов подключенных моделей 
                        List<Autodesk.Revit.DB.Element> setsSheets1 = 
                            new Autodesk.Revit.DB.FilteredElementCollector(linkDocument)
                                        .OfClass(typeof(Autodesk.Revit.DB.ViewSheetSet))
                                        .WhereElementIsNotElementType()
                                        .ToElements().ToList();
						// Наборы листов
                        foreach (var item in setsSheets1) tNode1.Nodes.Add(item.Name);
                        tvw1.Nodes.Add(tNode1);
                        tvw1.CheckBoxes = true;
                    }
                }
            }
			tvw1.Sort();
			SaveSetPDFHelper.UpdateListSchedSets(doc, comboBox1);
		}

		private void PrintPDFFrm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			GARDELIX.Config config = new GARDELIX.Config("");
			config.Write("X", this.Location.X.ToString());
			config.Write("Y", this.Location.Y.ToString());

            config.Write("FindChangeFrmcbx2", cbxPrinter.Text);
			if(chbxCalculateFormat.Checked) config.Write("FindChangeFrmchbxCalculateFormat", "Да");
            else config.Write("FindChangeFrmchbxCalculateFormat", "Нет");
		}

		private void btnAddFormats_Click(object sender, EventArgs e)
		{
			var dialogResult = System.Windows.Forms.MessageBox.Show(TR.GT("Добавить нестандартные форматы в Windows?"), TR.GT("Сообщение"), System.Windows.Forms.MessageBoxButtons.YesNo);
			if (dialogResult == System.Windows.Forms.DialogResult.Yes)
			{
				Torrefen.DownloadFile download = new Torrefen.DownloadFile();
				Ini ini = new Ini();
				string DllDir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\";
				string TempDir = Environment.GetEnvironmentVariable("TEMP");

				try
				{
					download.Download(ini.URL + "DorriTia\\НестандартныеЛисты.exe", TempDir + "\\НестандартныеЛисты.exe");
				}
				catch
				{
                    System.Windows.Forms.MessageBox.Show(TR.GT("Ошибка при скачивании утилиты по добавлению форматов листов в Windows!"));
					return;
				}

				if (System.IO.File.Exists(TempDir + "\\НестандартныеЛисты.exe"))
				{
					try
					{
						System.Diagnostics.Process.Start(TempDir + "\\НестандартныеЛисты.exe");
					}
					catch
					{
						System.Windows.Forms.MessageBox.Show(TR.GT("Не удалось добавить нестнадратные форматы!"));
					}
				}				
			}
		}

		void UpdateTableSheets()
		{
			if (chbxCalculateFormat.Checked == false) return;
			List<string> ListSetsSheets = chlb1.CheckedItems.Cast<string>().ToList();
            List<Autodesk.Revit.DB.Element> ListSheetsPrintSets = 
				new Autodesk.Revit.DB.FilteredElementCollector(_doc)
                                .OfClass(typeof(Autodesk.Revit.DB.ViewSheetSet))
                                .WhereElementIsNotElementType()
                                .ToElements().ToList()
                                .Where(x => ListSetsSheets.Contains(x.Name))
                                .Select(x => x).ToList();
            List<Autodesk.Revit.DB.Element>	ListViewPorts =
				new Autodesk.Revit.DB.FilteredElementCollector(_doc)
                                .OfCategory(Autodesk.Revit.DB.BuiltInCategory.OST_Viewports)
                                .WhereElementIsNotElementType()
                                .ToElements().ToList();
            List<PapaerInfo> AllPapaerInfo = HelperPDF.GetAllInfosPaperInfo(cbxPrinter.Text, _doc);

			List<PaperInfoSheetRevit> PaperInfoSheetRevits = new List<PaperInfoSheetRevit>();
			foreach (var item in ListSheetsPrintSets)
			{
				List<Autodesk.Revit.DB.ViewSheet> Sheets =
					HelperPDF.GetAllSheetsFromSet(_doc, item.Name);
				foreach (var sh in Sheets)
					PaperInfoSheetRevits.Add(
						HelperPDF.GetPaperSize(cbxPrinter.Text, _doc, sh, ListViewPorts, AllPapaerInfo));
			}

			dgv.Rows.Clear();
			int integ = 0;
			foreach (var PaperInfoSheetRevit in PaperInfoSheetRevits)
			{
				if (PaperInfoSheetRevit == null) continue;
				dgv.Rows.Add();
                dgv.Rows[integ].Cells["dgvNameSheet"].Value = PaperInfoSheetRevit.sh.Name;
                dgv.Rows[integ].Cells["dgvSheetSize"].Value = Math.Round(PaperInfoSheetRevit.width, 1) + "x" + Math.Round(PaperInfoSheetRevit.height, 1) + "(h)";
                if (PaperInfoSheetRevit.papaerInfo == null) dgv.Rows[integ].Cells["dgv1NameViewDWG"].Value = TR.GT("Формат не найден!");
				else dgv.Rows[integ].Cells["dgv1NameViewDWG"].Value = PaperInfoSheetRevit.papaerInfo.paperSize.PaperName;
				integ += 1;
			}
		}

		void EnableControls()
		{
			if (chbxCalculateFormat.Checked) dgv.Enabled = true;
			else dgv.Enabled = false;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnOk = new System.Windows.Forms.Button();
			this.cbxPrinter = new System.Windows.Forms.ComboBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chlb1 = new System.Windows.Forms.CheckedListBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.tvw1 = new System.Windows.Forms.TreeView();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.btnDeleteSet = new System.Windows.Forms.Button();
			this.btnSaveSets = new System.Windows.Forms.Button();
			this.tbx1 = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.btnAddFormats = new System.Windows.Forms.Button();
			this.btnYouTube = new System.Windows.Forms.Button();
			this.btnGuide = new System.Windows.Forms.Button();
			this.dgv = new System.Windows.Forms.DataGridView();
			this.dgvNameSheet = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgvSheetSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.dgv1NameViewDWG = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.chbxCalculateFormat = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
			this.SuspendLayout();
			// 
			// btnOk
			// 
			this.btnOk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnOk.Location = new System.Drawing.Point(347, 451);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 30);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "Готово";
			this.btnOk.UseVisualStyleBackColor = false;
			// 
			// cbxPrinter
			// 
			this.cbxPrinter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxPrinter.FormattingEnabled = true;
			this.cbxPrinter.Location = new System.Drawing.Point(15, 20);
			this.cbxPrinter.Name = "cbxPrinter";
			this.cbxPrinter.Size = new System.Drawing.Size(401, 23);
			this.cbxPrinter.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chlb1);
			this.groupBox1.Location = new System.Drawing.Point(15, 20);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(226, 147);
			this.groupBox1.TabIndex = 4;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Набор листов открытой модели";
			// 
			// chlb1
			// 
			this.chlb1.CheckOnClick = true;
			this.chlb1.FormattingEnabled = true;
			this.chlb1.Location = new System.Drawing.Point(15, 24);
			this.chlb1.Name = "chlb1";
			this.chlb1.Size = new System.Drawing.Size(195, 94);
			this.chlb1.TabIndex = 0;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cbxPrinter);
			this.groupBox2.Location = new System.Drawing.Point(15, 391);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(422, 54);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Принтер";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.tvw1);
			this.groupBox3.Location = new System.Drawing.Point(15, 174);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(422, 211);
			this.groupBox3.TabIndex = 6;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Наборы листов связанных моделей";
			// 
			// tvw1
			// 
			this.tvw1.Location = new System.Drawing.Point(15, 19);
			this.tvw1.Name = "tvw1";
			this.tvw1.Size = new System.Drawing.Size(401, 186);
			this.tvw1.TabIndex = 0;
			// 
			// comboBox1
			// 
			this.comboBox1.FormattingEnabled = true;
			this.comboBox1.Location = new System.Drawing.Point(6, 49);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(90, 23);
			this.comboBox1.TabIndex = 45;
			// 
			// btnDeleteSet
			// 
			this.btnDeleteSet.Location = new System.Drawing.Point(102, 47);
			this.btnDeleteSet.Name = "btnDeleteSet";
			this.btnDeleteSet.Size = new System.Drawing.Size(83, 23);
			this.btnDeleteSet.TabIndex = 46;
			this.btnDeleteSet.Text = "Удалить";
			this.btnDeleteSet.UseVisualStyleBackColor = true;
			// 
			// btnSaveSets
			// 
			this.btnSaveSets.Location = new System.Drawing.Point(102, 101);
			this.btnSaveSets.Name = "btnSaveSets";
			this.btnSaveSets.Size = new System.Drawing.Size(83, 23);
			this.btnSaveSets.TabIndex = 47;
			this.btnSaveSets.Text = "Сохранить";
			this.btnSaveSets.UseVisualStyleBackColor = true;
			// 
			// tbx1
			// 
			this.tbx1.Location = new System.Drawing.Point(6, 103);
			this.tbx1.Name = "tbx1";
			this.tbx1.Size = new System.Drawing.Size(90, 23);
			this.tbx1.TabIndex = 42;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(9, 82);
			this.label7.MaximumSize = new System.Drawing.Size(250, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(118, 15);
			this.label7.TabIndex = 43;
			this.label7.Text = "Введите имя набора";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(9, 25);
			this.label6.MaximumSize = new System.Drawing.Size(250, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(91, 15);
			this.label6.TabIndex = 44;
			this.label6.Text = "Выбрать набор";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.btnDeleteSet);
			this.groupBox4.Controls.Add(this.comboBox1);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.label7);
			this.groupBox4.Controls.Add(this.tbx1);
			this.groupBox4.Controls.Add(this.btnSaveSets);
			this.groupBox4.Location = new System.Drawing.Point(247, 20);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(190, 147);
			this.groupBox4.TabIndex = 48;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Сохраненный набор печати";
			// 
			// btnAddFormats
			// 
			this.btnAddFormats.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAddFormats.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
			this.btnAddFormats.FlatAppearance.BorderSize = 0;
			this.btnAddFormats.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
			this.btnAddFormats.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
			this.btnAddFormats.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAddFormats.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnAddFormats.Image = global::LannoVo.Properties.Resources.BS_add_32;
            this.btnAddFormats.Location = new System.Drawing.Point(100, 451);
			this.btnAddFormats.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.btnAddFormats.Name = "btnAddFormats";
			this.btnAddFormats.Size = new System.Drawing.Size(32, 32);
			this.btnAddFormats.TabIndex = 61;
			this.btnAddFormats.UseVisualStyleBackColor = false;
			this.btnAddFormats.Click += new System.EventHandler(this.btnAddFormats_Click);
			// 
			// btnYouTube
			// 
			this.btnYouTube.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
			this.btnYouTube.FlatAppearance.BorderSize = 0;
			this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
			this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
			this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			this.btnYouTube.Image = global::LannoVo.Properties.Resources.YouTube;
			this.btnYouTube.Location = new System.Drawing.Point(15, 451);
			this.btnYouTube.Name = "btnYouTube";
			this.btnYouTube.Size = new System.Drawing.Size(40, 32);
			this.btnYouTube.TabIndex = 18;
			this.btnYouTube.UseVisualStyleBackColor = false;
			// 
			// btnGuide
			// 
			this.btnGuide.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
			this.btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
			this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
			this.btnGuide.FlatAppearance.BorderSize = 0;
			this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
			this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
			this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::LannoVo.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(61, 451);
			this.btnGuide.Name = "btnGuide";
			this.btnGuide.Size = new System.Drawing.Size(32, 32);
			this.btnGuide.TabIndex = 62;
			this.btnGuide.UseVisualStyleBackColor = false;
			// 
			// dgv
			// 
			this.dgv.AllowUserToAddRows = false;
			this.dgv.AllowUserToDeleteRows = false;
			this.dgv.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
			this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dgvNameSheet,
			this.dgvSheetSize,
			this.dgv1NameViewDWG});
			this.dgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgv.Location = new System.Drawing.Point(443, 45);
			this.dgv.Name = "dgv";
			this.dgv.RowHeadersVisible = false;
			this.dgv.RowHeadersWidth = 51;
			this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dgv.Size = new System.Drawing.Size(591, 432);
			this.dgv.TabIndex = 63;
			// 
			// dgvNameSheet
			// 
			this.dgvNameSheet.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dgvNameSheet.HeaderText = "Имя листа";
			this.dgvNameSheet.MinimumWidth = 300;
			this.dgvNameSheet.Name = "dgvNameSheet";
			this.dgvNameSheet.ReadOnly = true;
			// 
			// dgvSheetSize
			// 
			this.dgvSheetSize.HeaderText = "Размер листа";
			this.dgvSheetSize.MinimumWidth = 6;
			this.dgvSheetSize.Name = "dgvSheetSize";
			this.dgvSheetSize.ReadOnly = true;
			this.dgvSheetSize.Width = 150;
			// 
			// dgv1NameViewDWG
			// 
			this.dgv1NameViewDWG.HeaderText = "Формат листа в PDF принтере";
			this.dgv1NameViewDWG.MinimumWidth = 6;
			this.dgv1NameViewDWG.Name = "dgv1NameViewDWG";
			this.dgv1NameViewDWG.ReadOnly = true;
			// 
			// chbxCalculateFormat
			// 
			this.chbxCalculateFormat.AutoSize = true;
			this.chbxCalculateFormat.Location = new System.Drawing.Point(443, 22);
			this.chbxCalculateFormat.Name = "chbxCalculateFormat";
			this.chbxCalculateFormat.Size = new System.Drawing.Size(295, 19);
			this.chbxCalculateFormat.TabIndex = 64;
			this.chbxCalculateFormat.Text = "Расчет формата листа по выбранному принтеру";
			this.chbxCalculateFormat.UseVisualStyleBackColor = true;
			// 
			// PrintPDFFrm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = false;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.ClientSize = new System.Drawing.Size(1046, 489);
			this.Controls.Add(this.chbxCalculateFormat);
			this.Controls.Add(this.dgv);
			this.Controls.Add(this.btnGuide);
			this.Controls.Add(this.btnAddFormats);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.btnYouTube);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.Name = "PrintPDFFrm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Выбор набора листов";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PrintPDFFrm_FormClosing);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
