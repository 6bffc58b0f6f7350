/*
 * Shows a window where the user picks an XLSX or CSV file that lists models, picks a sheet for
 * XLSX, ticks models and sets options for adding or updating links. Choosing a file fills the
 * sheet list through Excel COM automation in tbx1_TextChanged. Choosing a sheet, or a CSV file,
 * calls UpdateListModels, which rebuilds ListInfoAddOrUpdateModel and chlbxModels in the same
 * order, so entry i of one matches item i of the other. The constructor restores settings from
 * GARDELIX.Config in the order file, sheet, ticked models, so the model list exists before ticks
 * are reapplied. The FormClosing handler writes the same keys back, and both action buttons close
 * the form with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace SolraTro
{
    /// <summary>
    /// Форма добавления связи
    /// </summary>
    public class FrmAddLinks : BimForm
    {
        /// <summary>
        /// Список моделей которые должны быть в файле связей
        /// </summary>
        public List<InfoAddOrUpdateModel> ListInfoAddOrUpdateModel;
        /// <summary>
        /// Поле пути до XLSX c составом связей
        /// </summary>
        public TextBox tbx1;
        /// <summary>
        /// Кнопка выбора файла xlsx
        /// </summary>
        public Button btnSelect;
        /// <summary>
        /// Кнопка "Добавить связи"
        /// </summary>
        public Button btnAddLinks;
        private Label label1;
        private Label label2;
        /// <summary>
        /// ComboBox для выбора листа с составом связей
        /// </summary>
        public ComboBox cbxNameSheet;
        /// <summary>
        /// Кнопка "Обновить связи"
        /// </summary>
        public Button brnReloadLinks;
        private Label label4;
        /// <summary>
        /// Выбор места куда будет вставлена связь и в какие координаты
        /// </summary>
        public ComboBox cmbCoordinates;
        /// <summary>
        /// Флажок "Выбрать все"
        /// </summary>
        public CheckBox checkBox1;
        /// <summary>
        /// Список с моделями для добавления/обновления связей
        /// </summary>
        public CheckedListBox chlbxModels;
        private Label label6;
        /// <summary>
        /// Key passed to HelpYouTubeVideos.GetLink, btnYouTube_MouseEnter and OpenInstruction to
        /// select this form's help material.
        /// </summary>
        private string namePlug = "Добавить обновить связи";
        private Button btnYouTube;
        private Button btnGuide;
        private Button btnDownloadExample;
        /// <summary>
        /// Флажок Создавать рабочий набор, если не найден в модели
        /// </summary>
        public CheckBox chbxCreateWorkset;
        /// <summary>
        /// Флажок Закреплять связь после вставки
        /// </summary>
        public CheckBox chbxPinLink;
        /// <summary>
        /// Флажок выгрузить связь после вставки
        /// </summary>
        public CheckBox chbxUnloadLink;
        private Label label3;
        /// <summary>
        /// Поле со словами из имён рабочих наборов связи, которые нужно закрыть при загрузке
        /// </summary>
        public TextBox tbxWorkSets;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Форма добавления связи
        /// </summary>
        public FrmAddLinks()
        {
            // Must run first because it creates every control used below and wires
            // tbx1_TextChanged and FormClosing.
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnSelect.Click += (sender, e) => HelpForms.btnSelectExcel(tbx1);
			checkBox1.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(checkBox1, chlbxModels);
			// Changing the sheet re-reads the model list from that sheet.
			cbxNameSheet.SelectedIndexChanged += (sender, e) => UpdateListModels();
            Location = HelpForms.Position();
            // Runs before the coordinate items are added, so those items are translated one by one
            // with TR.GT.
            TR.TranslateForm(this);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);
            // Passes the help-files folder, the TEMP directory and the example file name
            // AddLink.xlsx.
            btnDownloadExample.Click += (sender, e) => HelpForms.DownloadAndOpenFile("//Instructions//HelpFiles//", Environment.GetEnvironmentVariable("TEMP"), "AddLink.xlsx");
            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(btnDownloadExample, TR.GT("Скачать пример файла Excel"));
            btnDownloadExample.Image = new Bitmap(Properties.Resources.BS_excel_download_grey);
            btnDownloadExample.MouseEnter += HelpForms.btnDownloadExample_MouseEnter;
            btnDownloadExample.MouseLeave += HelpForms.btnDownloadExample_MouseLeave;
            GARDELIX.Config conf = new GARDELIX.Config("");
            tbxWorkSets.Text = conf.Read("FrmAddLinksListNamesWorkSts", "");
            // The saved text is used only if it equals one of the two translated items. Any other
            // value falls back to the shared-coordinates choice.
            string outText = conf.Read("FrmAddLinkscmbCoordinates", TR.GT("По общим координатам"));
            cmbCoordinates.Items.AddRange(new object[] {
                TR.GT("По общим координатам"),
                TR.GT("По базовой точке")
            });
            if (cmbCoordinates.Items.Contains(outText)) cmbCoordinates.Text = outText;
            else cmbCoordinates.Text = TR.GT("По общим координатам");
            // Setting the path fires tbx1_TextChanged. For XLSX it fills the sheet list. For any
            // other existing file it loads the models directly.
            tbx1.Text = conf.Read("FrmAddLinkstbx1", "");
            // If this name matches a loaded sheet, the selection change runs UpdateListModels, so
            // the model list is ready before the ticks are restored below.
            cbxNameSheet.Text = conf.Read("FrmAddLinkscbx1", "");
            // Saved ticks have the form "name:path;name:path" as written by
            // FindChangeFrm_FormClosing. An empty setting gives one empty entry, which ticks
            // nothing.
            List<string> readedli = conf.Read("FrmAddLinksModelsModels", "").Split(';').ToList();
            for (int i = 0; i < chlbxModels.Items.Count; i++)
            {
                string nameModel = ListInfoAddOrUpdateModel[i].nameModel;
                string pathToModel = ListInfoAddOrUpdateModel[i].pathModel;
                // An item is re-ticked when a saved entry contains both its name and its path,
                // e.g. "A.rvt:C:\M" for name "A.rvt" and path "C:\M".
                int cnt = readedli.Where(x => x.Contains(nameModel) && x.Contains(pathToModel)).Count();
                if(cnt!=0) chlbxModels.SetItemChecked(i, true);
            }
            // Flags are stored as "Да"/"Нет". Any other stored value leaves the box unchecked.
            if (conf.Read("FrmAddLinkschbxCreateWorkset", "Нет") == "Да") chbxCreateWorkset.Checked = true;
            else chbxCreateWorkset.Checked = false;
            if (conf.Read("FrmAddLinkschbxPinLink", "Нет") == "Да") chbxPinLink.Checked = true;
            else chbxPinLink.Checked = false;
            if (conf.Read("FrmAddLinkschbxUnloadLink", "Нет") == "Да") chbxUnloadLink.Checked = true;
            else chbxUnloadLink.Checked = false;
        }

        /// <summary>
        /// Saves position, options and ticked models under the keys the constructor reads back.
        /// </summary>
        private void FindChangeFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config conf = new GARDELIX.Config("");
            conf.Write("X", Location.X.ToString());
            conf.Write("Y", Location.Y.ToString());
            conf.Write("FrmAddLinksListNamesWorkSts", tbxWorkSets.Text);
            conf.Write("FrmAddLinkscmbCoordinates", cmbCoordinates.Text);
            var cilbCheckedModels = chlbxModels.CheckedItems;//Получаем выбранные модели
            List<InfoAddOrUpdateModel> checkedInfoAddOrUpdateModel = new List<InfoAddOrUpdateModel>();//Список отмеченных моделей
            //Перебираем каждую модель
            for (int i = 0; i < chlbxModels.Items.Count; i++)
            {
                string nameModel = ListInfoAddOrUpdateModel[i].nameModel;
                string pathToModel = ListInfoAddOrUpdateModel[i].pathModel;
                // Checked state is tested item by item and the matching entry is taken by the same
                // index i, relying on the alignment kept by UpdateListModels.
                var filteredListCheckedModels = cilbCheckedModels.Contains(chlbxModels.Items[i]);
                if (filteredListCheckedModels == true) checkedInfoAddOrUpdateModel.Add(ListInfoAddOrUpdateModel[i]);
            }
            //Сохраняем их в настройки
            string listCheckedItems = string.Join(";", checkedInfoAddOrUpdateModel.Select(x => x.nameModel + ":" + x.pathModel).ToList());
            // Each ticked model is stored as name and path joined by ":", and entries are joined
            // by ";".
            conf.Write("FrmAddLinksModelsModels", listCheckedItems);
            conf.Write("FrmAddLinkstbx1", tbx1.Text);
            conf.Write("FrmAddLinkscbx1", cbxNameSheet.Text);
            if (chbxCreateWorkset.Checked == true) conf.Write("FrmAddLinkschbxCreateWorkset", "Да");
            else conf.Write("FrmAddLinkschbxCreateWorkset", "Нет");
            if (chbxPinLink.Checked == true) conf.Write("FrmAddLinkschbxPinLink", "Да");
            else conf.Write("FrmAddLinkschbxPinLink", "Нет");
            if (chbxUnloadLink.Checked == true) conf.Write("FrmAddLinkschbxUnloadLink", "Да");
            else conf.Write("FrmAddLinkschbxUnloadLink", "Нет");
        }

        /// <summary>
        /// Rebuilds the sheet list for the new path and keeps the previous sheet name selected if
        /// it still exists.
        /// </summary>
        private void tbx1_TextChanged(object sender, EventArgs e)
        {
            string oldText = cbxNameSheet.Text;
            cbxNameSheet.Items.Clear();
            if (tbx1.Text == null || string.IsNullOrEmpty(tbx1.Text)) return;
            // An empty or missing path leaves the sheet list cleared and changes nothing else.
            if (!File.Exists(tbx1.Text)) return;
            // Any path containing ".xlsx" goes through Excel. Everything else, including CSV,
            // skips the sheet step.
            if (tbx1.Text.Contains(".xlsx")==true)
            {
                cbxNameSheet.Enabled = true;
                //Псевдоним для dynamic объекта
                dynamic dApp = null;
                dynamic dWB = null;
                //Динамическое создание объекта
                try
                {
                    // Excel is late-bound by ProgID. A null type means it is not registered, and
                    // that is reported through the same message as other failures.
                    Type oType = Type.GetTypeFromProgID("Excel.Application");
                    if (oType == null)
                    {
                        throw new Exception("Excel не установлен.");
                    }
                    dApp = Activator.CreateInstance(oType);
                }
                catch
                {
                    MessageBox.Show(TR.GT("Не удалось открыть документ Excel!"));
                    return;
                }
                //Открываем книгу
                try
                {
                    dWB = dApp.Workbooks.Open(tbx1.Text);
                }
                catch
                {
                    // Книга не открылась: Excel закрывается, список листов пуст
                    dApp.Quit();
                    MessageBox.Show(TR.GT("Не удалось открыть документ Excel!"));
                    return;
                }
                //>>---------<<
                dynamic dWSheet = dWB.Sheets;
                // Excel's Sheets collection is 1-based. With 3 sheets the loop reads indexes 1, 2
                // and 3.
                int cnt = 1;
                //Идём по циклу, пока не перебрали все листы книги
                while (cnt < dWSheet.Count + 1)
                {
                    //добавляем имя листа в выпадающий список ComboBox
                    cbxNameSheet.Items.Add(dWSheet[cnt].Name);
                    //увеличиваем счётчик на 1
                    cnt += 1;
                }
                //>>---------<<
                //закрываем отктрытый документ Excel
                dApp.Quit();
            }
            else
            {
                // A CSV has no sheets, so the combo is disabled and the models are loaded at once.
                cbxNameSheet.Enabled = false;
                UpdateListModels();
            }
            // For CSV the item list is empty, so the text is always cleared. For XLSX, restoring a
            // matching name re-triggers UpdateListModels.
            if (cbxNameSheet.Items.Cast<string>().Contains(oldText)) cbxNameSheet.Text = oldText;
            else cbxNameSheet.Text = "";

        }

        /// <summary>
        /// Обновляет список моделей
        /// </summary>
        private void UpdateListModels()
        {
            // The list is replaced before any check, so an early return leaves it empty.
            ListInfoAddOrUpdateModel = new List<InfoAddOrUpdateModel>();
            int indFormat = 0;
            //Определеем формат данных
            string whatFormat = tbx1.Text;
            if (whatFormat != null)
            {
                if (File.Exists(whatFormat))//Если путь к файлу корректен
                {
                    //Определяем расширение файла
                    FileInfo fi = new FileInfo(whatFormat);
                    // The comparison is exact and case-sensitive, so ".XLSX" leaves indFormat at
                    // 0. An existing file of another type then only clears chlbxModels.
                    if (fi.Extension == ".xlsx") indFormat = 1;//xlsx
                    if (fi.Extension == ".csv") indFormat = 2;//csv
                }
            }
            //Прерываем если нет файла
            if (!File.Exists(tbx1.Text)) return;
            //>>----Читаем формат экселя----------
            if (indFormat == 1)
            {
                //Псевдоним для dynamic объекта
                dynamic dApp = null;
                dynamic dWB = null;
                try
                {
                    Type oType = Type.GetTypeFromProgID("Excel.Application");
                    if (oType == null)
                    {
                        throw new Exception("Excel не установлен.");
                    }
                    dApp = Activator.CreateInstance(oType);
                    // Any failure from here on, including reading cells, lands in the catch below
                    // and empties both lists.
                    dWB = dApp.Workbooks.Open(whatFormat);//Пытаемся открыть xlsx файл с составом связей
                    dynamic dWSheets = dWB.Sheets;
                    int cnt = 1;
                    //Перебираем листы книги
                    while (cnt < dWSheets.Count + 1)
                    {
                        //Название листа с данными
                        string sheetNames = cbxNameSheet.Text;
                        // Only the sheet whose name equals the selected sheet is read. An empty or
                        // unmatched selection yields no models.
                        if (dWSheets[cnt].Name == sheetNames)
                        {
                            string readedCell = "0";//Прочитано из ячейки
                            // Reading starts at row 1, so any text in that row is treated as a
                            // model.
                            int cnt2 = 1;
                            //Перебираем строки исходного xlsx, пока есть заполненные ячейки
                            while (cnt2 < dWSheets[cnt].Rows.Count)
                            {
                                readedCell = dWSheets[cnt].Cells[cnt2, 1].Text;
                                // The first empty cell in column A ends the sheet, so rows after a
                                // gap are ignored.
                                if (string.IsNullOrEmpty(readedCell)) break;//Получили пустое значение
                                //Читаем Имя модели
                                string nameModel = dWSheets[cnt].Cells[cnt2, 1].Text;
                                // Columns are 1 model name, 2 path, 3 coordinates, 4 placement
                                // mode and 5 pin flag.
                                nameModel = WorkWithModelHelp.EnsureRvtExtension(nameModel);
                                //Читаем путь к модели
                                string pathModel = dWSheets[cnt].Cells[cnt2, 2].Text;
                                pathModel = WorkWithModelHelp.GetRightPath(pathModel);
                                bool existModel = false;
                                // The name and path are normalized before the existence check, so
                                // the check uses the same values that are stored.
                                if (HelpWorkWithModels.CheckExistModel(pathModel, nameModel)) existModel = true;
                                //Читаем Координаты
                                string coord = dWSheets[cnt].Cells[cnt2, 3].Text;
                                //Читаем по координатам или по базовой точке
                                string coordTo = dWSheets[cnt].Cells[cnt2, 4].Text;
                                //Если 1 - то связь закрепляется
                                bool pinned = false;
                                string stringPinned = dWSheets[cnt].Cells[cnt2, 5].Text;
                                // Only the exact text "1" pins the link. "Да" or "TRUE" leave it
                                // unpinned.
                                if (stringPinned == "1") pinned = true;
                                //Добавляем данные в общий список
                                ListInfoAddOrUpdateModel.Add(new InfoAddOrUpdateModel(nameModel, pathModel, coord, coordTo, pinned, existModel)); //Добавляем информацию о модели в список со всеми моделями
                                cnt2++;
                            }
                        }
                        cnt++;
                    }
                    dApp.Quit();
                }
                catch
                {
                    MessageBox.Show(TR.GT("Не удалось открыть документ Excel!"));
                    ListInfoAddOrUpdateModel.Clear();
                    chlbxModels.Items.Clear();
                    return;
                }
            }
            //>>----Читаем формат csv-------------
            if (indFormat == 2)
            {
                // The file is decoded as Windows-1251 and split on CRLF or bare LF line endings.
                string[] readedStrings = System.IO.File.ReadAllText(tbx1.Text, System.Text.Encoding.GetEncoding(1251)).Split(
                    new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                //Перебираем каждую строку
                foreach (string line in readedStrings)
                {
                    // Fields follow the same order as the Excel columns, separated by ";".
                    string[] items = line.Split(';');
                    //5 параметров записаны через ;
                    if (items.Length > 1)
                    {
                        string nameModel = items[0];//Имя модели rvt
                        nameModel = WorkWithModelHelp.EnsureRvtExtension(nameModel);
                        string pathModel = items[1];//Путь до модели
                        pathModel = WorkWithModelHelp.GetRightPath(pathModel);
                        bool existModel = false;
                        if (HelpWorkWithModels.CheckExistModel(pathModel, nameModel)) existModel = true;
                        string coord = "";//Координаты
                        // Missing trailing fields default to empty text and no pin. For example,
                        // "A.rvt;C:\M;;1" gives empty coordinates, mode "1" and pinned false.
                        if (items.Length > 2) coord = items[2];
                        string coordTo = "";//По базовой точке или по общим
                        if (items.Length > 3) coordTo = items[3];
                        bool pinned = false;//Закрепить связь
                        if (items.Length > 4 && items[4] == "1") pinned = true;
                        ListInfoAddOrUpdateModel.Add(
                            new InfoAddOrUpdateModel(
                                nameModel,
                                pathModel,
                                coord,
                                coordTo,
                                pinned, existModel));
                    }
                }
            }
            //Добавляем информацию в список моделей
            chlbxModels.Items.Clear();
            // One item is added per entry, in list order, which keeps the index alignment that the
            // constructor and the closing handler depend on.
            foreach (InfoAddOrUpdateModel item in ListInfoAddOrUpdateModel)
            {
                // Models that were not found stay listed but get a translated not-found suffix, so
                // the item text then differs from nameModel.
                if (item.existModel == true) chlbxModels.Items.Add(item.nameModel);//Существующая модель
				else chlbxModels.Items.Add(item.nameModel + TR.GT(" ("+TR.GT("Модель не найдена!")+ ")"));
			}
        }

        /// <summary>
        /// Disposes designer components, which are null here because no component container is
        /// created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls. Both btnAddLinks and brnReloadLinks have
        /// DialogResult.OK, so either one closes the form when shown as a dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbx1 = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnAddLinks = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxNameSheet = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.brnReloadLinks = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbCoordinates = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.chlbxModels = new System.Windows.Forms.CheckedListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.btnDownloadExample = new System.Windows.Forms.Button();
            this.chbxCreateWorkset = new System.Windows.Forms.CheckBox();
            this.chbxPinLink = new System.Windows.Forms.CheckBox();
            this.chbxUnloadLink = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxWorkSets = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // tbx1
            // 
            this.tbx1.Location = new System.Drawing.Point(16, 42);
            this.tbx1.Margin = new System.Windows.Forms.Padding(4);
            this.tbx1.Name = "tbx1";
            this.tbx1.Size = new System.Drawing.Size(285, 23);
            this.tbx1.TabIndex = 5;
            this.tbx1.TextChanged += new System.EventHandler(this.tbx1_TextChanged);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(308, 31);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(120, 31);
            this.btnSelect.TabIndex = 6;
            this.btnSelect.Text = "Обзор";
            this.btnSelect.UseVisualStyleBackColor = true;
            // 
            // btnAddLinks
            // 
            this.btnAddLinks.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAddLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnAddLinks.Location = new System.Drawing.Point(16, 319);
            this.btnAddLinks.Margin = new System.Windows.Forms.Padding(4);
            this.btnAddLinks.Name = "btnAddLinks";
            this.btnAddLinks.Size = new System.Drawing.Size(192, 52);
            this.btnAddLinks.TabIndex = 7;
            this.btnAddLinks.Text = "Добавить  связи";
            this.btnAddLinks.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 20);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(253, 15);
            this.label1.TabIndex = 8;
            this.label1.Text = "Выберите XLSX или CSV с составом моделей";
            // 
            // cbxNameSheet
            // 
            this.cbxNameSheet.FormattingEnabled = true;
            this.cbxNameSheet.Location = new System.Drawing.Point(16, 85);
            this.cbxNameSheet.Margin = new System.Windows.Forms.Padding(4);
            this.cbxNameSheet.Name = "cbxNameSheet";
            this.cbxNameSheet.Size = new System.Drawing.Size(153, 23);
            this.cbxNameSheet.TabIndex = 9;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 68);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 15);
            this.label2.TabIndex = 8;
            this.label2.Text = "Выберите лист";
            // 
            // brnReloadLinks
            // 
            this.brnReloadLinks.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.brnReloadLinks.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.brnReloadLinks.Location = new System.Drawing.Point(237, 319);
            this.brnReloadLinks.Margin = new System.Windows.Forms.Padding(4);
            this.brnReloadLinks.Name = "brnReloadLinks";
            this.brnReloadLinks.Size = new System.Drawing.Size(192, 52);
            this.brnReloadLinks.TabIndex = 10;
            this.brnReloadLinks.Text = "Обновить  связи";
            this.brnReloadLinks.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 113);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.MaximumSize = new System.Drawing.Size(180, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(179, 30);
            this.label4.TabIndex = 13;
            this.label4.Text = "Выберите координаты вставки связи";
            // 
            // cmbCoordinates
            // 
            this.cmbCoordinates.FormattingEnabled = true;
            this.cmbCoordinates.Location = new System.Drawing.Point(16, 146);
            this.cmbCoordinates.Margin = new System.Windows.Forms.Padding(4);
            this.cmbCoordinates.Name = "cmbCoordinates";
            this.cmbCoordinates.Size = new System.Drawing.Size(153, 23);
            this.cmbCoordinates.TabIndex = 14;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(436, 319);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(94, 19);
            this.checkBox1.TabIndex = 29;
            this.checkBox1.Text = "Выбрать все";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // chlbxModels
            // 
            this.chlbxModels.CheckOnClick = true;
            this.chlbxModels.FormattingEnabled = true;
            this.chlbxModels.Location = new System.Drawing.Point(436, 20);
            this.chlbxModels.Name = "chlbxModels";
            this.chlbxModels.Size = new System.Drawing.Size(347, 292);
            this.chlbxModels.TabIndex = 28;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(433, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(106, 15);
            this.label6.TabIndex = 27;
            this.label6.Text = "Выберите модели";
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
            this.btnYouTube.Location = new System.Drawing.Point(740, 345);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 30;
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
            this.btnGuide.Location = new System.Drawing.Point(703, 345);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 35;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // btnDownloadExample
            // 
            this.btnDownloadExample.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDownloadExample.BackColor = System.Drawing.SystemColors.Control;
            this.btnDownloadExample.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnDownloadExample.FlatAppearance.BorderSize = 0;
            this.btnDownloadExample.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDownloadExample.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDownloadExample.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDownloadExample.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDownloadExample.Image = global::SolraTro.Properties.Resources.BS_excel_download_color;
            this.btnDownloadExample.Location = new System.Drawing.Point(665, 345);
            this.btnDownloadExample.Name = "btnDownloadExample";
            this.btnDownloadExample.Size = new System.Drawing.Size(32, 32);
            this.btnDownloadExample.TabIndex = 36;
            this.btnDownloadExample.UseVisualStyleBackColor = false;
            // 
            // chbxCreateWorkset
            // 
            this.chbxCreateWorkset.Location = new System.Drawing.Point(191, 69);
            this.chbxCreateWorkset.MaximumSize = new System.Drawing.Size(200, 0);
            this.chbxCreateWorkset.Name = "chbxCreateWorkset";
            this.chbxCreateWorkset.Size = new System.Drawing.Size(200, 40);
            this.chbxCreateWorkset.TabIndex = 37;
            this.chbxCreateWorkset.Text = "Создавать рабочий набор, если не найден в модели";
            this.chbxCreateWorkset.UseVisualStyleBackColor = true;
            // 
            // chbxPinLink
            // 
            this.chbxPinLink.AutoSize = true;
            this.chbxPinLink.Location = new System.Drawing.Point(191, 113);
            this.chbxPinLink.MaximumSize = new System.Drawing.Size(250, 0);
            this.chbxPinLink.Name = "chbxPinLink";
            this.chbxPinLink.Size = new System.Drawing.Size(202, 19);
            this.chbxPinLink.TabIndex = 38;
            this.chbxPinLink.Text = "Закреплять связь после вставки";
            this.chbxPinLink.UseVisualStyleBackColor = true;
            // 
            // chbxUnloadLink
            // 
            this.chbxUnloadLink.AutoSize = true;
            this.chbxUnloadLink.Location = new System.Drawing.Point(191, 146);
            this.chbxUnloadLink.MaximumSize = new System.Drawing.Size(200, 0);
            this.chbxUnloadLink.Name = "chbxUnloadLink";
            this.chbxUnloadLink.Size = new System.Drawing.Size(196, 19);
            this.chbxUnloadLink.TabIndex = 39;
            this.chbxUnloadLink.Text = "Выгрузить связь после вставки";
            this.chbxUnloadLink.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 177);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.MaximumSize = new System.Drawing.Size(400, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(361, 30);
            this.label3.TabIndex = 12;
            this.label3.Text = "Напишите через запятую слова, которые есть в имени рабочих наборов связи, которые" +
    " нужно закрыть при загрузке";
            // 
            // tbxWorkSets
            // 
            this.tbxWorkSets.Location = new System.Drawing.Point(16, 221);
            this.tbxWorkSets.Margin = new System.Windows.Forms.Padding(4);
            this.tbxWorkSets.Multiline = true;
            this.tbxWorkSets.Name = "tbxWorkSets";
            this.tbxWorkSets.Size = new System.Drawing.Size(412, 89);
            this.tbxWorkSets.TabIndex = 11;
            // 
            // FrmAddLinks
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(792, 385);
            this.Controls.Add(this.chbxUnloadLink);
            this.Controls.Add(this.chbxPinLink);
            this.Controls.Add(this.chbxCreateWorkset);
            this.Controls.Add(this.btnDownloadExample);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.chlbxModels);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cmbCoordinates);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxWorkSets);
            this.Controls.Add(this.brnReloadLinks);
            this.Controls.Add(this.cbxNameSheet);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbx1);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnAddLinks);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmAddLinks";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Добавление/Обновление связей в модели";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FindChangeFrm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
