using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Microsoft.Data.SqlClient;

namespace LannoVo
{
    /// <summary>
    /// Окно коллизий: источник (отчёты Navisworks XML/HTML в папке, DorriTia XML или SQL Server), проверки,
    /// таблица коллизий выбранных проверок и действия над выбранными строками (показ, обработано, допустимая,
    /// ответственный, комментарий, история); выгрузка в Excel, статистика и настройки.
    /// Немодальное: показ элементов в Revit идёт через ClashManager (внешнее событие).
    /// </summary>
    public partial class FrmClash : BimForm
    {
        public Document doc;
        /// <summary>
        /// Строка подключения к серверу без каталога (как в FrmStatClash): каталог добавляют сами пользователи строки
        /// </summary>
        public string connectionString;
        public WorkSharingInfos workSharingInfos;
        public DateTime lastUpdateJournal;
        /// <summary>
        /// Все коллизии файлов DorriTia XML выбранной папки
        /// </summary>
        public DorriTiaXML allInfo;
        /// <summary>
        /// Все проверки источника (для выгрузки в Excel)
        /// </summary>
        public List<string> ListFilesNames = new List<string>();
        public List<ClashInfo> ListClashInfos = new List<ClashInfo>();

        public FrmClash(Document _doc)
        {
            doc = _doc;
            _designerSize = new Size(1100, 640);
            InitializeComponent();
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            cbxFormatWork.Items.AddRange(new object[] { TR.GT("XML из Navisworks"), TR.GT("HTML из Navisworks"), TR.GT("SQL Server"), TR.GT("DorriTia XML") });
            GARDELIX.Config config = new GARDELIX.Config("");
            cbxFormatWork.SelectedIndex = Math.Max(0, Math.Min(3, Convert.ToInt32(config.Read("FrmClashFormatWork", "1")) - 1));
            pathSimplePath.Text = config.Read("FrmClashPathFolder", "");
            tbxNameServer.Text = config.Read("FrmClashtbxNameServer", "");
            tbxPort.Text = config.Read("FrmClashtbxPort", "1433");
            tbxUserName.Text = config.Read("FrmClashtbxUserName", "");
            chbxAuthWindows.Checked = config.Read("FrmClashchbxAuthWindows", "Нет") == "Да";

            cbxFormatWork.SelectedIndexChanged += (sender, e) => { EnableControls(); GetAllSetsClashes(); };
            btnSelectSimpleFolder.Click += (sender, e) => { HelpForms.btnSelectFolder(pathSimplePath); GetAllSetsClashes(); };
            btnConnect.Click += (sender, e) => ConnectSQL();
            chbxAuthWindows.CheckedChanged += (sender, e) => EnableControls();
            cbxObjects.SelectedIndexChanged += (sender, e) => GetAllSetsClashes();
            cbx1.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(cbx1, chlbxSetsClash);
            btnLoad.Click += (sender, e) => FillTable();
            btnDone.Click += (sender, e) => MarkSelected((id1, id2) => WorkSharingClash.Done(id1, id2, true, pathSimplePath.Text, ref lastUpdateJournal, this));
            btnNotDone.Click += (sender, e) => MarkSelected((id1, id2) => WorkSharingClash.Done(id1, id2, false, pathSimplePath.Text, ref lastUpdateJournal, this));
            btnAcceptable.Click += (sender, e) => Acceptable(true);
            btnNotAcceptable.Click += (sender, e) => Acceptable(false);
            btnResponsible.Click += (sender, e) => { new FrmResponsible(this).ShowDialog(); FillTable(); };
            btnComment.Click += (sender, e) => { if (dgvTableClash.SelectedRows.Count > 0) new FrmAddComment(this).ShowDialog(); FillTable(); };
            btnStory.Click += (sender, e) => ShowStory();
            btnExcel.Click += (sender, e) => new FrmExportToExcelClash(this).ShowDialog();
            btnStat.Click += (sender, e) => new FrmStatClash().Show();
            btnSettings.Click += (sender, e) => { new FrmClashSetting().ShowDialog(); SetColumnsVisible(); };
            FormClosing += FrmClash_FormClosing;
            EnableControls();
            SetColumnsVisible();
            GetAllSetsClashes();
        }

        private void FrmClash_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            config.Write("FrmClashFormatWork", (cbxFormatWork.SelectedIndex + 1).ToString());
            config.Write("FrmClashPathFolder", pathSimplePath.Text);
            config.Write("FrmClashtbxNameServer", tbxNameServer.Text);
            config.Write("FrmClashtbxPort", tbxPort.Text);
            config.Write("FrmClashtbxUserName", tbxUserName.Text);
            config.Write("FrmClashchbxAuthWindows", chbxAuthWindows.Checked ? "Да" : "Нет");
        }

        bool IsSQL => cbxFormatWork.Text == TR.GT("SQL Server");

        private void EnableControls()
        {
            gbFolder.Enabled = !IsSQL;
            gbSQL.Enabled = IsSQL;
            tbxUserName.Enabled = tbxPassword.Enabled = !chbxAuthWindows.Checked;
        }

        /// <summary>
        /// Столбцы таблицы по настройкам FrmClashSetting (те же ключи и значения по умолчанию)
        /// </summary>
        public void SetColumnsVisible()
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            foreach (var c in new[] { ("image", "chbxImage", "Да"), ("nameFile", "chbxNameClashSet", "Да"), ("responsible", "chbxResponsible", "Да"),
                ("status", "chbxStatus", "Да"), ("distance", "chbxSize", "Нет"), ("tolerance", "chbxTolerance", "Нет"), ("id1", "chbxId1", "Да"),
                ("id2", "chbxId2", "Да"), ("name1", "chbxName1", "Да"), ("name2", "chbxName2", "Да"), ("numberNavis", "chbxNumberNWC", "Да"),
                ("model1", "chbxModel1", "Нет"), ("model2", "chbxModel2", "Нет") })
                dgvTableClash.Columns[c.Item1].Visible = config.Read("FrmClashSetting" + c.Item2, c.Item3) == "Да";
        }

        /// <summary>
        /// Проверки источника: имена файлов отчётов в папке, имена проверок в файлах DorriTia XML
        /// (все их коллизии - в allInfo) или проверки объекта на сервере
        /// </summary>
        public void GetAllSetsClashes()
        {
            List<string> values = new List<string>();
            if (!IsSQL)
            {
                if (string.IsNullOrEmpty(pathSimplePath.Text) || !Directory.Exists(pathSimplePath.Text)) return;
                string pass = cbxFormatWork.Text == TR.GT("HTML из Navisworks") ? "*.html" : "*.xml";
                List<string> files = Directory.GetFiles(pathSimplePath.Text, pass, SearchOption.AllDirectories)
                    .Where(x => Path.GetFileName(x) != WorkSharingClash.nameFileJournal).ToList();
                if (cbxFormatWork.Text == TR.GT("DorriTia XML"))
                {
                    allInfo = new DorriTiaXML(new List<DorriTiaXMlClash>());
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(DorriTiaXML));
                    // Файл, который не читается как DorriTia XML, пропускается
                    foreach (string file in files)
                        try
                        {
                            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
                                allInfo.ListDorriTiaXMlClash.AddRange(((DorriTiaXML)xmlSerializer.Deserialize(fs)).ListDorriTiaXMlClash);
                        }
                        catch { }
                    values = allInfo.ListDorriTiaXMlClash.Select(x => x.nameFile).Distinct().ToList();
                }
                else values = files.Select(x => Path.GetFileName(x)).Distinct().ToList();
            }
            else
            {
                if (string.IsNullOrEmpty(connectionString) || string.IsNullOrEmpty(cbxObjects.Text)) return;
                int error = 0;
                values = DataBase.GetChecksFromSQL(connectionString, ref error, cbxObjects.Text);
                if (error != 0) return;
            }
            values.Sort(new NameComparer());
            ListFilesNames = values;
            chlbxSetsClash.Items.Clear();
            chlbxSetsClash.Items.AddRange(values.ToArray());
        }

        /// <summary>
        /// Подключение к серверу: база и таблицы создаются, если их нет; список объектов
        /// </summary>
        private void ConnectSQL()
        {
            int error = 0;
            connectionString = "Server=" + tbxNameServer.Text + "," + tbxPort.Text + ";" +
                (chbxAuthWindows.Checked ? "Integrated Security=True;" : "User Id=" + tbxUserName.Text + ";Password=" + tbxPassword.Text + ";");
            SqlConnection conn = DataBase.OpenConnectDB(connectionString, ref error);
            if (error == 1)
            {
                MessageBox.Show(TR.GT("Не удалось подключиться к SQL серверу! Проверьте все настройки для подключения"));
                return;
            }
            if (!DataBase.CheckExistDB(DataBase.nameDBClash, conn)) DataBase.CreateDB(DataBase.nameDBClash, conn, ref error);
            DataBase.CloseConnectDB(conn);
            conn = DataBase.OpenConnectDB(connectionString + "Initial Catalog=" + DataBase.nameDBClash + ";", ref error);
            if (error == 0) DataBase.CheckTables(conn, ref error);
            if (error == 1)
            {
                MessageBox.Show(TR.GT("Не удалось создать таблицу на SQL сервере! Проверьте права доступа для пользователя!"));
                return;
            }
            cbxObjects.Items.Clear();
            cbxObjects.Items.AddRange(DataBase.GetListFromDB("SELECT DISTINCT nameObject FROM " + DataBase.nameTableClash, conn, 0).ToArray());
            DataBase.CloseConnectDB(conn);
        }

        /// <summary>
        /// Таблица коллизий отмеченных проверок с данными журнала (ответственный, обработано, допустимая)
        /// </summary>
        public void FillTable()
        {
            List<string> checks = chlbxSetsClash.CheckedItems.Cast<string>().ToList();
            ListClashInfos = HelperClash.GetAllClashInfos(checks, cbxFormatWork.Text, pathSimplePath.Text, doc, out workSharingInfos, allInfo, lastUpdateJournal, connectionString, cbxObjects.Text);
            if (workSharingInfos?.ListWorkSharingInfo == null) workSharingInfos = new WorkSharingInfos(new List<WorkSharingInfo>());
            dgvTableClash.Rows.Clear();
            int number = 1;
            foreach (ClashInfo info in ListClashInfos)
            {
                string id1 = info.ElementIds.Count > 0 ? info.ElementIds[0] : "", id2 = info.ElementIds.Count > 1 ? info.ElementIds[1] : "";
                WorkSharingInfo ws = WorkSharingClash.GetInfoByTwoIds(workSharingInfos, id1, id2);
                Image image = null;
                // Картинка читается в память, чтобы файл отчёта не оставался занятым
                if (!string.IsNullOrEmpty(info.pathImage) && File.Exists(info.pathImage))
                    try { image = new Bitmap(new MemoryStream(File.ReadAllBytes(info.pathImage))); } catch { }
                dgvTableClash.Rows.Add(number++, image, info.nameFile, info.numberNavis, id1, info.ElementCats.FirstOrDefault(), info.Models?.FirstOrDefault(),
                    id2, info.ElementCats.Skip(1).FirstOrDefault(), info.Models?.Skip(1).FirstOrDefault(), info.status, info.level?.Name,
                    Math.Round(info.distance, 1), Math.Round(info.tolerance, 1), ws?.responsible?.responsible,
                    ws?.done?.typeDone == TypeDone.Yes ? TR.GT("Да") : "", ws?.acceptable?.typeAcceptable == TypeAcceptable.Yes ? TR.GT("Да") : "", info.point);
            }
        }

        private void MarkSelected(Action<string, string> action)
        {
            foreach (DataGridViewRow row in dgvTableClash.SelectedRows)
                action(row.Cells["id1"].Value.ToString(), row.Cells["id2"].Value.ToString());
            FillTable();
        }

        /// <summary>
        /// Допустимая: с типовым комментарием из настроек - без вопроса, иначе комментарий вводится в FrmAcceptable
        /// </summary>
        private void Acceptable(bool isChecked)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            if (isChecked && config.Read("FrmClashSettingchbxTemplateAcsessClash", "Нет") == "Да")
                FrmAcceptable.CreateAccessibleMain(this, true, config.Read("FrmClashSettingtbxTemplateAnswerAccessClash", ""));
            else new FrmAcceptable(this, isChecked).ShowDialog();
            FillTable();
        }

        private void ShowStory()
        {
            if (dgvTableClash.SelectedRows.Count == 0) return;
            DataGridViewRow row = dgvTableClash.SelectedRows[0];
            WorkSharingInfo ws = WorkSharingClash.GetInfoByTwoIds(workSharingInfos, row.Cells["id1"].Value.ToString(), row.Cells["id2"].Value.ToString());
            if (ws == null) MessageBox.Show(TR.GT("У коллизии нет истории"));
            else new FrmStoryClash(ws, this).ShowDialog();
        }

        /// <summary>
        /// Элементы выбранных строк, которые есть в документе, и точка первой строки
        /// </summary>
        public List<ElementId> GetSelectedIds()
        {
            List<ElementId> ids = new List<ElementId>();
            foreach (DataGridViewRow row in dgvTableClash.SelectedRows)
                foreach (string name in new[] { "id1", "id2" })
                    if (long.TryParse(row.Cells[name].Value?.ToString(), out long id) && doc.GetElement(new ElementId(id)) != null)
                        ids.Add(new ElementId(id));
            return ids;
        }
    }
}
