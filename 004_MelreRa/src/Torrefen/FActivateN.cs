/*
 * Lets the user activate a module licence in three ways, one tab each: an offline key tied to this
 * machine, an online account with a remote activation counter, or a licence server on the local
 * network. The constructor reads the current state from LicWorker, a licence file, LocLic and
 * InetLic, fills the three tabs, and selects the tab that matches the active licence. The button
 * handlers then validate input and call those helpers, or post requests through the shared
 * webserver helper, decoding replies by their length and content. ModuleName and ModuleDate are
 * shared by every online handler, and the constructor's InitWeb call creates webserver before any
 * handler can use it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MelreRa;
namespace Torrefen;

public class FActivateN : BimForm
{
    private TabControl tabControl;

    private TabPage tabLoc;

    private Button Generate;

    private Label La;

    private Button CloseForm;

    private Label label4;

    private Label label2;

    private TextBox LKey;

    private TextBox Kod;

    private Label label1;

    private TabPage tabInet;

    private Label label5;

    private TextBox Password_I;

    private Label label3;

    private TextBox User_I;

    private Button Deactivate_I;

    private Label label6;

    private Button Activate_I;

    private Panel panel1;

    private Label label7;

    private Label label8;

    private TextBox Server;

    private TextBox Login;

    private Label label10;

    private TextBox Port;

    private Label label9;

    private TextBox Password;

    private Label label11;

    private Button SaveProxy;

    private Label Act_I;

    private Button Restore_I;

    private Button TestLink;

    private Button Change_I;

    private GroupBox GrC_I;

    private Label label12;

    private Label label13;

    private Button ChangeReal_I;

    private TextBox NewPas2_I;

    private TextBox NewPas1_I;

    private TabPage tabServer;

    private Button TestLoc;

    private Button SaveLoc;

    private TextBox PortLoc;

    private Label label16;

    private TextBox ServerLoc;

    private Label label17;

    private Label label18;

    private Label Act_Loc;

    private Label label15;

    private Button Deactivate_Loc;

    private Button Activate_Loc;

    private Button PClose_I;

    private RichTextBox Info_I;

    private Button btnSite;

    private Label lDay;

    private Button btnYouTubeMain;

    private Button btn_TelegrammMain;

    private Button btnBuy;

    private Panel panel2;

    private Button btnManageLic;

    /// <summary>
    /// Shared request helper. InitWeb creates it on first use, and each InitWeb call resets its
    /// proxy. Restore_I_Click and ChangeReal_I_Click use it without calling InitWeb, so they keep
    /// whatever proxy was set last.
    /// </summary>
    private WebData webserver = null;

    /// <summary>
    /// Module whose licence this form manages. Every activation path refuses to run while it is
    /// empty.
    /// </summary>
    private string ModuleName = "";

    /// <summary>
    /// Latest online licence date for ModuleName. DateTime.MinValue means no valid online licence;
    /// Activate_I_Click and the Act_I label both depend on that.
    /// </summary>
    private DateTime ModuleDate = DateTime.MinValue;

    private IContainer components = null;

    public FActivateN(string sMName = "")
        : base()
    {
        // Records the designed client size, the same 989x603 that InitializeComponent assigns to
        // ClientSize.
        _designerSize = new System.Drawing.Size(989, 603);
        InitializeComponent();
        // Must follow InitializeComponent, because the controls to translate are created there.
        MelreRa.TR.TranslateForm(this);
        ModuleName = sMName;
        // Status codes handled below: 1 offline key, 2 online licence, 3 server licence, -1 trial,
        // anything else not activated.
        int licValid = LicWorker.IsLicValid(ModuleName);
        Kod.Text = LicWorker.GetKod();
        LKey.Text = LicWorker.GetLic();
        if (licValid == 1)
        {
            La.Text = MelreRa.TR.GT("ВЫПОЛНЕНА");
            La.ForeColor = Color.Green;
        }
        else if (licValid == 2)
        {
            La.Text = MelreRa.TR.GT("Используется интернет лицензия");
            La.ForeColor = Color.Green;
            // Tab indexes follow the order in which InitializeComponent adds the pages: 0 offline,
            // 1 online, 2 server.
            tabControl.SelectTab(1);
        }
        else if (licValid == 3)
        {
            La.Text = MelreRa.TR.GT("Используется серверная лицензия");
            La.ForeColor = Color.Green;
            tabControl.SelectTab(2);
        }
        else if (licValid == -1)
        {
            La.Text = MelreRa.TR.GT("ВЫПОЛНЕНА(ПРОБНАЯ)") + "\n\r " + MelreRa.TR.GT("До конца действия лицензии осталось") + " " + MelreRa.TR.GT("" + LicWorker.countDaysTrial + " " + MelreRa.TR.GT("дней") + "!");
            La.ForeColor = Color.Blue;
            // The trial and not-activated branches clear lDay. The check after this chain also
            // hides it for every status except 1.
            lDay.Text = "";
        }
        else
        {
            La.Text = MelreRa.TR.GT("НЕ ВЫПОЛНЕНА");
            La.ForeColor = Color.Red;
            lDay.Text = "";
        }
        if (licValid != 1)
            lDay.Visible = false;

        // ======================новый блок анализирует файл лицензии на срок ===================
        string datestr = "";
        // Builds the path from the executing assembly's own directory plus a fixed subfolder, not
        // from the working directory.
        string currentPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\";
        if ("DorriTia".Length > 0)
            currentPath += "DorriTia" + "\\";

        string filename = currentPath + "RevitLicIOS.lic";
        if (File.Exists(filename))
        {
            using (StreamReader streamReader = new StreamReader(filename))
            {
                // Only the first line of the file is used; it is decoded by DataDE.GetData.
                datestr = streamReader.ReadLine();
            }
            string st = DataDE.GetData(datestr);
            string str1 = UniqueID.GetUniqID();
            try
            {
                // The decoded text is expected to begin with this machine's unique ID, so the
                // remainder after it holds the expiry date. Text shorter than the ID throws, and
                // the empty catch absorbs it.
                string dstr = st.Substring(str1.Length, st.Length - str1.Length);
                // With separators removed, characters 0-1 are the day, 2-3 the month and 4-7 the
                // year.
                dstr = dstr.Replace("-", "").Replace(".", "").Replace(",", "");
                string sday = dstr.Substring(0, 2);
                string smon = dstr.Substring(2, 2);
                string sy = dstr.Substring(4, 4);
                // TryParse writes 0 to its out value when parsing fails, so these starting values
                // are overwritten either way. A bad field therefore becomes 0, and the DateTime
                // constructor throws into the catch, leaving lDay's text unchanged.
                int day = 2000, mon = 1, y = 1;
                int.TryParse(sday, out day);
                int.TryParse(smon, out mon);
                int.TryParse(sy, out y);
                DateTime date = new DateTime(y, mon, day);
                // Counts whole days from today's date. An expiry 10 days ahead gives 10; a past
                // date gives a negative number.
                int res = (date - DateTime.Now.Date).Days;
                lDay.Text = MelreRa.TR.GT("До конца действия лицензии осталось ") + Convert.ToString(res) + MelreRa.TR.GT(" дней");
            }
            catch { }
        }

        string lserver = "";
        string lport = "";
        string user = "";
        // Fills the server and port boxes from stored LocLic settings for this module.
        LocLic.GetLicData(ref lserver, ref lport, ref user, ModuleName);
        ServerLoc.Text = lserver;
        PortLoc.Text = lport;
        int num = LocLic.GetLicStatus(ModuleName);
        if (num == 1)
        {
            Act_Loc.Text = ModuleName + MelreRa.TR.GT(" АКТИВИРОВАН");
        }
        else if (num == -1)
        {
            Act_Loc.Text = ModuleName + MelreRa.TR.GT(" НЕ АКТИВИРОВАН. Все лицензии заняты");
        }
        else
        {
            Act_Loc.Text = ModuleName + MelreRa.TR.GT(" НЕ АКТИВИРОВАН");
        }
        // Must run before the proxy fields are read: the non-form path calls Ini.LoadIni, which
        // loads the Ini values used on the next four lines. It also creates webserver.
        InitWeb();
        Server.Text = Ini.Server;
        Port.Text = Ini.Port.ToString();
        Login.Text = Ini.Login;
        Password.Text = Ini.Password;
        string muser = "";
        string mpassword = "";
        string mdata = "";
        string msecdata = "";
        string mrdata = "";
        List<InetData> list = new List<InetData>();
        // GetLicData fills the list and may preset muser and mpassword. The loop then sets muser
        // to the user of the last entry, but takes the password only from the entry with the
        // latest date.
        InetLic.GetLicData(list, ModuleName, ref muser, ref mpassword);
        foreach (InetData item in list)
        {
            mdata = item.Data;
            msecdata = item.secData;
            mrdata = item.RData;
            muser = item.User;
            DateTime mdate = InetLic.GetLicDate(mdata, msecdata, ModuleName);
            // ModuleDate starts at DateTime.MinValue here, so any entry with a decodable date
            // replaces it.
            if (mdate > ModuleDate)
            {
                ModuleDate = mdate;
                mpassword = item.Password;
            }
            // When RData differs from Data the date is discarded. A later entry can still set it
            // again, so the result depends on list order. For example, if a mismatched entry is
            // followed by a consistent one, the second entry's date stands.
            if (mrdata != mdata)
                ModuleDate = DateTime.MinValue;
        }
        User_I.Text = muser;
        Password_I.Text = mpassword;
        if (ModuleDate == DateTime.MinValue)
            Act_I.Text = ModuleName + MelreRa.TR.GT(" НЕ ВЫПОЛНЕНА");
        else
            Act_I.Text = ModuleName + MelreRa.TR.GT(" ДО ") + ModuleDate.ToString("dd.MM.yyyy");
        Info_I.ForeColor = Color.Blue;
        if (licValid == 1)
            tabControl.SelectedIndex = 0;
        if (licValid == 2)
        {
            tabControl.SelectedIndex = 1;
            // Only an online licence triggers the network query for the account's machine list.
            Info_I.Text = GetInfoComp();
        }
        if (licValid == 3)
            tabControl.SelectedIndex = 2;
    }

    /// <summary>
    /// Queries the account's activation summary (request type "5") and formats it for Info_I.
    /// Returns an empty string when the user, password or module is empty, or when the reply is not
    /// a well-formed SUCCESS reply.
    /// </summary>
    private string GetInfoComp()
    {
        if (User_I.Text.Length == 0 || Password_I.Text.Length == 0 || ModuleName.Length == 0)
            return "";
        // Applies the proxy as currently typed in the form, not as saved in the ini.
        InitWeb(isFormdata: true);
        string user = User_I.Text;
        string secPass = InetLic.GenSecForPass(Password_I.Text);
        string text = ModuleName;
        string fields = "5";
        System.Collections.Specialized.NameValueCollection requestParams = webserver.GetRequestParams(user, secPass, text, fields);
        string text2 = webserver.PostData(Ini.URL, requestParams);
        // Replies of three characters or fewer are treated as numeric error codes here and simply
        // yield no text.
        if (text2.Length <= 3)
        {
            return "";
        }
        if (text2.IndexOf("SUCCESS") == 0)
        {
            // Expected reply: SUCCESS#connected#allowed[#users]. For example, "SUCCESS#2#5#a,b"
            // shows 2 connected, 5 allowed, and users a and b on separate lines. The fourth field
            // is optional and defaults to empty.
            string[] array = text2.Split('#');
            string text3 = "";
            if (array.Length >= 3)
            {
                if (array.Length >= 4)
                    text3 = array[3];
                return MelreRa.TR.GT("Подключено машин- ") + array[1] + "\r\n" + MelreRa.TR.GT("Допустимое количество машин- ") + array[2] + "\r\n" + MelreRa.TR.GT("Подключенные пользователи- ") + text3.Replace(",", "\r\n");
            }
        }
        return "";
    }

    /// <summary>
    /// Sets the proxy on webserver in one of two ways. Without isFormdata, it reloads the ini and
    /// uses the saved settings, gated by Ini.Proxy. With isFormdata, it uses the unsaved text
    /// boxes.
    /// </summary>
    private void InitWeb(bool isFormdata = false)
    {
        if (webserver == null)
            webserver = new WebData();
        if (!isFormdata)
        {
            Ini.LoadIni();
            if (Ini.Proxy == 0)
                webserver.UnSetProxy();
            else
                webserver.SetProxy(Ini.Server, Ini.Port, Ini.IsPassword, Ini.Login, Ini.Password);
            return;
        }
        int.TryParse(Port.Text, out var result);
        // Proxy authentication is requested only when both login and password are non-blank after
        // trimming.
        var pr = (Login.Text.Trim().Length > 0 && Password.Text.Trim().Length > 0) ? 1 : 0;
        // A proxy is used only when the server is non-blank and the port parses to a positive
        // number; otherwise the proxy is cleared.
        int num = ((Server.Text.Trim().Length > 0 && result > 0) ? 1 : 0);
        if (num == 0)
            webserver.UnSetProxy();
        else
            webserver.SetProxy(Server.Text, result, pr, Login.Text, Password.Text);
    }

    private void CloseForm_Click(object sender, EventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Saves the offline key typed into LKey. On success (SaveLic returns 1) it warns that the key
    /// is bound to this machine and closes the form.
    /// </summary>
    private void Generate_Click(object sender, EventArgs e)
    {
        if (LKey.Text.Length == 0)
        {
            MessageBox.Show(MelreRa.TR.GT("Лицензия не может быть пустой"), MelreRa.TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        else if (LicWorker.SaveLic(LKey.Text) == 1)
        {
            MessageBox.Show(MelreRa.TR.GT("Лицензия активирована"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            MessageBox.Show(MelreRa.TR.GT("Внимание! Лицензия Оффлайн доступна только на этом компьютере по определенному коду запроса.") + " " + MelreRa.TR.GT("Лицензия будет потеряна, если Вы переустановите Windows или поменяете железо на текущем компьютере!!!"));
            Close();
        }
        else
        {
            MessageBox.Show(MelreRa.TR.GT("Ошибка при активации лицензии"), MelreRa.TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
    }

    /// <summary>
    /// Validates input before any network call. The user and password have every space removed, not
    /// just the ends, before they are checked and sent.
    /// </summary>
    private void Activate_I_Click(object sender, EventArgs e)
    {
        string user = User_I.Text.Replace(" ", "");
        string password = Password_I.Text.Replace(" ", "");
        if (user.Length == 0 || password.Length == 0)
        {
            MessageBox.Show(MelreRa.TR.GT("Введены не все данные"), MelreRa.TR.GT("ВНИМАНИЕ!"));
        }
        else if (ModuleName.Length == 0)
        {
            MessageBox.Show(MelreRa.TR.GT("Модуль для активации не определен"), MelreRa.TR.GT("ВНИМАНИЕ!"));
        }
        else if (ModuleDate != DateTime.MinValue && ModuleDate >= DateTime.Now.Date)
        {
            MessageBox.Show(MelreRa.TR.GT("Лицензия еще действительна"), MelreRa.TR.GT("ВНИМАНИЕ!"));
        }
        else if (MessageBox.Show(MelreRa.TR.GT("При активации лицензии счетчик доступных активаций уменьшается. Активировать ?"), MelreRa.TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
            InitWeb(isFormdata: true);
            GetLic(user, password, ModuleName);
            MessageBox.Show(MelreRa.TR.GT("Внимание! Лицензия 'Online' после активации работает все равно в оффлайн режиме. ") + MelreRa.TR.GT("Деактивировать эту лицензию можно только вручную с этого же компьютера и этой учетной записи. "));
        }
    }

    /// <summary>
    /// Activates the module online. It first saves the credentials with empty licence data,
    /// releases a licence that CheckLostLicense flags, then posts request type "1" tagged with the
    /// Windows user and machine name. A reply longer than three characters is taken as the licence
    /// data itself.
    /// </summary>
    private void GetLic(string user, string password, string module)
    {
        string secPass = InetLic.GenSecForPass(password);
        // A failed local write aborts before any request is sent, because the directory would not
        // be writable for the licence either.
        bool data = InetLic.SetLicData(user, password, "", "", "");
        if (!data)
        {
            MessageBox.Show(MelreRa.TR.GT("Ошибка записи лицензии. Проверьте доступ к каталогу программы"), MelreRa.TR.GT("ВНИМАНИЕ!!!"));
            return;
        }
        bool isLostLic = LicenseHelper.CheckLostLicense(user, ModuleName);
        if (isLostLic)
            RemoveLic(user, password, ModuleName);
        System.Collections.Specialized.NameValueCollection requestParams = webserver.GetRequestParams(user, secPass, module, "1");
        requestParams.Add("username", Environment.UserName + "|" + Environment.MachineName);
        string text = webserver.PostData(Ini.URL, requestParams);
        if (text.Length <= 3)
        {
            // A short reply that is not a number parses to 0 and shows the invalid-parameters
            // message.
            int.TryParse(text, out var result);
            if (result == -1)
            {
                MessageBox.Show(MelreRa.TR.GT("Ошибка при связи с сервером. Проверьте параметры соединения"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else if (result == 0)
            {
                MessageBox.Show(MelreRa.TR.GT("Неверные параметры в запросе к серверу"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else if (result == -2)
            {
                MessageBox.Show(MelreRa.TR.GT("Пользователь с такими данными не зарегистрирован"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else if (result == -3)
            {
                MessageBox.Show(MelreRa.TR.GT("Время действия лицензии закончилось"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else if (result == -4)
            {
                MessageBox.Show(MelreRa.TR.GT("Счетчик активных лицензий исчерпан. Сделайте Деактивацию на одном из компьютеров"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else
            {
                MessageBox.Show(MelreRa.TR.GT("Ошибка сервера"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            return;
        }
        string text2 = text;
        // Computes the check value stored alongside the licence. GetLicDate later reads the date
        // from both values together.
        string secLic = InetLic.GenSecForLic(text2, module);
        if (InetLic.SetLicData(user, password, text2, secLic, module))
        {
            ModuleDate = InetLic.GetLicDate(text2, secLic, module);
            Act_I.Text = module + MelreRa.TR.GT(" до ") + ModuleDate.ToString("dd.MM.yyyy");
        }
        MessageBox.Show(MelreRa.TR.GT("Лицензия успешно активирована!"), MelreRa.TR.GT("ВНИМАНИЕ!"));
        Info_I.Text = GetInfoComp();
    }

    /// <summary>
    /// Writes the proxy fields to the ini. The port becomes 0 when the box is blank or does not
    /// parse.
    /// </summary>
    private void SaveProxy_Click(object sender, EventArgs e)
    {
        Ini.Server = Server.Text;
        int result;
        int num = (Port.Text.Trim().Length != 0 && int.TryParse(Port.Text, out result)) ? result : 0;
        Ini.Port = num;
        Ini.Login = Login.Text;
        Ini.Password = Password.Text;
        Ini.SaveIni();
    }

    /// <summary>
    /// Blocks typed characters other than digits and control keys such as Backspace in the proxy
    /// port box.
    /// </summary>
    private void Port_KeyPress(object sender, KeyPressEventArgs e)
    {
        if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
        {
            e.Handled = true;
        }
    }

    private void TestLink_Click(object sender, EventArgs e)
    {
        InitWeb(isFormdata: true);
        string text = "test";
        // Sends "test" for all four request parameters. Only the reply "1" counts as success;
        // replies other than "1", "0" or "-1" fall to the generic server error.
        System.Collections.Specialized.NameValueCollection requestParams = webserver.GetRequestParams(text, text, text, text);
        string text2 = webserver.PostData(Ini.URL, requestParams);
        if (text2 == "-1")
        {
            MessageBox.Show(MelreRa.TR.GT("Ошибка при связи с сервером"), MelreRa.TR.GT("ВНИМАНИЕ!"));
        }
        else if (text2 == "0")
        {
            MessageBox.Show(MelreRa.TR.GT("Неверные параметры в запросе к серверу"), MelreRa.TR.GT("ВНИМАНИЕ!"));
        }
        else if (text2 == "1")
        {
            MessageBox.Show(MelreRa.TR.GT("Тест связи успешно пройден!"), MelreRa.TR.GT("ВНИМАНИЕ!"));
        }
        else
        {
            MessageBox.Show(MelreRa.TR.GT("Ошибка сервера"), MelreRa.TR.GT("ВНИМАНИЕ!"));
        }
    }

    /// <summary>
    /// Deactivates the online licence only after confirming that this machine holds stored licence
    /// data for the module.
    /// </summary>
    private void Deactivate_I_Click(object sender, EventArgs e)
    {
        string user = User_I.Text.Replace(" ", "");
        string password = Password_I.Text.Replace(" ", "");
        if (user.Length == 0 || password.Length == 0)
        {
            MessageBox.Show(MelreRa.TR.GT("Введены не все данные"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            return;
        }
        if (ModuleName.Length == 0)
        {
            MessageBox.Show(MelreRa.TR.GT("Модуль для деактивации не определен"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            return;
        }
        string muser = "";
        string mpassword = "";
        string mdata = "";
        string msecdata = "";
        string mrdata = "";
        List<InetData> list = new List<InetData>();
        InetLic.GetLicData(list, ModuleName, ref muser, ref mpassword);
        // ModuleDate is not reset first, so an entry replaces it only if its date is later than
        // the current value. A mismatch between RData and Data still clears it.
        foreach (InetData item in list)
        {
            mdata = item.Data;
            msecdata = item.secData;
            mrdata = item.RData;
            DateTime mdate = InetLic.GetLicDate(mdata, msecdata, ModuleName);
            if (mdate > ModuleDate)
            {
                ModuleDate = mdate;
                muser = item.User;
                mpassword = item.Password;
            }
            if (mrdata != mdata)
                ModuleDate = DateTime.MinValue;
        }
        if (ModuleDate == DateTime.MinValue)
        {
            MessageBox.Show(MelreRa.TR.GT("Не найдены данные о лицензии на компьютере"), MelreRa.TR.GT("ВНИМАНИЕ!"));
        }
        else if (MessageBox.Show(MelreRa.TR.GT("Дективировать лицензию на этом компьютере?"), MelreRa.TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
            InitWeb(isFormdata: true);
            // Sends the space-stripped values from the form, not the stored credentials found
            // above.
            RemoveLic(user, password, ModuleName);
        }
    }

    /// <summary>
    /// Posts request type "2" to release this machine's activation. The credentials are saved with
    /// empty licence data first, and local licence data is removed only after a SUCCESS reply. A
    /// longer reply other than SUCCESS shows no message.
    /// </summary>
    private void RemoveLic(string user, string password, string module)
    {
        string secPass = InetLic.GenSecForPass(password);
        bool data = InetLic.SetLicData(user, password, "", "", "");
        if (!data)
        {
            MessageBox.Show(MelreRa.TR.GT("Ошибка записи лицензии. Проверьте доступ к каталогу программы"), MelreRa.TR.GT("ВНИМАНИЕ!!!"));
            return;
        }
        System.Collections.Specialized.NameValueCollection requestParams = webserver.GetRequestParams(user, secPass, module, "2");
        requestParams.Add("username", Environment.UserName + "|" + Environment.MachineName);
        string text = webserver.PostData(Ini.URL, requestParams);
        if (text.Length <= 3)
        {
            int.TryParse(text, out var result);
            if (result == -1)
            {
                MessageBox.Show(MelreRa.TR.GT("Ошибка при связи с сервером. Проверьте параметры соединения"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else if (result == 0)
            {
                MessageBox.Show(MelreRa.TR.GT("Неверные параметры в запросе к серверу"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else if (result == -2)
            {
                MessageBox.Show(MelreRa.TR.GT("Пользователь с такими данными не зарегистрирован"), "ВНИМАНИЕ!");
            }
            else if (result == -3)
            {
                MessageBox.Show(MelreRa.TR.GT("Время действия лицензии закончилось"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else
            {
                MessageBox.Show(MelreRa.TR.GT("Ошибка сервера"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
        }
        else if (text == "SUCCESS")
        {
            if (InetLic.RemoveLicData(module))
            {
                ModuleDate = DateTime.MinValue;
                Act_I.Text = ModuleName + MelreRa.TR.GT(" не выполнена");
            }
            MessageBox.Show(MelreRa.TR.GT("Лицензия успешно деактивирована!"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            // Refreshes the machine list so the released seat disappears from Info_I.
            Info_I.Text = GetInfoComp();
        }
    }

    private void Restore_I_Click(object sender, EventArgs e)
    {
        if (User_I.Text.Length == 0)
        {
            MessageBox.Show(MelreRa.TR.GT("Введены не все данные"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            return;
        }
        if (MessageBox.Show(MelreRa.TR.GT("Восстановить и отправить пароль на электронную почту?"), MelreRa.TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.YesNo) != DialogResult.Yes)
            return;
        // Password recovery (request type "3") needs only the user name; the literal "null" fills
        // the password and module parameters.
        System.Collections.Specialized.NameValueCollection requestParams = webserver.GetRequestParams(User_I.Text, "null", "null", "3");
        string text = webserver.PostData(Ini.URL, requestParams);
        if (text.Length <= 3)
        {
            int.TryParse(text, out var result);
            if (result == -1)
            {
                MessageBox.Show(MelreRa.TR.GT("Ошибка при связи с сервером. Проверьте параметры соединения"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else if (result == 0)
            {
                MessageBox.Show(MelreRa.TR.GT("Неверные параметры в запросе к серверу"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else if (result == -2)
            {
                MessageBox.Show(MelreRa.TR.GT("Пользователь с такими данными не зарегистрирован"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else if (result == -3)
            {
                MessageBox.Show(MelreRa.TR.GT("Ошибка на сервере при отправке письма. Сделайте попытку позже. "), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else
            {
                MessageBox.Show(MelreRa.TR.GT("Ошибка сервера"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
        }
        else if (text == "SUCCESS")
        {
            MessageBox.Show(MelreRa.TR.GT("Пароль отправлен на электронную почту!"), MelreRa.TR.GT("ВНИМАНИЕ!"));
        }
    }

    /// <summary>
    /// Reveals the password-change group, which InitializeComponent hides.
    /// </summary>
    private void Change_I_Click(object sender, EventArgs e)
    {
        GrC_I.Visible = true;
    }

    /// <summary>
    /// Changes the account password via request type "4". Both new-password boxes must match.
    /// </summary>
    private void ChangeReal_I_Click(object sender, EventArgs e)
    {
        if (User_I.Text.Length == 0 || Password_I.Text.Length == 0 || NewPas1_I.Text.Length == 0 || NewPas2_I.Text.Length == 0)
        {
            MessageBox.Show(MelreRa.TR.GT("Введены не все данные"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            return;
        }
        if (NewPas1_I.Text != NewPas2_I.Text)
        {
            MessageBox.Show(MelreRa.TR.GT("Введеные пароли не совпадают"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            return;
        }
        string secPass = InetLic.GenSecForPass(Password_I.Text);
        string text = InetLic.GenSecForPass(NewPas1_I.Text);
        string encodedPassword = InetLic.GetEncodedPassword(NewPas1_I.Text);
        // Sends the new password twice, joined by an underscore: once through GenSecForPass and
        // once through GetEncodedPassword.
        string fields = text + "_" + encodedPassword;
        System.Collections.Specialized.NameValueCollection requestParams = webserver.GetRequestParams(User_I.Text, secPass, fields, "4");
        string text2 = webserver.PostData(Ini.URL, requestParams);
        if (text2.Length <= 3)
        {
            int.TryParse(text2, out var result);
            if (result == -1)
            {
                MessageBox.Show(MelreRa.TR.GT("Ошибка при связи с сервером. Проверьте параметры соединения"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else if (result == 0)
            {
                MessageBox.Show(MelreRa.TR.GT("Неверные параметры в запросе к серверу"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else if (result == -2)
            {
                MessageBox.Show(MelreRa.TR.GT("Пользователь с такими данными не зарегистрирован"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else if (result == -3)
            {
                MessageBox.Show(MelreRa.TR.GT("Ошибка на сервере. Сделайте попытку позже. "), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else
            {
                MessageBox.Show(MelreRa.TR.GT("Ошибка сервера"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            return;
        }
        if (text2 == "SUCCESS")
        {
            MessageBox.Show(MelreRa.TR.GT("Пароль успешно изменен!"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            Password_I.Text = NewPas1_I.Text;
            GrC_I.Visible = false;
        }
        // Runs for any reply longer than three characters, storing the new password locally
        // alongside the user.
        if (!InetLic.SetLicData(User_I.Text, NewPas1_I.Text, "", "", ""))
        {
            MessageBox.Show(MelreRa.TR.GT("Ошибка сохранения учетных данных. Проверьте доступ к каталогу программы"), MelreRa.TR.GT("ВНИМАНИЕ!!!"));
        }
    }

    private void PClose_I_Click(object sender, EventArgs e)
    {
        GrC_I.Visible = false;
    }

    private void btnSite_Click(object sender, EventArgs e)
    {
        HelpForms.btnYouTube_Click("https://www.dorritia.com/");
    }

    private void btnYouTube_Click(object sender, EventArgs e)
    {
        // Fetches the first link stored under this key and hands it to the shared link opener. The
        // two handlers below do the same with other keys.
        string youTube = HelpYouTubeVideos.GetLink("YouTube", 1);
        HelpForms.btnYouTube_Click(youTube);
    }

    private void btn_Telegramm_Click(object sender, EventArgs e)
    {
        string youTube = HelpYouTubeVideos.GetLink("Telegram", 1);
        HelpForms.btnYouTube_Click(youTube);
    }

    private void btnBuy_Click(object sender, EventArgs e)
    {
        string youTube = HelpYouTubeVideos.GetLink("Buy", 1);
        HelpForms.btnYouTube_Click(youTube);
    }

    /// <summary>
    /// Saves the server and port with an empty flag and no module. A non-numeric port is stored as
    /// "0" because the value goes through int.TryParse.
    /// </summary>
    private void SaveLoc_Click(object sender, EventArgs e)
    {
        int Port = 0;
        int.TryParse(PortLoc.Text, out Port);
        if (!LocLic.SetLicData(ServerLoc.Text, Port.ToString(), "", ""))
        {
            MessageBox.Show(MelreRa.TR.GT("Ошибка при сохранении настроек!"), MelreRa.TR.GT("ВНИМАНИЕ!"));
        }
        else
            MessageBox.Show(MelreRa.TR.GT("Данные сохранены!"), MelreRa.TR.GT("ВНИМАНИЕ!"));

    }

    /// <summary>
    /// Checks the server, a positive port and the module, then saves the settings with flag "1". It
    /// then asks the server for status with isForce set. Status 1 means activated, -1 means every
    /// licence is taken, and anything else is reported as a connection problem.
    /// </summary>
    private void Activate_loc_Click(object sender, EventArgs e)
    {
        int Port = 0;
        int.TryParse(PortLoc.Text, out Port);
        if (ServerLoc.Text.Length == 0)
        {
            MessageBox.Show(MelreRa.TR.GT("Сервер не задан"), MelreRa.TR.GT("ВНИМАНИЕ!"));
        }
        else if (Port <= 0)
        {
            MessageBox.Show(MelreRa.TR.GT("Порт не задан"), MelreRa.TR.GT("ВНИМАНИЕ!"));
        }
        else if (ModuleName.Length == 0)
        {
            MessageBox.Show(MelreRa.TR.GT("Модуль для активации не определен"), MelreRa.TR.GT("ВНИМАНИЕ!"));
        }
        else if (!LocLic.SetLicData(ServerLoc.Text, Port.ToString(), "1", ModuleName))
        {
            MessageBox.Show(MelreRa.TR.GT("Ошибка при сохранении настроек!"), MelreRa.TR.GT("ВНИМАНИЕ!"));
        }
        else
        {
            int state = LocLic.GetLicStatus(ModuleName, isForce: true);
            if (state == 1)
            {
                Act_Loc.Text = ModuleName + MelreRa.TR.GT(" АКТИВИРОВАН");
                MessageBox.Show(MelreRa.TR.GT("Модуль АКТИВИРОВАН!"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else if (state == -1)
            {
                Act_Loc.Text = ModuleName + MelreRa.TR.GT(" НЕ АКТИВИРОВАН. Все лицензии заняты");
                MessageBox.Show(MelreRa.TR.GT("Модуль НЕ АКТИВИРОВАН. Все лицензии заняты!"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
            else
            {
                Act_Loc.Text = ModuleName + MelreRa.TR.GT(" НЕ АКТИВИРОВАН");
                MessageBox.Show(MelreRa.TR.GT("Модуль НЕ АКТИВИРОВАН. Проверьте связь с сервером!"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            }
        }
    }

    private void Deactivate_Loc_Click(object sender, EventArgs e)
    {
        int Port = 0;
        int.TryParse(PortLoc.Text, out Port);
        if (ServerLoc.Text.Length == 0)
        {
            MessageBox.Show(MelreRa.TR.GT("Сервер не задан"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            return;
        }
        if (Port <= 0)
        {
            MessageBox.Show(MelreRa.TR.GT("Порт не задан"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            return;
        }
        if (ModuleName.Length == 0)
        {
            MessageBox.Show(MelreRa.TR.GT("Модуль для деактивации не определен"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            return;
        }
        // Flag "0" is stored before the server is asked to release the licence.
        if (!LocLic.SetLicData(ServerLoc.Text, Port.ToString(), "0", ModuleName))
        {
            MessageBox.Show(MelreRa.TR.GT("Ошибка при сохранении настроек!"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            return;
        }
        int num = LocLic.DelLicFromServer();
        // Overwrites DelLicFromServer's result, so only the forced status decides the outcome. The
        // label and message change only when that status is 0.
        num = LocLic.GetLicStatus(ModuleName, isForce: true);
        if (num == 0)
        {
            Act_Loc.Text = ModuleName + MelreRa.TR.GT(" НЕ АКТИВИРОВАН");
            MessageBox.Show(MelreRa.TR.GT("Модуль Деактивирован!"), MelreRa.TR.GT("ВНИМАНИЕ!"));
        }
    }

    private void TestLoc_Click(object sender, EventArgs e)
    {
        int Port = 0;
        int.TryParse(PortLoc.Text, out Port);
        if (ServerLoc.Text.Length == 0)
        {
            MessageBox.Show(MelreRa.TR.GT("Сервер не задан"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            return;
        }
        if (Port <= 0)
        {
            MessageBox.Show(MelreRa.TR.GT("Порт не задан"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            return;
        }
        if (ModuleName.Length == 0)
        {
            MessageBox.Show(MelreRa.TR.GT("Модуль для деактивации не определен"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            return;
        }
        // TestLicFromServer takes no arguments, so the typed server and port are checked for
        // presence here but are not passed to the test.
        int num = LocLic.TestLicFromServer();
        if (num == 1)
            MessageBox.Show(MelreRa.TR.GT("Сервер найден!"), MelreRa.TR.GT("ВНИМАНИЕ!"));
        else
            MessageBox.Show(MelreRa.TR.GT("Ошибка связи с сервером!"), MelreRa.TR.GT("ВНИМАНИЕ!"));
    }
        /// <summary>
        /// Opens the account's licence-manager dialog modally for the current user name. Only
        /// non-empty user and password boxes are required.
        /// </summary>
        private void btnManageLic_Click(object sender, EventArgs e)
    {
        if (User_I.Text.Length == 0 || Password_I.Text.Length == 0)
        {
            MessageBox.Show(MelreRa.TR.GT("Введены не все данные"), MelreRa.TR.GT("ВНИМАНИЕ!"));
            return;
        }
        FrmDataBaseUsers activateForm = new FrmDataBaseUsers(User_I.Text);
        activateForm.ShowDialog();

    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls. The order in which pages are added to tabControl fixes the indexes 0, 1
    /// and 2 used by SelectTab and SelectedIndex. The password-change group starts hidden.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FActivateN));
        this.tabControl = new System.Windows.Forms.TabControl();
        this.tabLoc = new System.Windows.Forms.TabPage();
        this.lDay = new System.Windows.Forms.Label();
        this.Generate = new System.Windows.Forms.Button();
        this.La = new System.Windows.Forms.Label();
        this.label4 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.LKey = new System.Windows.Forms.TextBox();
        this.Kod = new System.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.Label();
        this.tabInet = new System.Windows.Forms.TabPage();
        this.btnManageLic = new System.Windows.Forms.Button();
        this.Info_I = new System.Windows.Forms.RichTextBox();
        this.GrC_I = new System.Windows.Forms.GroupBox();
        this.PClose_I = new System.Windows.Forms.Button();
        this.label12 = new System.Windows.Forms.Label();
        this.label13 = new System.Windows.Forms.Label();
        this.ChangeReal_I = new System.Windows.Forms.Button();
        this.NewPas2_I = new System.Windows.Forms.TextBox();
        this.NewPas1_I = new System.Windows.Forms.TextBox();
        this.Change_I = new System.Windows.Forms.Button();
        this.Restore_I = new System.Windows.Forms.Button();
        this.Act_I = new System.Windows.Forms.Label();
        this.panel1 = new System.Windows.Forms.Panel();
        this.TestLink = new System.Windows.Forms.Button();
        this.SaveProxy = new System.Windows.Forms.Button();
        this.Password = new System.Windows.Forms.TextBox();
        this.label11 = new System.Windows.Forms.Label();
        this.Login = new System.Windows.Forms.TextBox();
        this.label10 = new System.Windows.Forms.Label();
        this.Port = new System.Windows.Forms.TextBox();
        this.label9 = new System.Windows.Forms.Label();
        this.Server = new System.Windows.Forms.TextBox();
        this.label8 = new System.Windows.Forms.Label();
        this.label7 = new System.Windows.Forms.Label();
        this.Deactivate_I = new System.Windows.Forms.Button();
        this.label6 = new System.Windows.Forms.Label();
        this.Activate_I = new System.Windows.Forms.Button();
        this.label5 = new System.Windows.Forms.Label();
        this.Password_I = new System.Windows.Forms.TextBox();
        this.label3 = new System.Windows.Forms.Label();
        this.User_I = new System.Windows.Forms.TextBox();
        this.tabServer = new System.Windows.Forms.TabPage();
        this.panel2 = new System.Windows.Forms.Panel();
        this.TestLoc = new System.Windows.Forms.Button();
        this.SaveLoc = new System.Windows.Forms.Button();
        this.PortLoc = new System.Windows.Forms.TextBox();
        this.label16 = new System.Windows.Forms.Label();
        this.ServerLoc = new System.Windows.Forms.TextBox();
        this.label17 = new System.Windows.Forms.Label();
        this.label18 = new System.Windows.Forms.Label();
        this.Deactivate_Loc = new System.Windows.Forms.Button();
        this.Activate_Loc = new System.Windows.Forms.Button();
        this.Act_Loc = new System.Windows.Forms.Label();
        this.label15 = new System.Windows.Forms.Label();
        this.CloseForm = new System.Windows.Forms.Button();
        this.btnBuy = new System.Windows.Forms.Button();
        this.btn_TelegrammMain = new System.Windows.Forms.Button();
        this.btnYouTubeMain = new System.Windows.Forms.Button();
        this.btnSite = new System.Windows.Forms.Button();
        this.tabControl.SuspendLayout();
        this.tabLoc.SuspendLayout();
        this.tabInet.SuspendLayout();
        this.GrC_I.SuspendLayout();
        this.panel1.SuspendLayout();
        this.tabServer.SuspendLayout();
        this.panel2.SuspendLayout();
        base.SuspendLayout();
        this.tabControl.Controls.Add(this.tabLoc);
        this.tabControl.Controls.Add(this.tabInet);
        this.tabControl.Controls.Add(this.tabServer);
        this.tabControl.Location = new System.Drawing.Point(2, 14);
        this.tabControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tabControl.Name = "tabControl";
        this.tabControl.SelectedIndex = 0;
        this.tabControl.Size = new System.Drawing.Size(783, 582);
        this.tabControl.TabIndex = 26;
        this.tabLoc.BackColor = System.Drawing.SystemColors.Control;
        this.tabLoc.Controls.Add(this.lDay);
        this.tabLoc.Controls.Add(this.Generate);
        this.tabLoc.Controls.Add(this.La);
        this.tabLoc.Controls.Add(this.label4);
        this.tabLoc.Controls.Add(this.label2);
        this.tabLoc.Controls.Add(this.LKey);
        this.tabLoc.Controls.Add(this.Kod);
        this.tabLoc.Controls.Add(this.label1);
        this.tabLoc.Location = new System.Drawing.Point(4, 24);
        this.tabLoc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tabLoc.Name = "tabLoc";
        this.tabLoc.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tabLoc.Size = new System.Drawing.Size(775, 554);
        this.tabLoc.TabIndex = 0;
        this.tabLoc.Text = "Локальная лицензия";
        this.lDay.AutoSize = true;
        this.lDay.Location = new System.Drawing.Point(24, 332);
        this.lDay.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.lDay.Name = "lDay";
        this.lDay.Size = new System.Drawing.Size(91, 15);
        this.lDay.TabIndex = 34;
        this.lDay.Text = "Срок лицензии";
        this.Generate.BackColor = System.Drawing.Color.Silver;
        this.Generate.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.Generate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Generate.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.Generate.Location = new System.Drawing.Point(551, 282);
        this.Generate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.Generate.Name = "Generate";
        this.Generate.Size = new System.Drawing.Size(183, 43);
        this.Generate.TabIndex = 33;
        this.Generate.Text = "Активировать";
        this.Generate.UseVisualStyleBackColor = false;
        this.Generate.Click += new System.EventHandler(Generate_Click);
        this.La.AutoSize = true;
        this.La.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.La.ForeColor = System.Drawing.Color.Red;
        this.La.Location = new System.Drawing.Point(23, 282);
        this.La.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.La.Name = "La";
        this.La.Size = new System.Drawing.Size(153, 20);
        this.La.TabIndex = 32;
        this.La.Text = "Статус лицензии";
        this.label4.AutoSize = true;
        this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.label4.Location = new System.Drawing.Point(7, 159);
        this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.label4.Name = "label4";
        this.label4.Size = new System.Drawing.Size(168, 18);
        this.label4.TabIndex = 30;
        this.label4.Text = "Лицензионный ключ";
        this.label2.AutoSize = true;
        this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.label2.Location = new System.Drawing.Point(7, 72);
        this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(108, 18);
        this.label2.TabIndex = 28;
        this.label2.Text = "Код запроса";
        this.LKey.BackColor = System.Drawing.Color.WhiteSmoke;
        this.LKey.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
        this.LKey.Location = new System.Drawing.Point(10, 190);
        this.LKey.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.LKey.Multiline = true;
        this.LKey.Name = "LKey";
        this.LKey.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        this.LKey.Size = new System.Drawing.Size(723, 71);
        this.LKey.TabIndex = 29;
        this.Kod.AllowDrop = true;
        this.Kod.BackColor = System.Drawing.Color.WhiteSmoke;
        this.Kod.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
        this.Kod.ForeColor = System.Drawing.SystemColors.WindowText;
        this.Kod.Location = new System.Drawing.Point(10, 99);
        this.Kod.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.Kod.Multiline = true;
        this.Kod.Name = "Kod";
        this.Kod.ReadOnly = true;
        this.Kod.Size = new System.Drawing.Size(723, 42);
        this.Kod.TabIndex = 27;
        this.label1.AutoSize = true;
        this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.label1.Location = new System.Drawing.Point(163, 27);
        this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(372, 24);
        this.label1.TabIndex = 26;
        this.label1.Text = "Активация приложения DorriTia Инж";
        this.tabInet.BackColor = System.Drawing.SystemColors.Control;
        this.tabInet.Controls.Add(this.btnManageLic);
        this.tabInet.Controls.Add(this.Info_I);
        this.tabInet.Controls.Add(this.GrC_I);
        this.tabInet.Controls.Add(this.Change_I);
        this.tabInet.Controls.Add(this.Restore_I);
        this.tabInet.Controls.Add(this.Act_I);
        this.tabInet.Controls.Add(this.panel1);
        this.tabInet.Controls.Add(this.Deactivate_I);
        this.tabInet.Controls.Add(this.label6);
        this.tabInet.Controls.Add(this.Activate_I);
        this.tabInet.Controls.Add(this.label5);
        this.tabInet.Controls.Add(this.Password_I);
        this.tabInet.Controls.Add(this.label3);
        this.tabInet.Controls.Add(this.User_I);
        this.tabInet.Location = new System.Drawing.Point(4, 24);
        this.tabInet.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tabInet.Name = "tabInet";
        this.tabInet.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tabInet.Size = new System.Drawing.Size(775, 554);
        this.tabInet.TabIndex = 1;
        this.tabInet.Text = "Интернет-лицензия";
        this.btnManageLic.BackColor = System.Drawing.Color.Silver;
        this.btnManageLic.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.btnManageLic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnManageLic.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.btnManageLic.Location = new System.Drawing.Point(31, 485);
        this.btnManageLic.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.btnManageLic.Name = "btnManageLic";
        this.btnManageLic.Size = new System.Drawing.Size(240, 43);
        this.btnManageLic.TabIndex = 49;
        this.btnManageLic.Text = "Менеджер лицензии";
        this.btnManageLic.UseVisualStyleBackColor = false;
        this.btnManageLic.Click += new System.EventHandler(btnManageLic_Click);

        this.Info_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.Info_I.ForeColor = System.Drawing.Color.Blue;
        this.Info_I.Location = new System.Drawing.Point(34, 250);
        this.Info_I.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.Info_I.Name = "Info_I";
        this.Info_I.ReadOnly = true;
        this.Info_I.Size = new System.Drawing.Size(353, 100);
        this.Info_I.TabIndex = 48;
        this.Info_I.Text = "";
        this.GrC_I.Controls.Add(this.PClose_I);
        this.GrC_I.Controls.Add(this.label12);
        this.GrC_I.Controls.Add(this.label13);
        this.GrC_I.Controls.Add(this.ChangeReal_I);
        this.GrC_I.Controls.Add(this.NewPas2_I);
        this.GrC_I.Controls.Add(this.NewPas1_I);
        this.GrC_I.Location = new System.Drawing.Point(279, 358);
        this.GrC_I.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.GrC_I.Name = "GrC_I";
        this.GrC_I.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.GrC_I.Size = new System.Drawing.Size(240, 187);
        this.GrC_I.TabIndex = 46;
        this.GrC_I.TabStop = false;
        this.GrC_I.Text = "Смена пароля";
        this.GrC_I.Visible = false;
        this.PClose_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.PClose_I.ForeColor = System.Drawing.Color.Red;
        this.PClose_I.Location = new System.Drawing.Point(212, 9);
        this.PClose_I.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.PClose_I.Name = "PClose_I";
        this.PClose_I.Size = new System.Drawing.Size(23, 27);
        this.PClose_I.TabIndex = 46;
        this.PClose_I.Text = "X";
        this.PClose_I.UseVisualStyleBackColor = true;
        this.PClose_I.Click += new System.EventHandler(PClose_I_Click);
        this.label12.AutoSize = true;
        this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.label12.Location = new System.Drawing.Point(47, 18);
        this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.label12.Name = "label12";
        this.label12.Size = new System.Drawing.Size(121, 18);
        this.label12.TabIndex = 43;
        this.label12.Text = "Новый пароль";
        this.label13.AutoSize = true;
        this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.label13.Location = new System.Drawing.Point(46, 76);
        this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.label13.Name = "label13";
        this.label13.Size = new System.Drawing.Size(127, 18);
        this.label13.TabIndex = 45;
        this.label13.Text = "Повтор пароля";
        this.ChangeReal_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.ChangeReal_I.Location = new System.Drawing.Point(5, 137);
        this.ChangeReal_I.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.ChangeReal_I.Name = "ChangeReal_I";
        this.ChangeReal_I.Size = new System.Drawing.Size(225, 43);
        this.ChangeReal_I.TabIndex = 41;
        this.ChangeReal_I.Text = "Сменить";
        this.ChangeReal_I.UseVisualStyleBackColor = true;
        this.ChangeReal_I.Click += new System.EventHandler(ChangeReal_I_Click);
        this.NewPas2_I.AllowDrop = true;
        this.NewPas2_I.BackColor = System.Drawing.Color.WhiteSmoke;
        this.NewPas2_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
        this.NewPas2_I.ForeColor = System.Drawing.SystemColors.WindowText;
        this.NewPas2_I.Location = new System.Drawing.Point(6, 100);
        this.NewPas2_I.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.NewPas2_I.Name = "NewPas2_I";
        this.NewPas2_I.PasswordChar = '*';
        this.NewPas2_I.Size = new System.Drawing.Size(222, 26);
        this.NewPas2_I.TabIndex = 44;
        this.NewPas2_I.UseSystemPasswordChar = true;
        this.NewPas1_I.AllowDrop = true;
        this.NewPas1_I.BackColor = System.Drawing.Color.WhiteSmoke;
        this.NewPas1_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
        this.NewPas1_I.ForeColor = System.Drawing.SystemColors.WindowText;
        this.NewPas1_I.Location = new System.Drawing.Point(7, 43);
        this.NewPas1_I.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.NewPas1_I.Name = "NewPas1_I";
        this.NewPas1_I.PasswordChar = '*';
        this.NewPas1_I.Size = new System.Drawing.Size(222, 26);
        this.NewPas1_I.TabIndex = 42;
        this.NewPas1_I.UseSystemPasswordChar = true;
        this.Change_I.BackColor = System.Drawing.Color.Silver;
        this.Change_I.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.Change_I.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Change_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.Change_I.Location = new System.Drawing.Point(526, 483);
        this.Change_I.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.Change_I.Name = "Change_I";
        this.Change_I.Size = new System.Drawing.Size(229, 43);
        this.Change_I.TabIndex = 40;
        this.Change_I.Text = "Сменить пароль";
        this.Change_I.UseVisualStyleBackColor = false;
        this.Change_I.Click += new System.EventHandler(Change_I_Click);
        this.Restore_I.BackColor = System.Drawing.Color.Silver;
        this.Restore_I.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.Restore_I.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Restore_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.Restore_I.Location = new System.Drawing.Point(31, 434);
        this.Restore_I.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.Restore_I.Name = "Restore_I";
        this.Restore_I.Size = new System.Drawing.Size(240, 43);
        this.Restore_I.TabIndex = 39;
        this.Restore_I.Text = "Восстановить пароль";
        this.Restore_I.UseVisualStyleBackColor = false;
        this.Restore_I.Click += new System.EventHandler(Restore_I_Click);
        this.Act_I.AutoSize = true;
        this.Act_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.Act_I.Location = new System.Drawing.Point(72, 75);
        this.Act_I.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.Act_I.Name = "Act_I";
        this.Act_I.Size = new System.Drawing.Size(0, 18);
        this.Act_I.TabIndex = 38;
        this.Act_I.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.panel1.Controls.Add(this.TestLink);
        this.panel1.Controls.Add(this.SaveProxy);
        this.panel1.Controls.Add(this.Password);
        this.panel1.Controls.Add(this.label11);
        this.panel1.Controls.Add(this.Login);
        this.panel1.Controls.Add(this.label10);
        this.panel1.Controls.Add(this.Port);
        this.panel1.Controls.Add(this.label9);
        this.panel1.Controls.Add(this.Server);
        this.panel1.Controls.Add(this.label8);
        this.panel1.Controls.Add(this.label7);
        this.panel1.Location = new System.Drawing.Point(407, 31);
        this.panel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(347, 311);
        this.panel1.TabIndex = 37;
        this.TestLink.BackColor = System.Drawing.Color.Silver;
        this.TestLink.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.TestLink.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.TestLink.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold);
        this.TestLink.Location = new System.Drawing.Point(182, 257);
        this.TestLink.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.TestLink.Name = "TestLink";
        this.TestLink.Size = new System.Drawing.Size(150, 38);
        this.TestLink.TabIndex = 45;
        this.TestLink.Text = "Тест связи";
        this.TestLink.UseVisualStyleBackColor = false;
        this.TestLink.Click += new System.EventHandler(TestLink_Click);
        this.SaveProxy.BackColor = System.Drawing.Color.Silver;
        this.SaveProxy.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.SaveProxy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.SaveProxy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold);
        this.SaveProxy.Location = new System.Drawing.Point(7, 257);
        this.SaveProxy.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.SaveProxy.Name = "SaveProxy";
        this.SaveProxy.Size = new System.Drawing.Size(150, 38);
        this.SaveProxy.TabIndex = 38;
        this.SaveProxy.Text = "Сохранить";
        this.SaveProxy.UseVisualStyleBackColor = false;
        this.SaveProxy.Click += new System.EventHandler(SaveProxy_Click);
        this.Password.AllowDrop = true;
        this.Password.BackColor = System.Drawing.Color.WhiteSmoke;
        this.Password.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
        this.Password.ForeColor = System.Drawing.SystemColors.WindowText;
        this.Password.Location = new System.Drawing.Point(83, 204);
        this.Password.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.Password.Multiline = true;
        this.Password.Name = "Password";
        this.Password.PasswordChar = '*';
        this.Password.Size = new System.Drawing.Size(249, 35);
        this.Password.TabIndex = 44;
        this.label11.AutoSize = true;
        this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold);
        this.label11.Location = new System.Drawing.Point(4, 211);
        this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.label11.Name = "label11";
        this.label11.Size = new System.Drawing.Size(63, 17);
        this.label11.TabIndex = 43;
        this.label11.Text = "Пароль";
        this.Login.AllowDrop = true;
        this.Login.BackColor = System.Drawing.Color.WhiteSmoke;
        this.Login.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
        this.Login.ForeColor = System.Drawing.SystemColors.WindowText;
        this.Login.Location = new System.Drawing.Point(83, 155);
        this.Login.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.Login.Multiline = true;
        this.Login.Name = "Login";
        this.Login.Size = new System.Drawing.Size(249, 35);
        this.Login.TabIndex = 42;
        this.label10.AutoSize = true;
        this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold);
        this.label10.Location = new System.Drawing.Point(4, 162);
        this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.label10.Name = "label10";
        this.label10.Size = new System.Drawing.Size(52, 17);
        this.label10.TabIndex = 41;
        this.label10.Text = "Логин";
        this.Port.AllowDrop = true;
        this.Port.BackColor = System.Drawing.Color.WhiteSmoke;
        this.Port.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
        this.Port.ForeColor = System.Drawing.SystemColors.WindowText;
        this.Port.Location = new System.Drawing.Point(83, 98);
        this.Port.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.Port.Multiline = true;
        this.Port.Name = "Port";
        this.Port.Size = new System.Drawing.Size(249, 35);
        this.Port.TabIndex = 40;
        this.Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(Port_KeyPress);
        this.label9.AutoSize = true;
        this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold);
        this.label9.Location = new System.Drawing.Point(4, 105);
        this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.label9.Name = "label9";
        this.label9.Size = new System.Drawing.Size(45, 17);
        this.label9.TabIndex = 39;
        this.label9.Text = "Порт";
        this.Server.AllowDrop = true;
        this.Server.BackColor = System.Drawing.Color.WhiteSmoke;
        this.Server.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
        this.Server.ForeColor = System.Drawing.SystemColors.WindowText;
        this.Server.Location = new System.Drawing.Point(83, 42);
        this.Server.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.Server.Multiline = true;
        this.Server.Name = "Server";
        this.Server.Size = new System.Drawing.Size(249, 35);
        this.Server.TabIndex = 38;
        this.label8.AutoSize = true;
        this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold);
        this.label8.Location = new System.Drawing.Point(4, 48);
        this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.label8.Name = "label8";
        this.label8.Size = new System.Drawing.Size(62, 17);
        this.label8.TabIndex = 37;
        this.label8.Text = "Сервер";
        this.label7.AutoSize = true;
        this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold);
        this.label7.Location = new System.Drawing.Point(84, 6);
        this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.label7.Name = "label7";
        this.label7.Size = new System.Drawing.Size(163, 20);
        this.label7.TabIndex = 36;
        this.label7.Text = "Настройки прокси";
        this.Deactivate_I.BackColor = System.Drawing.Color.Silver;
        this.Deactivate_I.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.Deactivate_I.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Deactivate_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.Deactivate_I.Location = new System.Drawing.Point(526, 382);
        this.Deactivate_I.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.Deactivate_I.Name = "Deactivate_I";
        this.Deactivate_I.Size = new System.Drawing.Size(229, 43);
        this.Deactivate_I.TabIndex = 36;
        this.Deactivate_I.Text = "Деактивировать";
        this.Deactivate_I.UseVisualStyleBackColor = false;
        this.Deactivate_I.Click += new System.EventHandler(Deactivate_I_Click);
        this.label6.AutoSize = true;
        this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.label6.Location = new System.Drawing.Point(61, 31);
        this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.label6.Name = "label6";
        this.label6.Size = new System.Drawing.Size(242, 24);
        this.label6.TabIndex = 35;
        this.label6.Text = "Активация приложения";
        this.Activate_I.BackColor = System.Drawing.Color.Silver;
        this.Activate_I.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.Activate_I.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Activate_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.Activate_I.Location = new System.Drawing.Point(31, 382);
        this.Activate_I.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.Activate_I.Name = "Activate_I";
        this.Activate_I.Size = new System.Drawing.Size(240, 43);
        this.Activate_I.TabIndex = 34;
        this.Activate_I.Text = "Активировать";
        this.Activate_I.UseVisualStyleBackColor = false;
        this.Activate_I.Click += new System.EventHandler(Activate_I_Click);
        this.label5.AutoSize = true;
        this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.label5.Location = new System.Drawing.Point(30, 186);
        this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.label5.Name = "label5";
        this.label5.Size = new System.Drawing.Size(67, 18);
        this.label5.TabIndex = 32;
        this.label5.Text = "Пароль";
        this.Password_I.AllowDrop = true;
        this.Password_I.BackColor = System.Drawing.Color.WhiteSmoke;
        this.Password_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
        this.Password_I.ForeColor = System.Drawing.SystemColors.WindowText;
        this.Password_I.Location = new System.Drawing.Point(34, 213);
        this.Password_I.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.Password_I.Name = "Password_I";
        this.Password_I.PasswordChar = '*';
        this.Password_I.Size = new System.Drawing.Size(353, 26);
        this.Password_I.TabIndex = 31;
        this.Password_I.UseSystemPasswordChar = true;
        this.label3.AutoSize = true;
        this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.label3.Location = new System.Drawing.Point(28, 114);
        this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.label3.Name = "label3";
        this.label3.Size = new System.Drawing.Size(209, 18);
        this.label3.TabIndex = 30;
        this.label3.Text = "Имя пользователя(email)";
        this.User_I.AllowDrop = true;
        this.User_I.BackColor = System.Drawing.Color.WhiteSmoke;
        this.User_I.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
        this.User_I.ForeColor = System.Drawing.SystemColors.WindowText;
        this.User_I.Location = new System.Drawing.Point(31, 142);
        this.User_I.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.User_I.Multiline = true;
        this.User_I.Name = "User_I";
        this.User_I.Size = new System.Drawing.Size(355, 31);
        this.User_I.TabIndex = 29;
        this.tabServer.BackColor = System.Drawing.SystemColors.Control;
        this.tabServer.Controls.Add(this.panel2);
        this.tabServer.Controls.Add(this.Deactivate_Loc);
        this.tabServer.Controls.Add(this.Activate_Loc);
        this.tabServer.Controls.Add(this.Act_Loc);
        this.tabServer.Controls.Add(this.label15);
        this.tabServer.Location = new System.Drawing.Point(4, 24);
        this.tabServer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tabServer.Name = "tabServer";
        this.tabServer.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.tabServer.Size = new System.Drawing.Size(775, 554);
        this.tabServer.TabIndex = 2;
        this.tabServer.Text = "Серверная лицензия";
        this.panel2.Controls.Add(this.TestLoc);
        this.panel2.Controls.Add(this.SaveLoc);
        this.panel2.Controls.Add(this.PortLoc);
        this.panel2.Controls.Add(this.label16);
        this.panel2.Controls.Add(this.ServerLoc);
        this.panel2.Controls.Add(this.label17);
        this.panel2.Controls.Add(this.label18);
        this.panel2.Location = new System.Drawing.Point(27, 134);
        this.panel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(436, 260);
        this.panel2.TabIndex = 50;
        this.TestLoc.BackColor = System.Drawing.Color.Silver;
        this.TestLoc.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.TestLoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.TestLoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold);
        this.TestLoc.Location = new System.Drawing.Point(271, 190);
        this.TestLoc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.TestLoc.Name = "TestLoc";
        this.TestLoc.Size = new System.Drawing.Size(138, 38);
        this.TestLoc.TabIndex = 47;
        this.TestLoc.Text = "Тест связи";
        this.TestLoc.UseVisualStyleBackColor = false;
        this.TestLoc.Click += new System.EventHandler(TestLoc_Click);
        this.SaveLoc.BackColor = System.Drawing.Color.Silver;
        this.SaveLoc.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.SaveLoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.SaveLoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold);
        this.SaveLoc.Location = new System.Drawing.Point(105, 190);
        this.SaveLoc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.SaveLoc.Name = "SaveLoc";
        this.SaveLoc.Size = new System.Drawing.Size(118, 38);
        this.SaveLoc.TabIndex = 46;
        this.SaveLoc.Text = "Сохранить";
        this.SaveLoc.UseVisualStyleBackColor = false;
        this.SaveLoc.Click += new System.EventHandler(SaveLoc_Click);
        this.PortLoc.AllowDrop = true;
        this.PortLoc.BackColor = System.Drawing.Color.WhiteSmoke;
        this.PortLoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
        this.PortLoc.ForeColor = System.Drawing.SystemColors.WindowText;
        this.PortLoc.Location = new System.Drawing.Point(105, 126);
        this.PortLoc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.PortLoc.Multiline = true;
        this.PortLoc.Name = "PortLoc";
        this.PortLoc.Size = new System.Drawing.Size(303, 35);
        this.PortLoc.TabIndex = 45;
        this.label16.AutoSize = true;
        this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold);
        this.label16.Location = new System.Drawing.Point(26, 133);
        this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.label16.Name = "label16";
        this.label16.Size = new System.Drawing.Size(45, 17);
        this.label16.TabIndex = 44;
        this.label16.Text = "Порт";
        this.ServerLoc.AllowDrop = true;
        this.ServerLoc.BackColor = System.Drawing.Color.WhiteSmoke;
        this.ServerLoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f);
        this.ServerLoc.ForeColor = System.Drawing.SystemColors.WindowText;
        this.ServerLoc.Location = new System.Drawing.Point(105, 69);
        this.ServerLoc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.ServerLoc.Multiline = true;
        this.ServerLoc.Name = "ServerLoc";
        this.ServerLoc.Size = new System.Drawing.Size(303, 35);
        this.ServerLoc.TabIndex = 43;
        this.label17.AutoSize = true;
        this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 10f, System.Drawing.FontStyle.Bold);
        this.label17.Location = new System.Drawing.Point(26, 76);
        this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.label17.Name = "label17";
        this.label17.Size = new System.Drawing.Size(62, 17);
        this.label17.TabIndex = 42;
        this.label17.Text = "Сервер";
        this.label18.AutoSize = true;
        this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold);
        this.label18.Location = new System.Drawing.Point(100, 29);
        this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.label18.Name = "label18";
        this.label18.Size = new System.Drawing.Size(233, 20);
        this.label18.TabIndex = 41;
        this.label18.Text = "Настройки сервера в сети";
        this.Deactivate_Loc.BackColor = System.Drawing.Color.Silver;
        this.Deactivate_Loc.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.Deactivate_Loc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Deactivate_Loc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.Deactivate_Loc.Location = new System.Drawing.Point(493, 284);
        this.Deactivate_Loc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.Deactivate_Loc.Name = "Deactivate_Loc";
        this.Deactivate_Loc.Size = new System.Drawing.Size(244, 43);
        this.Deactivate_Loc.TabIndex = 49;
        this.Deactivate_Loc.Text = "Деактивировать";
        this.Deactivate_Loc.UseVisualStyleBackColor = false;
        this.Deactivate_Loc.Click += new System.EventHandler(Deactivate_Loc_Click);
        this.Activate_Loc.BackColor = System.Drawing.Color.Silver;
        this.Activate_Loc.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.Activate_Loc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.Activate_Loc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.Activate_Loc.Location = new System.Drawing.Point(493, 194);
        this.Activate_Loc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.Activate_Loc.Name = "Activate_Loc";
        this.Activate_Loc.Size = new System.Drawing.Size(244, 43);
        this.Activate_Loc.TabIndex = 48;
        this.Activate_Loc.Text = "Активировать";
        this.Activate_Loc.UseVisualStyleBackColor = false;
        this.Activate_Loc.Click += new System.EventHandler(Activate_loc_Click);
        this.Act_Loc.AutoSize = true;
        this.Act_Loc.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.Act_Loc.Location = new System.Drawing.Point(118, 80);
        this.Act_Loc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.Act_Loc.Name = "Act_Loc";
        this.Act_Loc.Size = new System.Drawing.Size(0, 18);
        this.Act_Loc.TabIndex = 40;
        this.Act_Loc.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.label15.AutoSize = true;
        this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.label15.Location = new System.Drawing.Point(107, 37);
        this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
        this.label15.Name = "label15";
        this.label15.Size = new System.Drawing.Size(242, 24);
        this.label15.TabIndex = 39;
        this.label15.Text = "Активация приложения";
        this.CloseForm.BackColor = System.Drawing.Color.Silver;
        this.CloseForm.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.CloseForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.CloseForm.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.CloseForm.Location = new System.Drawing.Point(792, 548);
        this.CloseForm.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.CloseForm.Name = "CloseForm";
        this.CloseForm.Size = new System.Drawing.Size(183, 43);
        this.CloseForm.TabIndex = 31;
        this.CloseForm.Text = "Закрыть";
        this.CloseForm.UseVisualStyleBackColor = false;
        this.CloseForm.Click += new System.EventHandler(CloseForm_Click);
        this.btnBuy.BackColor = System.Drawing.SystemColors.Control;
        this.btnBuy.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.btnBuy.FlatAppearance.BorderSize = 0;
        this.btnBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnBuy.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.btnBuy.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
        this.btnBuy.Image = MelreRa.Properties.Resources.BS_Buy;
        this.btnBuy.Location = new System.Drawing.Point(805, 339);
        this.btnBuy.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.btnBuy.Name = "btnBuy";
        this.btnBuy.Size = new System.Drawing.Size(147, 93);
        this.btnBuy.TabIndex = 33;
        this.btnBuy.UseVisualStyleBackColor = false;
        this.btnBuy.Click += new System.EventHandler(btnBuy_Click);
        this.btn_TelegrammMain.BackColor = System.Drawing.SystemColors.Control;
        this.btn_TelegrammMain.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.btn_TelegrammMain.FlatAppearance.BorderSize = 0;
        this.btn_TelegrammMain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btn_TelegrammMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.btn_TelegrammMain.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
        this.btn_TelegrammMain.Image = MelreRa.Properties.Resources.BS_Telegram;
        this.btn_TelegrammMain.Location = new System.Drawing.Point(825, 252);
        this.btn_TelegrammMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.btn_TelegrammMain.Name = "btn_TelegrammMain";
        this.btn_TelegrammMain.Size = new System.Drawing.Size(113, 85);
        this.btn_TelegrammMain.TabIndex = 33;
        this.btn_TelegrammMain.UseVisualStyleBackColor = false;
        this.btn_TelegrammMain.Click += new System.EventHandler(btn_Telegramm_Click);
        this.btnYouTubeMain.BackColor = System.Drawing.SystemColors.Control;
        this.btnYouTubeMain.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.btnYouTubeMain.FlatAppearance.BorderSize = 0;
        this.btnYouTubeMain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnYouTubeMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.btnYouTubeMain.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
        this.btnYouTubeMain.Image = MelreRa.Properties.Resources.BS_Youtube;
        this.btnYouTubeMain.Location = new System.Drawing.Point(825, 174);
        this.btnYouTubeMain.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.btnYouTubeMain.Name = "btnYouTubeMain";
        this.btnYouTubeMain.Size = new System.Drawing.Size(113, 70);
        this.btnYouTubeMain.TabIndex = 33;
        this.btnYouTubeMain.UseVisualStyleBackColor = false;
        this.btnYouTubeMain.Click += new System.EventHandler(btnYouTube_Click);
        this.btnSite.BackColor = System.Drawing.SystemColors.Control;
        this.btnSite.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
        this.btnSite.FlatAppearance.BorderSize = 0;
        this.btnSite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.btnSite.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
        this.btnSite.Image = (System.Drawing.Image)resources.GetObject("btnSite.Image");
        this.btnSite.Location = new System.Drawing.Point(792, 39);
        this.btnSite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
        this.btnSite.Name = "btnSite";
        this.btnSite.Size = new System.Drawing.Size(168, 125);
        this.btnSite.TabIndex = 33;
        this.btnSite.UseVisualStyleBackColor = false;
        this.btnSite.Click += new System.EventHandler(btnSite_Click);
        base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.AutoScroll = false;
        base.ClientSize = new System.Drawing.Size(989, 603);
        base.Controls.Add(this.btnBuy);
        base.Controls.Add(this.btn_TelegrammMain);
        base.Controls.Add(this.btnYouTubeMain);
        base.Controls.Add(this.btnSite);
        base.Controls.Add(this.tabControl);
        base.Controls.Add(this.CloseForm);
        base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        base.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
        base.MaximizeBox = false;
        base.MinimizeBox = false;
        base.Name = "FActivateN";
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Активация";
        this.tabControl.ResumeLayout(false);
        this.tabLoc.ResumeLayout(false);
        this.tabLoc.PerformLayout();
        this.tabInet.ResumeLayout(false);
        this.tabInet.PerformLayout();
        this.GrC_I.ResumeLayout(false);
        this.GrC_I.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        this.tabServer.ResumeLayout(false);
        this.tabServer.PerformLayout();
        this.panel2.ResumeLayout(false);
        this.panel2.PerformLayout();
        base.ResumeLayout(false);
    }
}
