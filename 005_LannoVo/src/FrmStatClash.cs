/*
 * Shows how clash counts per check name change over time, as one line series per check on a chart.
 * The user picks a source in cbxFormatWork: for the three file formats a folder tree is scanned
 * and the check names found are listed in chlbxSetsClash. For SQL Server, ConnectSQL builds
 * connectionString, makes sure the database and tables exist and fills cbxObjects, and picking an
 * object lists the checks stored for it. Checking names runs FillClashInfos, which loads
 * ListClashInfos and then calls UpdateStat to redraw the chart and the last-value label,
 * optionally limited to a date range. Settings are read from config in the constructor and written
 * back on FormClosing.
 */
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;

namespace LannoVo
{
    /// <summary>
    /// UpdateStat only reads ListClashInfos, so changing the period or radio buttons redraws
    /// without reloading files or the database.
    /// </summary>
    public class FrmStatClash : BimForm
    {
        /// <summary>
        /// Server and credential part of the SQL connection string without a catalog; assigned only
        /// in ConnectSQL, and each database use appends Initial Catalog to it. It is null until a
        /// connection is attempted, which FillClashInfos checks before querying.
        /// </summary>
        public string connectionString;
        /// <summary>
        /// Records loaded by FillClashInfos and drawn by UpdateStat; replaced by a new list on
        /// every load and null before the first one.
        /// </summary>
        public List<ClashInfoStat> ListClashInfos;
        /// <summary>
        /// Sharing data reread from the folder on each file-based load; lastUpdateJournal below is
        /// passed by ref to the same call, so its value carries over between loads on this form.
        /// </summary>
        public WorkSharingInfos workSharingInfos;
        public DateTime lastUpdateJournal;
        public CheckedListBox chlbxSetsClash;
        private GroupBox gbSQL;
        public ComboBox cbxObjects;
        private Label label7;
        public CheckBox chbxAuthWindows;
        private Label label4;
        private TextBox tbxPassword;
        private Label label3;
        private TextBox tbxUserName;
        public Button btnConnect;
        private Label label5;
        private TextBox tbxPort;
        private Label label6;
        private TextBox tbxNameServer;
        private GroupBox gbXMLorHTML_NWC;
        public Button btnSelectSimpleFolder;
        public TextBox pathSimplePath;
        private Label label1;
        public ComboBox cbxFormatWork;
        public CheckBox cbx1;
        public Chart chrt1;
        private Label lblLast;
        public RadioButton rbtAll;
        public RadioButton rbtPeriod;
        public DateTimePicker dtStart;
        private Label lblEnd;
        public DateTimePicker dtEnd;
        public Label lblStart;
        private GroupBox groupBox1;
        /// <summary>
        /// Failure flag filled through ref by DataBase.OpenConnectDB, where 1 means the connection
        /// failed; reset to 0 before use so an earlier failure is not read again.
        /// </summary>
        private int error = 0;
        private IContainer components = null;

        /// <summary>
        /// Handlers are wired before the settings are restored, so setting cbxFormatWork.Text, the
        /// radio buttons and chbxAuthWindows from config already runs EnableControls,
        /// GelAllSetsClashes and UpdateStat.
        /// </summary>
        public FrmStatClash()
        {
            _designerSize = new System.Drawing.Size(1388, 778);//или любой другой размер
            InitializeComponent();
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            // On a format change the matching group box is enabled first, then the check list is
            // rebuilt; false means SQL mode does not query until an object is chosen.
            cbxFormatWork.SelectedIndexChanged += (sender, e) => EnableControls();
            cbxFormatWork.SelectedIndexChanged += (sender, e) => GelAllSetsClashes(false);
            // Handlers run in the order added, so the folder is chosen before the list is rebuilt
            // from it.
            btnSelectSimpleFolder.Click += (sender, e) => HelpForms.btnSelectFolder(pathSimplePath);
            btnSelectSimpleFolder.Click += (sender, e) => GelAllSetsClashes(false);
            btnConnect.Click += (sender, e) => ConnectSQL();
            // The only caller passing true, so SQL check names load only when an object name is
            // picked.
            cbxObjects.SelectedIndexChanged += (sender, e) => GelAllSetsClashes(true);
            // The select-all box first updates the checks through HelpForms, then reloads data for
            // the new checked set.
            cbx1.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(cbx1, chlbxSetsClash);
            cbx1.CheckedChanged += (sender, e) => FillClashInfos();
            // With CheckOnClick set, a click on an item both selects and toggles it, and the data
            // is reloaded on the selection change.
            chlbxSetsClash.SelectedIndexChanged += (sender, e) => FillClashInfos();
            // Range changes only redraw from ListClashInfos; switching between the two radio
            // buttons raises CheckedChanged on both, so UpdateStat runs twice.
            rbtAll.CheckedChanged += (sender, e) => UpdateStat();
            rbtPeriod.CheckedChanged += (sender, e) => UpdateStat();
            dtStart.ValueChanged += (sender, e) => UpdateStat();
            dtEnd.ValueChanged += (sender, e) => UpdateStat();
            rbtAll.CheckedChanged += (sender, e) => EnableControls();
            rbtPeriod.CheckedChanged += (sender, e) => EnableControls();
            chbxAuthWindows.CheckedChanged += (sender, e) => EnableControls();
            // Items are the translated labels, and every later format test compares
            // cbxFormatWork.Text with the same TR.GT result, so the label text acts as the format
            // key.
            cbxFormatWork.Items.AddRange(new object[]
            {
                TR.GT("XML из Navisworks"),
                TR.GT("HTML из Navisworks"),
                TR.GT("SQL Server"),
                TR.GT("DorriTia XML")
            });
            // The format is stored as a number 1 to 4 in the order of the items above; any other
            // value leaves the combo box empty and neither group box gets enabled by the event.
            GARDELIX.Config config = new GARDELIX.Config("");
            string formatWork = config.Read("FrmStatClashFormatWork", "1");
            if (formatWork == "1")
                cbxFormatWork.Text = TR.GT("XML из Navisworks");
            if (formatWork == "2")
                cbxFormatWork.Text = TR.GT("HTML из Navisworks");
            if (formatWork == "3")
                cbxFormatWork.Text = TR.GT("SQL Server");
            if (formatWork == "4")
                cbxFormatWork.Text = TR.GT("DorriTia XML");
            tbxNameServer.Text = config.Read("FrmStatClashtbxNameServer", "");
            tbxPort.Text = config.Read("FrmStatClashtbxPort", "1433");
            tbxUserName.Text = config.Read("FrmStatClashtbxUserName", "");
            // The password is stored encrypted for the current Windows user. A value that does not
            // decrypt, such as a plain password saved by an earlier version, is used as it is.
            tbxPassword.Text = config.Read("FrmStatClashtbxPassword", "");
            try { tbxPassword.Text = Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(tbxPassword.Text), null, DataProtectionScope.CurrentUser)); }
            catch { }
            // Only the exact stored value "Да" turns Windows authentication on; the default and
            // any other value leave it off.
            if (config.Read("FrmStatClashhbxAuthWindows", "Нет") == "Да")
                chbxAuthWindows.Checked = true;
            else
                chbxAuthWindows.Checked = false;
            pathSimplePath.Text = config.Read("FrmStatClashPathFolder", "");
            // 1 selects the whole range and 2 a period; any other value leaves neither checked,
            // which UpdateStat treats as the whole range.
            string formatTime = config.Read("FrmStatClashFormatTime", "1");
            if (formatTime == "1")
                rbtAll.Checked = true;
            if (formatTime == "2")
                rbtPeriod.Checked = true;
            // Needed after the path is restored: the format event above fired while pathSimplePath
            // was still empty, so GelAllSetsClashes returned without listing anything.
            GelAllSetsClashes(false);
        }

        /// <summary>
        /// Writes back every setting the constructor reads, with the same keys and the same 1-to-4
        /// and 1-or-2 codes, plus the window position as X and Y. If the format or time choice
        /// matches no code, the stored value is left as it was.
        /// </summary>
        private void FrmStatClash_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            if (cbxFormatWork.Text == TR.GT("XML из Navisworks"))
                config.Write("FrmStatClashFormatWork", "1");
            if (cbxFormatWork.Text == TR.GT("HTML из Navisworks"))
                config.Write("FrmStatClashFormatWork", "2");
            if (cbxFormatWork.Text == TR.GT("SQL Server"))
                config.Write("FrmStatClashFormatWork", "3");
            if (cbxFormatWork.Text == TR.GT("DorriTia XML"))
                config.Write("FrmStatClashFormatWork", "4");
            config.Write("FrmStatClashtbxNameServer", tbxNameServer.Text);
            config.Write("FrmStatClashtbxPort", tbxPort.Text);
            config.Write("FrmStatClashtbxUserName", tbxUserName.Text);
            // The password is encrypted for the current Windows user and stored as Base64, the
            // reverse of the constructor's decode; an empty password is encrypted too.
            config.Write("FrmStatClashtbxPassword", Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(tbxPassword.Text), null, DataProtectionScope.CurrentUser)));
            if (chbxAuthWindows.Checked)
                config.Write("FrmStatClashhbxAuthWindows", "Да");
            else
                config.Write("FrmStatClashhbxAuthWindows", "Нет");
            config.Write("FrmStatClashPathFolder", pathSimplePath.Text);
            if (rbtAll.Checked)
                config.Write("FrmStatClashFormatTime", "1");
            if (rbtPeriod.Checked)
                config.Write("FrmStatClashFormatTime", "2");
        }

        /// <summary>
        /// Sets enabled states from three separate choices: the format picks one of the two group
        /// boxes, Windows authentication disables the credential boxes, and the whole-range option
        /// disables the date pickers and their labels. Any format other than the three file
        /// formats, including an empty one, enables the SQL group.
        /// </summary>
        public void EnableControls()
        {
            if (cbxFormatWork.Text == TR.GT("XML из Navisworks") || cbxFormatWork.Text == TR.GT("HTML из Navisworks") || cbxFormatWork.Text == TR.GT("DorriTia XML"))
            {
                gbXMLorHTML_NWC.Enabled = true;
                gbSQL.Enabled = false;
            }
            else
            {
                gbXMLorHTML_NWC.Enabled = false;
                gbSQL.Enabled = true;
            }
            if(chbxAuthWindows.Checked)
            {
                tbxUserName.Enabled = false;
                tbxPassword.Enabled = false;
            }
            else
            {
                tbxUserName.Enabled = true;
                tbxPassword.Enabled = true;
            }
            if (rbtAll.Checked)
            {
                lblStart.Enabled = false;
                lblEnd.Enabled = false;
                dtStart.Enabled = false;
                dtEnd.Enabled = false;
            }
            else
            {
                lblStart.Enabled = true;
                lblEnd.Enabled = true;
                dtStart.Enabled = true;
                dtEnd.Enabled = true;
            }
        }

        /// <summary>
        /// Refills chlbxSetsClash with the check names for the current format. File formats scan
        /// the folder and all subfolders; SQL mode queries only when fromSQL is true, so format or
        /// folder changes leave the SQL list as it is. An empty or missing folder returns before
        /// clearing, keeping the old list.
        /// </summary>
        public void GelAllSetsClashes(bool fromSQL)
        {
            if (cbxFormatWork.Text == TR.GT("XML из Navisworks") || cbxFormatWork.Text == TR.GT("HTML из Navisworks") || cbxFormatWork.Text == TR.GT("DorriTia XML"))
            {
                if (string.IsNullOrEmpty(pathSimplePath.Text)) return;
                if (!Directory.Exists(pathSimplePath.Text)) return;
                chlbxSetsClash.Items.Clear();//clear
                if (cbxFormatWork.Text == TR.GT("XML из Navisworks") || cbxFormatWork.Text == TR.GT("HTML из Navisworks"))
                {
                    string pass = "";
                    if (cbxFormatWork.Text == TR.GT("XML из Navisworks"))
                        pass = "*.xml";
                    if (cbxFormatWork.Text == TR.GT("HTML из Navisworks"))
                        pass = "*.html";
                    // Paths are cut to file names and deduplicated, and the journal file is
                    // dropped, so a/r1.xml and b/r1.xml show as one item r1.xml.
                    List<string> res = Directory.GetFiles(pathSimplePath.Text, pass, SearchOption.AllDirectories).ToList();
                    List<string> values = res
                        .Where(x => Path.GetFileName(x) != WorkSharingClash.nameFileJournal)
                        .Select(x => Path.GetFileName(x))
                        .Distinct().ToList();
                    values.Sort(new NameComparer());
                    chlbxSetsClash.Items.AddRange(values.ToArray());
                }
                if (cbxFormatWork.Text == TR.GT("DorriTia XML"))
                {
                    string pass = "";
                    pass = "*.xml";
                    List<string> res = Directory.GetFiles(pathSimplePath.Text, pass, SearchOption.AllDirectories).ToList();
                    // Full paths are kept here because each file is opened and parsed rather than
                    // just listed.
                    List<string> dorriTiaZip = res
                        .Where(x => Path.GetFileName(x) != WorkSharingClash.nameFileJournal)
                        .Select(x => x)
                        .Distinct().ToList();
                    // Shows a message and stops when the folder tree has no XML file at all; the
                    // list was already cleared above.
                    if (res.Count == 0)
                    {
                        System.Windows.Forms.MessageBox.Show(TR.GT("В выбранной папке нет файла XML DorriTia!"));
                        return;
                    }
                    List<string> listNameFileOld = new List<string>();
                    // Each file is deserialized as DorriTiaXML and adds the nameFile values of its
                    // clashes, so the list shows those names, not XML file names. A file that
                    // fails to load or parse is skipped by the empty catch.
                    foreach (var fileName in dorriTiaZip)
                    {
                        DorriTiaXML dorriTiaXML = null;
                        try
                        {
                            XmlSerializer xmlSerializer = new XmlSerializer(typeof(DorriTiaXML));
                            using (FileStream file = new FileStream(fileName, FileMode.OpenOrCreate))
                            {
                                dorriTiaXML = xmlSerializer.Deserialize(file) as DorriTiaXML;
                                file.Close();
                            }
                            listNameFileOld.AddRange(dorriTiaXML.ListDorriTiaXMlClash.Select(x => x.nameFile).Distinct().ToList().ToArray());
                        }
                        catch { }
                    }
                    // Names repeated across several files are merged before sorting.
                    listNameFileOld = listNameFileOld.Distinct().ToList();
                    listNameFileOld.Sort(new NameComparer());
                    chlbxSetsClash.Items.AddRange(listNameFileOld.ToArray());
                }
            }
            else
            {
                if (fromSQL)
                {
                    // Appends the catalog to the base string from ConnectSQL; a null
                    // connectionString is concatenated as empty text.
                    string cs = connectionString + "Initial Catalog=" + DataBase.nameDBClash + ";";
                    error = 0;
                    SqlConnection conn = DataBase.OpenConnectDB(cs, ref error);
                    if (error == 1)
                    {
                        System.Windows.MessageBox.Show(TR.GT("Не удалось подключиться к SQL серверу! Проверьте все настройки для подключения"));
                        return;
                    }
                    // Single quotes in the object name are doubled so it stays inside the N'...'
                    // literal, for example Block'A becomes Block''A; the N prefix makes it a
                    // Unicode literal.
                    List<string> values = DataBase.GetListFromDB("SELECT DISTINCT nameCheck FROM " + DataBase.nameTableStat + @" WHERE nameObject = N'" + cbxObjects.Text.Replace("'", "''") + @"'", conn, 0);
                    values.Sort(new NameComparer());
                    chlbxSetsClash.Items.Clear();
                    chlbxSetsClash.Items.AddRange(values.ToArray());
                    DataBase.CloseConnectDB(conn);
                }
            }
        }

        /// <summary>
        /// Builds connectionString from the form and connects in two steps: first to the server
        /// without a catalog, creating the clash database when absent, then with Initial Catalog to
        /// check the tables and read the object names. Each failure shows a message and returns,
        /// while connectionString stays assigned.
        /// </summary>
        private void ConnectSQL()
        {
            // Local flag that shadows the error field and is reused by each step below.
            int error = 0;
            // Both forms end with a semicolon so Initial Catalog can be appended directly; for
            // example server srv, port 1433 and Windows authentication give
            // Server=srv,1433;Integrated Security=True;.
            if (!chbxAuthWindows.Checked)
                connectionString = "Server=" + tbxNameServer.Text + "," + tbxPort.Text + ";User Id=" + tbxUserName.Text + ";Password=" + tbxPassword.Text + ";";
            else
                connectionString = "Server=" + tbxNameServer.Text + "," + tbxPort.Text + ";Integrated Security=True;";
            SqlConnection conn = DataBase.OpenConnectDB(connectionString, ref error);
            if (error == 1)
            {
                System.Windows.MessageBox.Show(TR.GT("Не удалось подключиться к SQL серверу! Проверьте все настройки для подключения"));
                return;
            }
            bool isExisDB = DataBase.CheckExistDB(DataBase.nameDBClash, conn);
            if (!isExisDB)
            {
                DataBase.CreateDB(DataBase.nameDBClash, conn, ref error);
                if (error == 1)
                {
                    System.Windows.MessageBox.Show(TR.GT("Не удалось создать базу данных на SQL сервере! Проверьте права доступа для пользователя!"));
                    return;
                }
            }
            // The server-level connection is closed and reopened with the catalog so the table
            // check and the object query run inside the clash database.
            DataBase.CloseConnectDB(conn);
            string cs = connectionString + "Initial Catalog=" + DataBase.nameDBClash + ";";
            conn = DataBase.OpenConnectDB(cs, ref error);
            DataBase.CheckTables(conn, ref error);
            if (error == 1)
            {
                System.Windows.MessageBox.Show(TR.GT("Не удалось создать таблицу на SQL сервере! Проверьте права доступа для пользователя!"));
                return;
            }
            System.Windows.MessageBox.Show(TR.GT("Соединение с SQL сервером устанолено!"));
            // Object names come from the clash table, while GelAllSetsClashes reads check names
            // from the stat table.
            List<string> values = DataBase.GetListFromDB("SELECT DISTINCT nameObject FROM " + DataBase.nameTableClash, conn, 0);
            cbxObjects.Items.Clear();
            cbxObjects.Items.AddRange(values.ToArray());
            DataBase.CloseConnectDB(conn);
            cbxObjects.Enabled = true;
        }

        /// <summary>
        /// Rebuilds ListClashInfos from the checked names and redraws. It always starts from a new
        /// empty list, so unchecking everything clears the chart. File formats reread the sharing
        /// data from the folder and pass it to each reader; SQL mode needs at least one check and a
        /// connection string, and returns without redrawing when these are missing or the load
        /// reports an error.
        /// </summary>
        public void FillClashInfos()
        {
            List<string> listStrs = chlbxSetsClash.CheckedItems.Cast<string>().ToList();
            ListClashInfos = new List<ClashInfoStat>();
            if (cbxFormatWork.Text == TR.GT("XML из Navisworks") || cbxFormatWork.Text == TR.GT("HTML из Navisworks") | cbxFormatWork.Text == TR.GT("DorriTia XML"))
            {
                workSharingInfos = WorkSharingClash.GetWorkSharingInfos(pathSimplePath.Text, ref lastUpdateJournal);
                if (cbxFormatWork.Text == TR.GT("XML из Navisworks"))
                {
                    // Each checked report is read in turn and appends to the same list through
                    // ref.
                    foreach(var nameFileReport in listStrs)
                        SimpleXMLHelper.GetStatInfo(pathSimplePath.Text, nameFileReport, ref ListClashInfos, workSharingInfos);
                }
                if (cbxFormatWork.Text == TR.GT("HTML из Navisworks"))
                {
                    foreach(var nameFileReport in listStrs)
                        SimpleHTMLHelper.GetStatInfo(pathSimplePath.Text, nameFileReport, ref ListClashInfos, workSharingInfos);
                }
                if (cbxFormatWork.Text == TR.GT("DorriTia XML"))
                {
                    // DorriTia takes all checked names in one call.
                    SimpleDorriTiaXML.GetStatInfo(pathSimplePath.Text, ref ListClashInfos, workSharingInfos, listStrs);
                }
            }
            else
            {
                List<string> selChecks = chlbxSetsClash.CheckedItems.Cast<string>().ToList();
                if (selChecks.Count != 0)
                {
                    if (string.IsNullOrEmpty(connectionString)) return;
                    int error = 0;
                    // The object name and checked names select the records; a nonzero error
                    // returns before UpdateStat.
                    ListClashInfos = DataBase.GetStatInfo(connectionString, ref error, cbxObjects.Text, selChecks);
                    if (error != 0)
                    {
                        return;
                    }
                }
            }
            UpdateStat();
        }

        /// <summary>
        /// Clears the chart, then draws one line series per check name over the sorted distinct
        /// dates of the filtered records and writes each check's latest count into lblLast. A null
        /// or empty list leaves the chart empty and lblLast unchanged.
        /// </summary>
        public void UpdateStat()
        {
            chrt1.Series.Clear();
            if (ListClashInfos == null) return;
            if (ListClashInfos.Count == 0) return;
            List<ClashInfoStat> newList = new List<ClashInfoStat>();
            if (rbtPeriod.Checked)
            {
                DateTime dStart = dtStart.Value;
                DateTime dEnd = dtEnd.Value;
                // Both ends are inclusive and compare full DateTime values with the time of day
                // held by the pickers, so a record on the end day later than that time is left
                // out.
                newList = ListClashInfos.Where(x => x.dateTime >= dStart && x.dateTime <= dEnd).Select(x => x).ToList();
            }
            else
                newList = ListClashInfos.ToList();
            // All series share these dates, and each gets a point at every one of them so the
            // lines align.
            List<DateTime> listDateTime = newList.Select(x => x.dateTime).Distinct().ToList();
            listDateTime.Sort();
            List<string> listNames = newList.Select(x => x.nameCheck).Distinct().ToList();
            listNames.Sort(new NameComparer());
            foreach (string nameCheck in listNames)
            {
                System.Windows.Forms.DataVisualization.Charting.Series s1 = chrt1.Series.Add(nameCheck);
                s1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                s1.BorderWidth = 3;
                // A date with no record for this check repeats the previous count, and dates
                // before its first record get 0. Example: counts 5 and 3 on the first and third
                // dates with none on the second give points 5, 5, 3; a check first seen on the
                // second date starts with 0.
                int lastValue = 0;
                foreach (DateTime dt in listDateTime)
                {
                    // If several records share a date and check, the first in list order is used.
                    ClashInfoStat newInfo = newList.Where(x => x.dateTime == dt && x.nameCheck == nameCheck).FirstOrDefault();
                    if (newInfo != null)
                    {
                        s1.Points.AddXY(dt, newInfo.count);
                        lastValue = newInfo.count;
                    }
                    else
                        s1.Points.AddXY(dt, lastValue);
                }
            }
            foreach (System.Windows.Forms.DataVisualization.Charting.Series series in chrt1.Series)
            {
                // #VALX and #VALY are chart keywords replaced by each point's X and Y values in
                // the tooltip.
                series.ToolTip = series.Name + TR.GT("\nДата = #VALX, \nКол-во = #VALY");
            }
            string lastValues = "Последние значения\n";
            foreach (string nameCheck in listNames)
            {
                // The latest date is taken per check, not over all checks, so each line reports
                // its own last record inside the filtered range.
                DateTime maxDT = newList.Where(x => x.nameCheck == nameCheck).Select(x => x.dateTime).Max();
                lastValues += nameCheck + " - " + newList.Where(x => x.nameCheck == nameCheck && x.dateTime == maxDT).Select(x => x.count).FirstOrDefault().ToString() + TR.GT(" шт.\n");
            }
            lblLast.Text = lastValues;
        }

        /// <summary>
        /// Disposes the designer container when disposing, then the base form.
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
        /// Designer layout: chlbxSetsClash uses CheckOnClick, the chart gets one area with a
        /// day-based X axis and a series named Clash that UpdateStat clears on its first run, and
        /// FormClosing is hooked here rather than in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            chlbxSetsClash = new CheckedListBox();
            gbSQL = new GroupBox();
            cbxObjects = new ComboBox();
            label7 = new Label();
            chbxAuthWindows = new CheckBox();
            label4 = new Label();
            tbxPassword = new TextBox();
            label3 = new Label();
            tbxUserName = new TextBox();
            btnConnect = new Button();
            label5 = new Label();
            tbxPort = new TextBox();
            label6 = new Label();
            tbxNameServer = new TextBox();
            gbXMLorHTML_NWC = new GroupBox();
            btnSelectSimpleFolder = new Button();
            pathSimplePath = new TextBox();
            label1 = new Label();
            cbxFormatWork = new ComboBox();
            cbx1 = new CheckBox();
            chrt1 = new Chart();
            lblLast = new Label();
            rbtAll = new RadioButton();
            rbtPeriod = new RadioButton();
            dtStart = new DateTimePicker();
            lblStart = new Label();
            lblEnd = new Label();
            dtEnd = new DateTimePicker();
            groupBox1 = new GroupBox();
            gbSQL.SuspendLayout();
            gbXMLorHTML_NWC.SuspendLayout();
            ((ISupportInitialize)chrt1).BeginInit();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // chlbxSetsClash
            chlbxSetsClash.CheckOnClick = true;
            chlbxSetsClash.FormattingEnabled = true;
            chlbxSetsClash.Location = new System.Drawing.Point(6, 17);
            chlbxSetsClash.Name = "chlbxSetsClash";
            chlbxSetsClash.Size = new System.Drawing.Size(205, 418);
            chlbxSetsClash.TabIndex = 46;
            // gbSQL
            gbSQL.Controls.Add(cbxObjects);
            gbSQL.Controls.Add(label7);
            gbSQL.Controls.Add(chbxAuthWindows);
            gbSQL.Controls.Add(label4);
            gbSQL.Controls.Add(tbxPassword);
            gbSQL.Controls.Add(label3);
            gbSQL.Controls.Add(tbxUserName);
            gbSQL.Controls.Add(btnConnect);
            gbSQL.Controls.Add(label5);
            gbSQL.Controls.Add(tbxPort);
            gbSQL.Controls.Add(label6);
            gbSQL.Controls.Add(tbxNameServer);
            gbSQL.Location = new System.Drawing.Point(12, 163);
            gbSQL.Name = "gbSQL";
            gbSQL.Size = new System.Drawing.Size(205, 302);
            gbSQL.TabIndex = 59;
            gbSQL.TabStop = false;
            gbSQL.Text = "SQL Server";
            // cbxObjects
            cbxObjects.FormattingEnabled = true;
            cbxObjects.Location = new System.Drawing.Point(9, 272);
            cbxObjects.Name = "cbxObjects";
            cbxObjects.Size = new System.Drawing.Size(184, 23);
            cbxObjects.TabIndex = 22;
            // label7
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(6, 251);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(133, 15);
            label7.TabIndex = 21;
            label7.Text = "Выберите имя объекта";
            // chbxAuthWindows
            chbxAuthWindows.AutoSize = true;
            chbxAuthWindows.Location = new System.Drawing.Point(9, 195);
            chbxAuthWindows.Name = "chbxAuthWindows";
            chbxAuthWindows.Size = new System.Drawing.Size(149, 19);
            chbxAuthWindows.TabIndex = 20;
            chbxAuthWindows.Text = "Авторизация Windows";
            chbxAuthWindows.UseVisualStyleBackColor = true;
            // label4
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(6, 148);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(49, 15);
            label4.TabIndex = 19;
            label4.Text = "Пароль";
            // tbxPassword
            tbxPassword.Location = new System.Drawing.Point(9, 167);
            tbxPassword.Name = "tbxPassword";
            tbxPassword.Size = new System.Drawing.Size(184, 23);
            tbxPassword.TabIndex = 18;
            // label3
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(6, 109);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(109, 15);
            label3.TabIndex = 17;
            label3.Text = "Имя пользователя";
            // tbxUserName
            tbxUserName.Location = new System.Drawing.Point(9, 125);
            tbxUserName.Name = "tbxUserName";
            tbxUserName.Size = new System.Drawing.Size(184, 23);
            tbxUserName.TabIndex = 16;
            // btnConnect
            btnConnect.Location = new System.Drawing.Point(9, 218);
            btnConnect.Name = "btnConnect";
            btnConnect.Size = new System.Drawing.Size(127, 25);
            btnConnect.TabIndex = 15;
            btnConnect.Text = "Соединить";
            btnConnect.UseVisualStyleBackColor = true;
            // label5
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(6, 70);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(79, 15);
            label5.TabIndex = 14;
            label5.Text = "Введите порт";
            // tbxPort
            tbxPort.Location = new System.Drawing.Point(9, 86);
            tbxPort.Name = "tbxPort";
            tbxPort.Size = new System.Drawing.Size(184, 23);
            tbxPort.TabIndex = 13;
            // label6
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(6, 25);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(122, 15);
            label6.TabIndex = 12;
            label6.Text = "Введите имя сервера";
            // tbxNameServer
            tbxNameServer.Location = new System.Drawing.Point(9, 44);
            tbxNameServer.Name = "tbxNameServer";
            tbxNameServer.Size = new System.Drawing.Size(184, 23);
            tbxNameServer.TabIndex = 11;
            // gbXMLorHTML_NWC
            gbXMLorHTML_NWC.Controls.Add(btnSelectSimpleFolder);
            gbXMLorHTML_NWC.Controls.Add(pathSimplePath);
            gbXMLorHTML_NWC.Location = new System.Drawing.Point(12, 61);
            gbXMLorHTML_NWC.Name = "gbXMLorHTML_NWC";
            gbXMLorHTML_NWC.Size = new System.Drawing.Size(205, 96);
            gbXMLorHTML_NWC.TabIndex = 58;
            gbXMLorHTML_NWC.TabStop = false;
            gbXMLorHTML_NWC.Text = "XML или HTML Navisworks";
            // btnSelectSimpleFolder
            btnSelectSimpleFolder.Location = new System.Drawing.Point(6, 47);
            btnSelectSimpleFolder.Name = "btnSelectSimpleFolder";
            btnSelectSimpleFolder.Size = new System.Drawing.Size(136, 39);
            btnSelectSimpleFolder.TabIndex = 41;
            btnSelectSimpleFolder.Text = "Выбрать папку";
            btnSelectSimpleFolder.UseVisualStyleBackColor = true;
            // pathSimplePath
            pathSimplePath.Location = new System.Drawing.Point(6, 21);
            pathSimplePath.Name = "pathSimplePath";
            pathSimplePath.Size = new System.Drawing.Size(193, 23);
            pathSimplePath.TabIndex = 40;
            // label1
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(9, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(151, 15);
            label1.TabIndex = 57;
            label1.Text = "Выберите формат работы";
            // cbxFormatWork
            cbxFormatWork.FormattingEnabled = true;
            cbxFormatWork.Location = new System.Drawing.Point(12, 34);
            cbxFormatWork.Name = "cbxFormatWork";
            cbxFormatWork.Size = new System.Drawing.Size(205, 23);
            cbxFormatWork.TabIndex = 56;
            // cbx1
            cbx1.AutoSize = true;
            cbx1.Location = new System.Drawing.Point(13, 443);
            cbx1.Name = "cbx1";
            cbx1.Size = new System.Drawing.Size(94, 19);
            cbx1.TabIndex = 60;
            cbx1.Text = "Выбрать все";
            cbx1.UseVisualStyleBackColor = true;
            // chrt1
            chrt1.BackColor = System.Drawing.SystemColors.Control;
            chrt1.BackGradientStyle = GradientStyle.TopBottom;
            chrt1.BackImageAlignment = ChartImageAlignmentStyle.Top;
            chrt1.BackImageWrapMode = ChartImageWrapMode.TileFlipXY;
            chrt1.BackSecondaryColor = System.Drawing.SystemColors.Control;
            chrt1.BorderlineColor = System.Drawing.Color.Black;
            chartArea1.AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;
            chartArea1.AxisX.IntervalOffsetType = DateTimeIntervalType.Days;
            chartArea1.AxisX.IntervalType = DateTimeIntervalType.Days;
            chartArea1.AxisX.IsMarginVisible = false;
            chartArea1.Name = "ChartArea1";
            chrt1.ChartAreas.Add(chartArea1);
            chrt1.Cursor = Cursors.Cross;
            legend1.Name = "Legend1";
            chrt1.Legends.Add(legend1);
            chrt1.Location = new System.Drawing.Point(434, 9);
            chrt1.Name = "chrt1";
            chrt1.Palette = ChartColorPalette.Pastel;
            chrt1.RightToLeft = RightToLeft.Yes;
            series1.BorderWidth = 5;
            series1.ChartArea = "ChartArea1";
            series1.ChartType = SeriesChartType.Line;
            series1.LabelBorderWidth = 4;
            series1.Legend = "Legend1";
            series1.MarkerBorderWidth = 5;
            series1.MarkerSize = 10;
            series1.Name = "Clash";
            series1.YValuesPerPoint = 5;
            chrt1.Series.Add(series1);
            chrt1.Size = new System.Drawing.Size(942, 757);
            chrt1.TabIndex = 61;
            chrt1.Text = "chart1";
            // lblLast
            lblLast.AutoSize = true;
            lblLast.Location = new System.Drawing.Point(12, 477);
            lblLast.MaximumSize = new System.Drawing.Size(200, 0);
            lblLast.Name = "lblLast";
            lblLast.Size = new System.Drawing.Size(122, 15);
            lblLast.TabIndex = 62;
            lblLast.Text = "Последние значения";
            // rbtAll
            rbtAll.AutoSize = true;
            rbtAll.Location = new System.Drawing.Point(236, 484);
            rbtAll.Name = "rbtAll";
            rbtAll.Size = new System.Drawing.Size(108, 19);
            rbtAll.TabIndex = 63;
            rbtAll.TabStop = true;
            rbtAll.Text = "За весь период";
            rbtAll.UseVisualStyleBackColor = true;
            // rbtPeriod
            rbtPeriod.AutoSize = true;
            rbtPeriod.Location = new System.Drawing.Point(236, 507);
            rbtPeriod.Name = "rbtPeriod";
            rbtPeriod.Size = new System.Drawing.Size(104, 19);
            rbtPeriod.TabIndex = 64;
            rbtPeriod.TabStop = true;
            rbtPeriod.Text = "Задать период";
            rbtPeriod.UseVisualStyleBackColor = true;
            // dtStart
            dtStart.Location = new System.Drawing.Point(236, 560);
            dtStart.Name = "dtStart";
            dtStart.Size = new System.Drawing.Size(200, 23);
            dtStart.TabIndex = 65;
            // lblStart
            lblStart.AutoSize = true;
            lblStart.Location = new System.Drawing.Point(234, 537);
            lblStart.Name = "lblStart";
            lblStart.Size = new System.Drawing.Size(153, 15);
            lblStart.TabIndex = 66;
            lblStart.Text = "Выберите начало периода";
            // lblEnd
            lblEnd.AutoSize = true;
            lblEnd.Location = new System.Drawing.Point(234, 592);
            lblEnd.Name = "lblEnd";
            lblEnd.Size = new System.Drawing.Size(173, 15);
            lblEnd.TabIndex = 68;
            lblEnd.Text = "Выберите окончание периода";
            // dtEnd
            dtEnd.Location = new System.Drawing.Point(236, 615);
            dtEnd.Name = "dtEnd";
            dtEnd.Size = new System.Drawing.Size(200, 23);
            dtEnd.TabIndex = 67;
            // groupBox1
            groupBox1.Controls.Add(chlbxSetsClash);
            groupBox1.Controls.Add(cbx1);
            groupBox1.Location = new System.Drawing.Point(223, 9);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(223, 469);
            groupBox1.TabIndex = 69;
            groupBox1.TabStop = false;
            // FrmStatClash
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = false;
            ClientSize = new System.Drawing.Size(1388, 778);
            Controls.Add(groupBox1);
            Controls.Add(lblEnd);
            Controls.Add(dtEnd);
            Controls.Add(lblStart);
            Controls.Add(dtStart);
            Controls.Add(rbtPeriod);
            Controls.Add(rbtAll);
            Controls.Add(lblLast);
            Controls.Add(chrt1);
            Controls.Add(gbSQL);
            Controls.Add(gbXMLorHTML_NWC);
            Controls.Add(label1);
            Controls.Add(cbxFormatWork);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "FrmStatClash";
            StartPosition = FormStartPosition.Manual;
            Text = "Статистика по коллизиям";
            FormClosing += new FormClosingEventHandler(FrmStatClash_FormClosing);
            gbSQL.ResumeLayout(false);
            gbSQL.PerformLayout();
            gbXMLorHTML_NWC.ResumeLayout(false);
            gbXMLorHTML_NWC.PerformLayout();
            ((ISupportInitialize)chrt1).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
