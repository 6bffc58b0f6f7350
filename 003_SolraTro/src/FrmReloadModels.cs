/*
 * Shows a dialog where the user picks an XLSX or CSV file and, for XLSX, a sheet. It reads each
 * row's model name, two paths and family category into ListInfoReloadModels and lists the names in
 * a checked list box, flagging models that HelpWorkWithModels.CheckExistModel does not find.
 * Editing the path runs ChangePath, which for XLSX fills the sheet list by opening the workbook in
 * Excel through COM late binding; choosing a sheet then runs UpdateListModels, while for CSV
 * ChangePath calls UpdateListModels itself. ListInfoReloadModels and the list box items are kept
 * in the same order, so index i means the same model in both. The constructor restores the path,
 * sheet, checked models and sync option from GARDELIX.Config, and closing the form writes them
 * back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SolraTro
{
    public class FrmReloadModels : BimForm
    {

        /// <summary>
        /// Parallel to chlbxModels.Items: UpdateListModels rebuilds both in the same order, and the
        /// constructor and FormClosing look up entries by the list box index. It stays null until
        /// UpdateListModels first runs.
        /// </summary>
        public List<InfoReloadModels> ListInfoReloadModels;
        public OpenFileDialog openFileDialog1;
        public Button btnSelect;
        public TextBox tbxPath;
        public Button btnOk;
        private Label label1;

        public CheckedListBox chlbxModels;
        private Label label6;
        public CheckBox checkBox1;
        private Button btnYouTube;
        private Button btnGuide;
        private Button btnDownloadExample;
        public CheckBox chbxSync;

        /// <summary>
        /// Key passed to the video, instruction and hover helpers, so those helpers look up content
        /// for this tool by this exact string.
        /// </summary>
        private string namePlug = "Перегрузка моделей";

        public ComboBox cbxNameSheet;
        private Label label7;

        // Designer
        private System.ComponentModel.IContainer components = null;
        public FrmReloadModels()
        {
            InitializeComponent();
            //чтобы forms закрывались на Esc, либо на крестик
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            //проверяем выбрали ли Excel файл
            btnSelect.Click += (sender, e) => HelpForms.btnSelectExcel(tbxPath);
            // "Select all" hands the list box to the helper that checks or unchecks its items.
            checkBox1.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(checkBox1, chlbxModels);


            //показываем форму в правом нижнем углу
            Location = HelpForms.Position();

            //Открыть ютуб
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;


            // Replaces the coloured image set by the designer with a grey copy of the resource as
            // the idle look.
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);

            //Перевод
            TR.TranslateForm(this);


            //сделал кнопку помощи
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);



            //Скачать файл
            btnDownloadExample.Click += (sender, e) => HelpForms.DownloadAndOpenFile
                      ("//Instructions//HelpFiles//",
                      System.Environment.GetEnvironmentVariable("TEMP"), "ReloadModel.xlsx");

            // The tooltip shows the translated text for the download button.
            ToolTip toolTip1 = new ToolTip();
            // Set up the ToolTip text for the Button and Checkbox.
            toolTip1.SetToolTip(btnDownloadExample, TR.GT("Скачать пример файла Excel"));
            btnDownloadExample.Image = new Bitmap(Properties.Resources.BS_excel_download_grey);

            btnDownloadExample.MouseEnter += HelpForms.btnDownloadExample_MouseEnter;
            btnDownloadExample.MouseLeave += HelpForms.btnDownloadExample_MouseLeave;

            // These handlers are attached before the config is read, so restoring the path and
            // sheet below already loads the sheet list and the models.
            tbxPath.TextChanged += (sender, e) => ChangePath();

            cbxNameSheet.SelectedIndexChanged += (sender, e) => UpdateListModels();

            //читаем Config
            GARDELIX.Config cfgNew = new GARDELIX.Config("");
            // Setting Text raises TextChanged and so runs ChangePath immediately.
            tbxPath.Text = cfgNew.Read("FrmReloadModelstbx1", "");
            // The combo is a DropDownList, so this only takes effect if ChangePath has already
            // loaded a sheet with this name. Selecting it raises SelectedIndexChanged and reloads
            // the models.
            cbxNameSheet.Text = cfgNew.Read("FrmReloadModelscbxNameSheet", "");

            // Saved entries have the form "name:path" joined by ';', as written in
            // FrmExportImportExcel_FormClosing.
            List<string> parametrs = cfgNew.Read("FrmReloadModelschlbxModels", "").Split(';').ToList();

            for (int i = 0; i < chlbxModels.Items.Count; i++)
            {
                var nameModel = ListInfoReloadModels[i].nameModel;
                var pathToModel = ListInfoReloadModels[i].pathModel;

                // Substring match, not exact. For example, the saved entry "Arch.rvt:C:\Models"
                // checks an item whose name is "Arch.rvt" and whose path is "C:\Models".
                var ch = parametrs.Where(x => (x.Contains(nameModel) && x.Contains(pathToModel))).Count();
                if (ch != 0)
                    chlbxModels.SetItemChecked(i, true);
            }
            //галочка "Засинхронизировать и освободить"
            if (cfgNew.Read("FrmReloadModelschbxSync", "Да") == "Да")
                chbxSync.Checked = true;
            else
                chbxSync.Checked = false;
        }

        /// <summary>
        /// Attached to FormClosing in InitializeComponent.
        /// </summary>
        private void FrmExportImportExcel_FormClosing(object sender, FormClosingEventArgs e)
        {
            //делаем запись в Config
            GARDELIX.Config cfgNew = new GARDELIX.Config("");

            //запись позиции формы
            cfgNew.Write("X", Location.X.ToString());
            cfgNew.Write("Y", Location.Y.ToString());

            //запись выбора Excel
            cfgNew.Write("FrmReloadModelstbx1", tbxPath.Text);

            //отмеченные модели

            var checkedItems = chlbxModels.CheckedItems;
            // Collects checked entries by index, relying on the list box and ListInfoReloadModels
            // being in the same order.
            List<InfoReloadModels> listChecked = new List<InfoReloadModels>();
            for (int i = 0; i < chlbxModels.Items.Count; i++)
            {
                var nameModel = ListInfoReloadModels[i].nameModel;
                var pathToModel = ListInfoReloadModels[i].pathModel;

                var item = chlbxModels.Items[i];
                if (checkedItems.Contains(item))
                    listChecked.Add(ListInfoReloadModels[i]);
            }
            // For example, two checked models give "A.rvt:C:\M;B.rvt:D:\N", which the constructor
            // splits on ';' again.
            var output = string.Join(";",
                listChecked.Select(x => (x.nameModel+":" + x.pathModel))
                               .ToList()
                               .ToArray());

            cfgNew.Write("FrmReloadModelschlbxModels", output);

            //галочка "Засинхронизировать и освободить"
            if (chbxSync.Checked)
                cfgNew.Write("FrmReloadModelschbxSync", "Да");
            else
                cfgNew.Write("FrmReloadModelschbxSync", "Нет");

            // The sheet is saved after the path, but the constructor restores both, so the order
            // of these writes does not matter.
            cfgNew.Write("FrmReloadModelscbxNameSheet", cbxNameSheet.Text);
        }

        /// <summary>
        /// Rebuilds the sheet list for the current path and tries to keep the previously chosen
        /// sheet.
        /// </summary>
        private void ChangePath()
        {
            // The sheet name is taken before Items.Clear, because clearing the items resets the
            // selection.
            string nameSheet = cbxNameSheet.Text;
            cbxNameSheet.Items.Clear();

            // For an empty or missing path, the sheet list is left empty and the model list is not
            // touched.
            if (tbxPath.Text == null || string.IsNullOrEmpty(tbxPath.Text))
                return;

            if (!File.Exists(tbxPath.Text))
                return;

            // This test is a substring check, so any path containing ".xlsx" takes the Excel
            // branch.
            if (tbxPath.Text.Contains(".xlsx"))
            {
                cbxNameSheet.Enabled = true;
                // dynamic lets the calls on the Excel COM objects be resolved at run time, with no
                // interop reference.
                dynamic app = null;
                dynamic workbook = null;

                try
                {
                    // Позднее связывание
                    Type excelAppType = Type.GetTypeFromProgID("Excel.Application");
                    // GetTypeFromProgID returns null when the ProgID is not registered. The
                    // exception thrown here goes to the catch below.
                    if (excelAppType == null)
                        throw new Exception("Excel не установлен.");

                    app = Activator.CreateInstance(excelAppType);
                    // The workbook must open before its sheets can be listed. A failure here also
                    // ends in the catch.
                    workbook = app.Workbooks.Open(tbxPath.Text);

                    // Перебор всех листов
                    var sheets = workbook.Sheets;
                    // Excel sheet collections are 1-based, so indexes run from 1 to Count
                    // inclusive.
                    for (int sheetIndex = 1; sheetIndex < sheets.Count + 1; sheetIndex++)
                        cbxNameSheet.Items.Add(sheets[sheetIndex].Name);

                    // Завершение работы с Excel
                    app.Quit();
                }
                catch
                {
                    // On failure the method returns before the sheet name is restored, so the
                    // combo stays empty.
                    MessageBox.Show(TR.GT("Не удалось открыть документ Excel!"));
                    return;
                }
            }
            else
            {
                // A CSV has no sheets, so the models are read at once.
                cbxNameSheet.Enabled = false;
                UpdateListModels();
            }

            // Restoring a name that still exists selects it, which raises SelectedIndexChanged and
            // so reloads the models for XLSX.
            if (cbxNameSheet.Items.Cast<string>().Contains(nameSheet))
                cbxNameSheet.Text = nameSheet;
            else
                cbxNameSheet.Text = "";
        }

        /// <summary>
        /// Rebuilds ListInfoReloadModels from the file at tbxPath and refills chlbxModels to match.
        /// </summary>
        private void UpdateListModels()
        {
            ListInfoReloadModels = new List<InfoReloadModels>();

            // 0 means an unknown type, 1 means XLSX and 2 means CSV. The extension must match
            // exactly, so ".XLSX" stays 0 and yields an empty list.
            int yy = 0;
            string pathToFile = tbxPath.Text;
            if (pathToFile != null)
                if (File.Exists(pathToFile))
                {
                    FileInfo manufacturesFile = new FileInfo(pathToFile);
                    if (manufacturesFile.Extension == ".xlsx")
                        yy = 1;
                    if (manufacturesFile.Extension == ".csv")
                        yy = 2;
                }

            // A missing file returns here, after the model list has been reset but before
            // chlbxModels is cleared.
            if (!File.Exists(tbxPath.Text))
                return;

            if (yy == 1)
            {
                dynamic app = null;
                dynamic workbook = null;
                try
                {
                    // Позднее связывание
                    Type excelAppType = Type.GetTypeFromProgID("Excel.Application");
                    if (excelAppType == null)
                        throw new Exception("Excel не установлен.");

                    app = Activator.CreateInstance(excelAppType);
                    workbook = app.Workbooks.Open(pathToFile);

                    var sheets = workbook.Sheets;

                    for (int sheetIndex = 1; sheetIndex < sheets.Count + 1; sheetIndex++)
                    {
                        // Only the sheet whose name matches the combo text is read.
                        if (sheets[sheetIndex].Name == cbxNameSheet.Text)
                        {
                            string nameRevitCategory = "0";

                            // Rows start at 1, so the first row is read as data. The loop stops at
                            // the first empty cell in column 1, or one row short of Rows.Count.
                            for (int rowIndex = 1; rowIndex < sheets[sheetIndex].Rows.Count; rowIndex++)
                            {
                                // Cell Text is the text Excel displays, not the raw value.
                                nameRevitCategory = sheets[sheetIndex].Cells[rowIndex, 1].Text;

                                if (string.IsNullOrEmpty(nameRevitCategory))
                                    break;

                                nameRevitCategory = WorkWithModelHelp.EnsureRvtExtension(nameRevitCategory);
                                
                                string path1;

                                string temp1 = sheets[sheetIndex].Cells[rowIndex, 2].Text;

                                path1 = WorkWithModelHelp.GetRightPath(temp1);

                                bool existModel = false;

                                // Existence is checked on the normalised path from column 2,
                                // together with the adjusted name.
                                if (HelpWorkWithModels.CheckExistModel(path1, nameRevitCategory))
                                    existModel = true;

                                string path2;

                                string temp2 = sheets[sheetIndex].Cells[rowIndex, 3].Text;

                                // Column 3 is normalised the same way but is not checked for
                                // existence.
                                path2 = WorkWithModelHelp.GetRightPath(temp2);

                                /*4*///СategoryToCreateFamily
                                string nameRevitFamilyCategory;

                                nameRevitFamilyCategory = sheets[sheetIndex].Cells[rowIndex, 4].Text;

                                // One entry per row, so for XLSX the list box order follows the
                                // row order.
                                InfoReloadModels inf = new InfoReloadModels(nameRevitCategory, path1, path2, nameRevitFamilyCategory, existModel);
                                ListInfoReloadModels.Add(inf);
                            }
                        }
                    }

                    // Завершение работы с Excel
                    app.Quit();
                }
                catch
                {
                    MessageBox.Show(TR.GT("Не удалось открыть документ Excel!"));
                    // Both lists are cleared together so the index pairing still holds after a
                    // failure.
                    ListInfoReloadModels.Clear();
                    chlbxModels.Items.Clear();
                    return;
                }
            }
            if (yy == 2)
            {
                //read
                string[] strValues = File.ReadAllText(pathToFile, Encoding.GetEncoding(1251)).Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                foreach (string strValue in strValues)
                {
                    string[] values = strValue.Split(';');
                    // A line needs at least three ';'-separated fields. Blank lines and shorter
                    // lines are skipped, and a fourth field is optional. For example,
                    // "A;C:\x;D:\y" becomes an entry with an empty family category.
                    if (values.Length > 2)
                    {
                        string nameRevitCategory = values[0];
                        nameRevitCategory = WorkWithModelHelp.EnsureRvtExtension(nameRevitCategory);

                        string path1 = values[1];
                        path1 = WorkWithModelHelp.GetRightPath(path1);

                        bool existModel = false;
                        if (HelpWorkWithModels.CheckExistModel(path1, nameRevitCategory))
                            existModel = true;

                        string path2 = values[2];
                        path2 = WorkWithModelHelp.GetRightPath(path2);

                        string nameRevitFamilyCategory = "";
                        if (values.Length > 3)
                            nameRevitFamilyCategory = values[3];

                        InfoReloadModels inf = new InfoReloadModels(nameRevitCategory, path1, path2, nameRevitFamilyCategory, existModel);
                        ListInfoReloadModels.Add(inf);
                    }

                }
            }

            // Refilled from ListInfoReloadModels in the same order. Models that were not found get
            // a translated note after the name.
            chlbxModels.Items.Clear();
            foreach (InfoReloadModels inf in ListInfoReloadModels)
            {
                if (inf.existModel)
                    chlbxModels.Items.Add(inf.nameModel);
                else
                    chlbxModels.Items.Add(inf.nameModel + TR.GT(" (" + TR.GT("Модель не найдена!") + ")"));
            }

        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null unless the designer added components to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. cbxNameSheet is a DropDownList, so its Text can only be one of its
        /// items. KeyPreview lets the form's KeyDown handler see keys first. btnOk closes the
        /// dialog with DialogResult.OK, and FormClosing is attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.btnSelect = new System.Windows.Forms.Button();
            this.tbxPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chlbxModels = new System.Windows.Forms.CheckedListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.btnDownloadExample = new System.Windows.Forms.Button();
            this.chbxSync = new System.Windows.Forms.CheckBox();
            this.cbxNameSheet = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(279, 643);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "Выгрузить";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // btnSelect
            // 
            this.btnSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnSelect.Location = new System.Drawing.Point(279, 34);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(90, 30);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = "Обзор";
            this.btnSelect.UseVisualStyleBackColor = true;
            // 
            // tbxPath
            // 
            this.tbxPath.Location = new System.Drawing.Point(11, 38);
            this.tbxPath.Name = "tbxPath";
            this.tbxPath.Size = new System.Drawing.Size(262, 23);
            this.tbxPath.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(253, 15);
            this.label1.TabIndex = 6;
            this.label1.Text = "Выберите XLSX или CSV с составом моделей";
            // 
            // chlbxModels
            // 
            this.chlbxModels.CheckOnClick = true;
            this.chlbxModels.FormattingEnabled = true;
            this.chlbxModels.Location = new System.Drawing.Point(11, 128);
            this.chlbxModels.Name = "chlbxModels";
            this.chlbxModels.Size = new System.Drawing.Size(358, 454);
            this.chlbxModels.TabIndex = 24;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 101);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(106, 15);
            this.label6.TabIndex = 23;
            this.label6.Text = "Выберите модели";
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(11, 588);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(94, 19);
            this.checkBox1.TabIndex = 25;
            this.checkBox1.Text = "Выбрать все";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::SolraTro.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(245, 588);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 26;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::SolraTro.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(293, 588);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 35;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // btnDownloadExample
            // 
            this.btnDownloadExample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownloadExample.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDownloadExample.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnDownloadExample.FlatAppearance.BorderSize = 0;
            this.btnDownloadExample.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDownloadExample.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDownloadExample.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownloadExample.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDownloadExample.Image = global::SolraTro.Properties.Resources.BS_excel_download_color;
            this.btnDownloadExample.Location = new System.Drawing.Point(337, 588);
            this.btnDownloadExample.Name = "btnDownloadExample";
            this.btnDownloadExample.Size = new System.Drawing.Size(32, 32);
            this.btnDownloadExample.TabIndex = 38;
            this.btnDownloadExample.UseVisualStyleBackColor = false;
            // 
            // chbxSync
            // 
            this.chbxSync.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chbxSync.AutoSize = true;
            this.chbxSync.Location = new System.Drawing.Point(11, 643);
            this.chbxSync.Name = "chbxSync";
            this.chbxSync.Size = new System.Drawing.Size(218, 19);
            this.chbxSync.TabIndex = 39;
            this.chbxSync.Text = "Засинхронизировать и освободить";
            this.chbxSync.UseVisualStyleBackColor = true;
            // 
            // cbxNameSheet
            // 
            this.cbxNameSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxNameSheet.FormattingEnabled = true;
            this.cbxNameSheet.Location = new System.Drawing.Point(120, 68);
            this.cbxNameSheet.Margin = new System.Windows.Forms.Padding(4);
            this.cbxNameSheet.Name = "cbxNameSheet";
            this.cbxNameSheet.Size = new System.Drawing.Size(153, 23);
            this.cbxNameSheet.TabIndex = 42;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 71);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 15);
            this.label7.TabIndex = 41;
            this.label7.Text = "Выберите лист";
            // 
            // FrmReloadModels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(375, 681);
            this.Controls.Add(this.cbxNameSheet);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.chbxSync);
            this.Controls.Add(this.btnDownloadExample);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.chlbxModels);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxPath);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmReloadModels";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Выгрузка моделей";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmExportImportExcel_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
