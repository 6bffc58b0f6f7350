/*
 * Runs a licensing dialog with three tabs for one module name given to the constructor: an offline
 * key tied to a request code, an account-based internet license, and a license held by a server on
 * the local network. The constructor reads all three statuses, fills the fields and selects the
 * tab of the active license. Internet actions post numbered action codes through one shared
 * WebData object, whose proxy comes either from the saved settings or from the proxy fields on the
 * form. Replies of three characters or fewer are read as numeric error codes. ModuleDate holds the
 * latest stored internet license date and gates activation and deactivation.
 */
#pragma warning disable CS0219

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LannoVo;
using ElriBex;

namespace Torrefen
{
	/// <summary>
	/// Tabs are added in a fixed order, so index 0 is the offline key, 1 the internet license and 2
	/// the network server license; the constructor selects tabs by these numbers.
	/// </summary>
	public class FActivateN : BimForm
    {
        private TabControl tabControl;
        private TabPage tabLoc;
        private Button Generate;
        /// <summary>
        /// Shows the overall license status; its text and colour are set once in the constructor
        /// from the IsLicValid code.
        /// </summary>
        private Label La;
        private Button CloseForm;
        private Label label4;
        private Label label2;
        /// <summary>
        /// Holds the offline license key; it is prefilled with the stored key and saved as typed by
        /// Generate_Click.
        /// </summary>
        private TextBox LKey;
        /// <summary>
        /// Read-only request code for this computer, filled from LicWorker.GetKod.
        /// </summary>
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
        /// <summary>
        /// Password change box; it starts hidden and is toggled by Change_I_Click, PClose_I_Click
        /// and a successful change.
        /// </summary>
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
        /// <summary>
        /// Read-only text that shows connected machines and users, filled from GetInfoComp.
        /// </summary>
        private RichTextBox Info_I;
        private Button btnSite;
        /// <summary>
        /// Days left on the offline license; it is hidden for every status except 1 and keeps its
        /// designer text if the stored date cannot be read.
        /// </summary>
        private Label lDay;
        private Button btnYouTube;
        private Button btn_Telegramm;
        private Button btnBuy;
        private Panel panel2;
        private Button btnManageLic;

        /// <summary>
        /// Created on first InitWeb; the constructor always calls InitWeb, so handlers that skip
        /// it, such as Restore_I_Click and ChangeReal_I_Click, still find it set with the last
        /// proxy settings.
        /// </summary>
        private WebData webserver = null;

        /// <summary>
        /// Module to license; when empty, every activate, deactivate and test handler stops with a
        /// message.
        /// </summary>
        private string ModuleName = "";

        /// <summary>
        /// Latest valid internet license date found in local records; DateTime.MinValue means no
        /// usable internet license.
        /// </summary>
        private DateTime ModuleDate = DateTime.MinValue;

        private IContainer components = null;

        /// <summary>
        /// Order matters: controls must exist before TranslateForm and before any field is filled.
        /// IsLicValid returns 1 for an offline license, 2 for internet, 3 for server, -1 for trial;
        /// any other value is shown as not activated.
        /// </summary>
        public FActivateN(string sMName = "")
		{
			this.InitializeComponent();
            TR.TranslateForm(this);
            this.ModuleName = sMName;
            int num = LicWorker.IsLicValid(this.ModuleName);
            this.Kod.Text = LicWorker.GetKod();
            this.LKey.Text = LicWorker.GetLic();
            if (num == 1)
            {
                this.La.Text = TR.GT("ВЫПОЛНЕНА");
                this.La.ForeColor = Color.Green;
            }
            else
            {
                if (num == 2)
                {
                    this.La.Text = TR.GT("Используется интернет лицензия");
                    this.La.ForeColor = Color.Green;
                    this.tabControl.SelectTab(1);
                }
                else
                {
                    if (num == 3)
                    {
                        this.La.Text = TR.GT("Используется серверная лицензия");
                        this.La.ForeColor = Color.Green;
                        this.tabControl.SelectTab(2);
                    }
                    else
                    {
                        if (num == -1)
                        {
                            // Trial branch; the day count comes from LicWorker.countDaysTrial and
                            // is joined into one translated message.
                            this.La.Text = TR.GT("ВЫПОЛНЕНА(ПРОБНАЯ)") + "\n\r " + TR.GT("До конца действия лицензии осталось") + " " + TR.GT(LicWorker.countDaysTrial.ToString() + " " + TR.GT("дней") + "!");
                            this.La.ForeColor = Color.Blue;
                            this.lDay.Text = "";
                        }
                        else
                        {
                            this.La.Text = TR.GT("НЕ ВЫПОЛНЕНА");
                            this.La.ForeColor = Color.Red;
                            this.lDay.Text = "";
                        }
                    }
                }
                // Runs for every status except 1, so the remaining-days label shows only for a
                // full offline license.
                this.lDay.Visible = false;
            }
            string Data = "";
            // Builds the folder of the running assembly; the constant name is non-empty, so the
            // DorriTia subfolder is always appended.
            string lic_path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\";
            if ("DorriTia".Length > 0)
                lic_path += "DorriTia\\";
            string file = lic_path + LicWorker.FLicName;
            if (File.Exists(file))
            {
                using (StreamReader streamReader = new StreamReader(file))
                {
                    // Only the first line of the license file is read.
                    Data = streamReader.ReadLine();
                }
                // The decoded text is expected to hold this machine's unique ID followed by the
                // expiry date.
                string data = DataDE.GetData(Data);
                string uniqID = UniqueID.GetUniqID();
                try
                {
                    // Removes the unique ID prefix by length; if the decoded text is shorter,
                    // Substring throws and the catch leaves lDay unchanged.
                    string key = data.Substring(uniqID.Length, data.Length - uniqID.Length);
                    // Separators are stripped, so the date reads as two digits of day, two of
                    // month and four of year.
                    key = key.Replace("-", "").Replace(".", "").Replace(",", "");
                    string text = key.Substring(0, 2);
                    string text2 = key.Substring(2, 2);
                    string text3 = key.Substring(4, 4);
                    int num2 = 2000;
                    int month = 1;
                    int day = 1;
                    // TryParse sets 0 on failure, replacing the defaults above; a zero day, month
                    // or year makes the DateTime constructor throw, which the empty catch absorbs.
                    int.TryParse(text, out num2);
                    int.TryParse(text2, out month);
                    int.TryParse(text3, out day);
                    // Arguments are year, month, day: the four-digit part is the year and the
                    // first two digits are the day.
                    DateTime t = new DateTime(day, month, num2);
                    // Whole days from today's date to expiry; a license ending ten days from now
                    // gives 10, and an expired one gives a negative number.
                    int totalDays = (t - DateTime.Now.Date).Days;
                    this.lDay.Text = TR.GT("До конца действия лицензии осталось ") + Convert.ToString(totalDays) + TR.GT(" дней");
                }
                catch
                {
                }
            }
            string serverip = "";
            string port = "";
            string text4 = "";
            // Fills server and port for the server tab; the third value is read but not shown.
            LocLic.GetLicData(ref serverip, ref port, ref text4, this.ModuleName);
            this.ServerLoc.Text = serverip;
            this.PortLoc.Text = port;
            // Status 1 means activated and -1 means all server licenses are taken; any other value
            // is shown as not activated.
            int licStatus = LocLic.GetLicStatus(this.ModuleName, false);
            if (licStatus == 1)
            {
                this.Act_Loc.Text = this.ModuleName + TR.GT(" АКТИВИРОВАН");
            }
            else
            {
                if (licStatus == -1)
                {
                    this.Act_Loc.Text = this.ModuleName + TR.GT(" НЕ АКТИВИРОВАН. Все лицензии заняты");
                }
                else
                {
                    this.Act_Loc.Text = this.ModuleName + TR.GT(" НЕ АКТИВИРОВАН");
                }
            }
            // Loads the ini file and applies the saved proxy; the lines below read Ini fields, so
            // they rely on this call having loaded them.
            this.InitWeb(false);
            this.Server.Text = Ini.Server;
            this.Port.Text = Ini.Port.ToString();
            this.Login.Text = Ini.Login;
            this.Password.Text = Ini.Password;
            string str = "";
            string text5 = "";
            string text6 = "";
            string licRData = "";
            string text7 = "";
            List<InetData> licDataI = new List<InetData>();
            // Fills the list with every stored internet record for the module, plus user and
            // password values that the loop then overwrites.
            InetLic.GetLicData(licDataI, this.ModuleName, ref str, ref text5);
            // Keeps the latest license date and the password of that record; the user shown is the
            // one from the last record. If a record's RData differs from its Data, the date resets
            // to MinValue, and only a later record with a real date can set it again.
            foreach (InetData IData in licDataI)
            {
                text6 = IData.Data;
                text7 = IData.secData;
                licRData = IData.RData;
                str = IData.User;
                DateTime licDate = InetLic.GetLicDate(text6, text7, this.ModuleName);
                if (licDate > this.ModuleDate)
                {
                    this.ModuleDate = licDate;
                    text5 = IData.Password;
                }
                if (licRData != text6)
                    this.ModuleDate = DateTime.MinValue;
            }
            this.User_I.Text = str;
            this.Password_I.Text = text5;
            // MinValue means no record produced a date, so the module is reported as not
            // activated.
            if (this.ModuleDate == DateTime.MinValue)
                this.Act_I.Text = this.ModuleName + TR.GT(" НЕ ВЫПОЛНЕНА");
            else
                this.Act_I.Text = this.ModuleName + TR.GT(" ДО ") + this.ModuleDate.ToString("dd.MM.yyyy");
            this.Info_I.ForeColor = Color.Blue;
            // Selects the tab again by status; only the internet status fetches the connection
            // info from the server.
            if (num == 1)
                this.tabControl.SelectedIndex = 0;
            if (num == 2)
            {
                this.tabControl.SelectedIndex = 1;
                this.Info_I.Text = this.GetInfoComp();
            }
            if (num == 3)
                this.tabControl.SelectedIndex = 2;
        }

        /// <summary>
        /// Posts action code 5 with the hashed password and expects
        /// "SUCCESS#connected#allowed#users". For example "SUCCESS#2#5#a,b" yields connected 2,
        /// allowed 5 and users a and b on separate lines. It returns an empty string when a field
        /// is empty, the reply is a short error code, or the reply lacks SUCCESS at the start or
        /// has fewer than three parts.
        /// </summary>
        private string GetInfoComp()
        {
            if (this.User_I.Text.Length == 0 || this.Password_I.Text.Length == 0 || this.ModuleName.Length == 0)
                return "";
            // Uses the proxy fields currently on the form rather than the saved settings.
            this.InitWeb(true);
            string user = this.User_I.Text;
            string encodedpass = InetLic.GenSecForPass(this.Password_I.Text);
            string module = this.ModuleName;
            string text = "5";
            System.Collections.Specialized.NameValueCollection requestParams = this.webserver.GetRequestParams(user, encodedpass, module, text);
            string text2 = this.webserver.PostData(Ini.URL, requestParams);
            if (text2.Length <= 3)
            {
                return "";
            }
            if (text2.IndexOf("SUCCESS") == 0)
            {
                text = "";
                string[] array = text2.Split(new char[]
                {
                    '#'
                });
                if (array.Length >= 3)
                {
                    // The user list is optional; with only three parts the users line is left
                    // empty.
                    if (array.Length >= 4)
                        text = array[3];
                    return string.Concat(new string[]
                    {
                        TR.GT("Подключено машин- "),
                        array[1],
                        "\r\n",
                        TR.GT("Допустимое количество машин- "),
                        array[2],
                        "\r\n",
                        TR.GT("Подключенные пользователи- "),
                        text.Replace(",", "\r\n")
                    });
                }
            }
            return "";
        }

        /// <summary>
        /// With false it reloads the ini file and applies the saved proxy. With true it builds the
        /// proxy from the form fields: proxy auth is on only when both login and password are
        /// non-blank, and a proxy is used only when the server is non-blank and the port parses
        /// above zero.
        /// </summary>
        private void InitWeb(bool isFormdata = false)
        {
            if (this.webserver == null)
                this.webserver = new WebData();
            if (!isFormdata)
            {
                Ini.LoadIni();
                if (Ini.Proxy == 0)
                    this.webserver.UnSetProxy();
                else
                    this.webserver.SetProxy(Ini.Server, Ini.Port, Ini.IsPassword, Ini.Login, Ini.Password);
                return;
            }
            // Stays 0 unless both login and password are non-blank; it is passed as the auth flag.
            int proxy=0;
            int proxy2;
            if (this.Login.Text.Trim().Length > 0 && this.Password.Text.Trim().Length > 0)
                proxy = 1;
            int port;
            // A non-numeric or empty port parses to 0, which turns the proxy off.
            int.TryParse(this.Port.Text, out port);
            if (this.Server.Text.Trim().Length > 0 && port > 0)
                proxy2 = 1;
            else
                proxy2 = 0;
            if (proxy2 == 0)
                this.webserver.UnSetProxy();
            else
                this.webserver.SetProxy(this.Server.Text, port, proxy, this.Login.Text, this.Password.Text);
        }

        private void CloseForm_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Saves the typed offline key; LicWorker.SaveLic returns 1 on success, and only then is
        /// the form closed.
        /// </summary>
        private void Generate_Click(object sender, EventArgs e)
        {
            if (this.LKey.Text.Length == 0)
            {
                MessageBox.Show(TR.GT("Лицензия не может быть пустой"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (LicWorker.SaveLic(this.LKey.Text) == 1)
            {
                MessageBox.Show(TR.GT("Лицензия активирована"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                MessageBox.Show(TR.GT("Внимание! Лицензия Оффлайн доступна только на этом компьютере по определенному коду запроса.") + " " + TR.GT("Лицензия будет потеряна, если Вы переустановите Windows или поменяете железо на текущем компьютере!!!"));
                base.Close();
                return;
            }
            MessageBox.Show(TR.GT("Ошибка при активации лицензии"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Spaces are removed from user and password before sending. Activation is refused while
        /// ModuleDate is today or later, so a current license cannot use up another activation.
        /// </summary>
        private void Activate_I_Click(object sender, EventArgs e)
        {
            string text = this.User_I.Text.Replace(" ", "");
            string password = this.Password_I.Text.Replace(" ", "");
            if (text.Length == 0 || password.Length == 0)
            {
                MessageBox.Show(TR.GT("Введены не все данные"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (this.ModuleName.Length == 0)
            {
                MessageBox.Show(TR.GT("Модуль для активации не определен"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (this.ModuleDate != DateTime.MinValue && this.ModuleDate >= DateTime.Now.Date)
            {
                MessageBox.Show(TR.GT("Лицензия еще действительна"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (MessageBox.Show(TR.GT("При активации лицензии счетчик доступных активаций уменьшается. Активировать ?"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Applies the form's proxy fields before the request; the note afterwards is shown
                // whatever GetLic reported.
                this.InitWeb(true);
                this.GetLic(text, password, this.ModuleName);
                MessageBox.Show(TR.GT("Внимание! Лицензия 'Online' после активации работает все равно в оффлайн режиме. ") + TR.GT("Деактивировать эту лицензию можно только вручную с этого же компьютера и этой учетной записи. "));
            }
        }

        /// <summary>
        /// Stores the plain credentials with empty license fields first, which clears any stored
        /// license; a failed write stops here. If CheckLostLicense reports a lost license, the
        /// module is deactivated first. It then posts action code 1 with the hashed password and
        /// the Windows user and machine name.
        /// </summary>
        private void GetLic(string user, string password, string module)
        {
            string text = InetLic.GenSecForPass(password);
            if (!InetLic.SetLicData(user, password, "", "", ""))
            {
                MessageBox.Show(TR.GT("Ошибка записи лицензии. Проверьте доступ к каталогу программы"), TR.GT("ВНИМАНИЕ!!!"), MessageBoxButtons.OK);
                return;
            }
            bool getRes = LicenseHelper.CheckLostLicense(user, this.ModuleName);
            if (getRes)
            {
                this.RemoveLic(user, password, this.ModuleName);
            }
            System.Collections.Specialized.NameValueCollection requestParams = this.webserver.GetRequestParams(user, text, module, "1");
            // Sent as "user|machine", so the server can tie the activation to this computer.
            requestParams.Add("username", Environment.UserName + "|" + Environment.MachineName);
            string text3 = this.webserver.PostData(Ini.URL, requestParams);
            // Short replies are error codes; text that is not a number parses to 0 and is shown as
            // invalid parameters, and codes outside the known ones show a general server error.
            if (text3.Length <= 3)
            {
                int num;
                int.TryParse(text3, out num);
                if (num == -1)
                {
                    MessageBox.Show(TR.GT("Ошибка при связи с сервером. Проверьте параметры соединения"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    return;
                }
                if (num == 0)
                {
                    MessageBox.Show(TR.GT("Неверные параметры в запросе к серверу"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    return;
                }
                if (num == -2)
                {
                    MessageBox.Show(TR.GT("Пользователь с такими данными не зарегистрирован"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    return;
                }
                if (num == -3)
                {
                    MessageBox.Show(TR.GT("Время действия лицензии закончилось"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    return;
                }
                if (num == -4)
                {
                    MessageBox.Show(TR.GT("Счетчик активных лицензий исчерпан. Сделайте Деактивацию на одном из компьютеров"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    return;
                }
                MessageBox.Show(TR.GT("Ошибка сервера"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            else
            {
                // Any longer reply is the license data itself; a check value is derived from it
                // and the module, both are saved, and the expiry date is read back from the stored
                // pair.
                string text4 = text3;
                string text5 = InetLic.GenSecForLic(text4, module);
                if (InetLic.SetLicData(user, password, text4, text5, module))
                {
                    this.ModuleDate = InetLic.GetLicDate(text4, text5, module);
                    this.Act_I.Text = module + TR.GT(" до ") + this.ModuleDate.ToString("dd.MM.yyyy");
                }
                MessageBox.Show(TR.GT("Лицензия успешно активирована!"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                // Refreshes the connected-machines info after activation.
                this.Info_I.Text = this.GetInfoComp();
                return;
            }
        }
        /// <summary>
        /// Writes the proxy fields to the ini file; a non-numeric port is saved as 0.
        /// </summary>
        private void SaveProxy_Click(object sender, EventArgs e)
        {
            Ini.Server = this.Server.Text;
            int port = 0;
            int.TryParse(this.Port.Text, out port);
            Ini.Port = port;
            Ini.Login = this.Login.Text;
            Ini.Password = this.Password.Text;
            Ini.SaveIni();
        }

        /// <summary>
        /// Blocks every typed key that is neither a digit nor a control key, so Backspace still
        /// works.
        /// </summary>
        private void Port_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Posts "test" for all four request fields with the form's proxy; "1" means the link
        /// works, "-1" no connection and "0" invalid parameters.
        /// </summary>
        private void TestLink_Click(object sender, EventArgs e)
        {
            this.InitWeb(true);
            string text = "test";
            string text2 = "test";
            string text3 = "test";
            string text4 = "test";
            System.Collections.Specialized.NameValueCollection requestParams = this.webserver.GetRequestParams(text, text2, text3, text4);
            string text5 = this.webserver.PostData(Ini.URL, requestParams);
            if (text5 == "-1")
            {
                MessageBox.Show(TR.GT("Ошибка при связи с сервером"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (text5 == "0")
            {
                MessageBox.Show(TR.GT("Неверные параметры в запросе к серверу"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (text5 == "1")
            {
                MessageBox.Show(TR.GT("Тест связи успешно пройден!"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            MessageBox.Show(TR.GT("Ошибка сервера"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
        }

        /// <summary>
        /// Rescans stored records the same way the constructor does, so a deactivation is offered
        /// only when a usable license date exists locally. The typed user and password, not the
        /// stored ones, are sent to the server.
        /// </summary>
        private void Deactivate_I_Click(object sender, EventArgs e)
        {
            string user = this.User_I.Text.Replace(" ", "");
            string password = this.Password_I.Text.Replace(" ", "");
            if (user.Length == 0 || password.Length == 0)
            {
                MessageBox.Show(TR.GT("Введены не все данные"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (this.ModuleName.Length == 0)
            {
                MessageBox.Show(TR.GT("Модуль для деактивации не определен"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            string text = "";
            string text2 = "";
            string text3 = "";
            string text4 = "";
            string lRData = "";
            List<InetData> licDataI = new List<InetData>();
            InetLic.GetLicData(licDataI, this.ModuleName, ref text, ref text2);
            foreach (InetData IData in licDataI)
            {
                text3 = IData.Data;
                text4 = IData.secData;
                lRData = IData.RData;
                DateTime licDate = InetLic.GetLicDate(text3, text4, this.ModuleName);
                if (licDate > this.ModuleDate)
                {
                    this.ModuleDate = licDate;
                    text = IData.User;
                    text2 = IData.Password;
                }
                if (lRData != text3)
                {
                    this.ModuleDate = DateTime.MinValue;
                }
            }
            if (this.ModuleDate == DateTime.MinValue)
            {
                MessageBox.Show(TR.GT("Не найдены данные о лицензии на компьютере"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (MessageBox.Show(TR.GT("Дективировать лицензию на этом компьютере?"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                this.InitWeb(true);
                this.RemoveLic(user, password, this.ModuleName);
            }
        }

        /// <summary>
        /// Clears the stored license fields, posts action code 2 with the machine tag, and on a
        /// SUCCESS reply removes the module's local data and resets ModuleDate to MinValue.
        /// </summary>
        private void RemoveLic(string user, string password, string module)
        {
            string text = InetLic.GenSecForPass(password);
            if (!InetLic.SetLicData(user, password, "", "", ""))
            {
                MessageBox.Show(TR.GT("Ошибка записи лицензии. Проверьте доступ к каталогу программы"), TR.GT("ВНИМАНИЕ!!!"), MessageBoxButtons.OK);
                return;
            }
            System.Collections.Specialized.NameValueCollection requestParams = this.webserver.GetRequestParams(user, text, module, "2");
            requestParams.Add("username", Environment.UserName + "|" + Environment.MachineName);
            string text3 = this.webserver.PostData(Ini.URL, requestParams);
            // Short replies are error codes read as in GetLic, without the -4 code.
            if (text3.Length <= 3)
            {
                int num;

                int.TryParse(text3, out num);
                if (num == -1)
                {
                    MessageBox.Show(TR.GT("Ошибка при связи с сервером. Проверьте параметры соединения"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    return;
                }
                if (num == 0)
                {
                    MessageBox.Show(TR.GT("Неверные параметры в запросе к серверу"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    return;
                }
                if (num == -2)
                {
                    MessageBox.Show(TR.GT("Пользователь с такими данными не зарегистрирован"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    return;
                }
                if (num == -3)
                {
                    MessageBox.Show(TR.GT("Время действия лицензии закончилось"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    return;
                }
                MessageBox.Show(TR.GT("Ошибка сервера"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            else if (text3 == "SUCCESS")
            {
                if (InetLic.RemoveLicData(module))
                {
                    this.ModuleDate = DateTime.MinValue;
                    this.Act_I.Text = this.ModuleName + TR.GT(" не выполнена");
                }
                MessageBox.Show(TR.GT("Лицензия успешно деактивирована!"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                this.Info_I.Text = this.GetInfoComp();
                return;
            }
        }

        /// <summary>
        /// Posts action code 3 with only the user name, sending "null" for the password and module
        /// fields; SUCCESS means the server sent the password by email.
        /// </summary>
        private void Restore_I_Click(object sender, EventArgs e)
        {
            if (this.User_I.Text.Length == 0)
            {
                MessageBox.Show(TR.GT("Введены не все данные"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (MessageBox.Show(TR.GT("Восстановить и отправить пароль на электронную почту?"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            System.Collections.Specialized.NameValueCollection requestParams = this.webserver.GetRequestParams(this.User_I.Text, "null", "null", "3");
            string text = this.webserver.PostData(Ini.URL, requestParams);
            if (text.Length <= 3)
            {
                int num;
                int.TryParse(text, out num);
                if (num == -1)
                {
                    MessageBox.Show(TR.GT("Ошибка при связи с сервером. Проверьте параметры соединения"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    return;
                }
                if (num == 0)
                {
                    MessageBox.Show(TR.GT("Неверные параметры в запросе к серверу"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    return;
                }
                if (num == -2)
                {
                    MessageBox.Show(TR.GT("Пользователь с такими данными не зарегистрирован"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    return;
                }
                // For this action -3 means the server failed to send the email.
                if (num == -3)
                {
                    MessageBox.Show(TR.GT("Ошибка на сервере при отправке письма. Сделайте попытку позже. "), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    return;
                }
                MessageBox.Show(TR.GT("Ошибка сервера"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            else if (text == "SUCCESS")
            {
                MessageBox.Show(TR.GT("Пароль отправлен на электронную почту!"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
        }

        private void Change_I_Click(object sender, EventArgs e)
        {
            this.GrC_I.Visible = true;
        }

        /// <summary>
        /// Both new password fields must be filled and match. The current password goes as the
        /// hashed password field, and the module field carries the hashed new password and the
        /// encoded new password joined by an underscore, posted as action code 4.
        /// </summary>
        private void ChangeReal_I_Click(object sender, EventArgs e)
        {
            if (this.User_I.Text.Length == 0 || this.Password_I.Text.Length == 0 || this.NewPas1_I.Text.Length == 0 || this.NewPas2_I.Text.Length == 0)
            {
                MessageBox.Show(TR.GT("Введены не все данные"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (this.NewPas1_I.Text != this.NewPas2_I.Text)
            {
                MessageBox.Show(TR.GT("Введеные пароли не совпадают"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            string text = InetLic.GenSecForPass(this.Password_I.Text);
            string text2 = InetLic.GenSecForPass(this.NewPas1_I.Text);
            string encodedPassword = InetLic.GetEncodedPassword(this.NewPas1_I.Text);
            string text3 = text2 + "_" + encodedPassword;
            System.Collections.Specialized.NameValueCollection requestParams = this.webserver.GetRequestParams(this.User_I.Text, text, text3, "4");
            string text4 = this.webserver.PostData(Ini.URL, requestParams);
            if (text4.Length <= 3)
            {
                int num;
                int.TryParse(text4, out num);
                if (num == -1)
                {
                    MessageBox.Show(TR.GT("Ошибка при связи с сервером. Проверьте параметры соединения"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    return;
                }
                if (num == 0)
                {
                    MessageBox.Show(TR.GT("Неверные параметры в запросе к серверу"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    return;
                }
                if (num == -2)
                {
                    MessageBox.Show(TR.GT("Пользователь с такими данными не зарегистрирован"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    return;
                }
                if (num == -3)
                {
                    MessageBox.Show(TR.GT("Ошибка на сервере. Сделайте попытку позже. "), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    return;
                }
                MessageBox.Show(TR.GT("Ошибка сервера"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            else
            {
                // On SUCCESS the new password replaces the old one on the form and the change box
                // is hidden.
                if (text4 == "SUCCESS")
                {
                    MessageBox.Show(TR.GT("Пароль успешно изменен!"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                    this.Password_I.Text = this.NewPas1_I.Text;
                    this.GrC_I.Visible = false;
                }
                // Runs for every reply longer than three characters and stores the user with the
                // new password and empty license fields.
                if (!InetLic.SetLicData(this.User_I.Text, this.NewPas1_I.Text, "", "", ""))
                {
                    MessageBox.Show(TR.GT("Ошибка сохранения учетных данных. Проверьте доступ к каталогу программы"), TR.GT("ВНИМАНИЕ!!!"), MessageBoxButtons.OK);
                    return;
                }
                return;
            }
        }

        private void PClose_I_Click(object sender, EventArgs e)
        {
            this.GrC_I.Visible = false;
        }

        private void btnSite_Click(object sender, EventArgs e)
        {
            // All four link buttons open their target through the same helper.
            HelpForms.btnYouTube_Click("https://www.vendor-site.example/");
        }

        private void btnYouTube_Click(object sender, EventArgs e)
        {
            HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink("YouTube", 1));
        }

        private void btn_Telegramm_Click(object sender, EventArgs e)
        {
            HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink("Telegram", 1));
        }

        private void btnBuy_Click(object sender, EventArgs e)
        {
            HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink("Buy", 1));
        }
        /// <summary>
        /// Stores the server and the parsed port with empty flag and module; a non-numeric port is
        /// stored as "0".
        /// </summary>
        private void SaveLoc_Click(object sender, EventArgs e)
        {
            int port = 0;
            int.TryParse(this.PortLoc.Text, out port);
            if (!LocLic.SetLicData(this.ServerLoc.Text, port.ToString(), "", ""))
            {
                MessageBox.Show(TR.GT("Ошибка при сохранении настроек!"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            MessageBox.Show(TR.GT("Данные сохранены!"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
        }

        /// <summary>
        /// Server and a port above zero are required. The settings are saved with flag "1" and the
        /// module, then the status is requested again with true: 1 means activated and -1 that all
        /// licenses are taken; anything else is reported as a link failure.
        /// </summary>
        private void Activate_loc_Click(object sender, EventArgs e)
        {
            int port = 0;
            int.TryParse(this.PortLoc.Text, out port);
            if (this.ServerLoc.Text.Length == 0)
            {
                MessageBox.Show(TR.GT("Сервер не задан"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (port <= 0)
            {
                MessageBox.Show(TR.GT("Порт не задан"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (this.ModuleName.Length == 0)
            {
                MessageBox.Show(TR.GT("Модуль для активации не определен"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (!LocLic.SetLicData(this.ServerLoc.Text, port.ToString(), "1", this.ModuleName))
            {
                MessageBox.Show(TR.GT("Ошибка при сохранении настроек!"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            int licStatus = LocLic.GetLicStatus(this.ModuleName, true);
            if (licStatus == 1)
            {
                this.Act_Loc.Text = this.ModuleName + TR.GT(" АКТИВИРОВАН");
                MessageBox.Show(TR.GT("Модуль АКТИВИРОВАН!"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (licStatus == -1)
            {
                this.Act_Loc.Text = this.ModuleName + TR.GT(" НЕ АКТИВИРОВАН. Все лицензии заняты");
                MessageBox.Show(TR.GT("Модуль НЕ АКТИВИРОВАН. Все лицензии заняты!"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            this.Act_Loc.Text = this.ModuleName + TR.GT(" НЕ АКТИВИРОВАН");
            MessageBox.Show(TR.GT("Модуль НЕ АКТИВИРОВАН. Проверьте связь с сервером!"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
        }

        /// <summary>
        /// Saves the settings with flag "0", asks the server to release the license, then rechecks;
        /// the label and message change only when the status comes back as 0.
        /// </summary>
        private void Deactivate_Loc_Click(object sender, EventArgs e)
        {
            int port = 0;
            int.TryParse(this.PortLoc.Text, out port);
            if (this.ServerLoc.Text.Length == 0)
            {
                MessageBox.Show(TR.GT("Сервер не задан"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (port <= 0)
            {
                MessageBox.Show(TR.GT("Порт не задан"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (this.ModuleName.Length == 0)
            {
                MessageBox.Show(TR.GT("Модуль для деактивации не определен"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (!LocLic.SetLicData(this.ServerLoc.Text, port.ToString(), "0", this.ModuleName))
            {
                MessageBox.Show(TR.GT("Ошибка при сохранении настроек!"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            int num = LocLic.DelLicFromServer();
            int licStatus = LocLic.GetLicStatus(this.ModuleName, true);
            if (licStatus == 0)
            {
                this.Act_Loc.Text = this.ModuleName + TR.GT(" НЕ АКТИВИРОВАН");
                MessageBox.Show(TR.GT("Модуль Деактивирован!"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Needs the same server, port and module checks as activation; TestLicFromServer returns 1
        /// when the server answers.
        /// </summary>
        private void TestLoc_Click(object sender, EventArgs e)
        {
            int port = 0;
            int.TryParse(this.PortLoc.Text, out port);
            if (this.ServerLoc.Text.Length == 0)
            {
                MessageBox.Show(TR.GT("Сервер не задан"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (port <= 0)
            {
                MessageBox.Show(TR.GT("Порт не задан"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            if (this.ModuleName.Length == 0)
            {
                MessageBox.Show(TR.GT("Модуль для деактивации не определен"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            int num = LocLic.TestLicFromServer();
            if (num == 1)
            {
                MessageBox.Show(TR.GT("Сервер найден!"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            MessageBox.Show(TR.GT("Ошибка связи с сервером!"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
        }

        /// <summary>
        /// Needs user and password to be filled, but passes only the user name to the modal dialog.
        /// </summary>
        private void btnManageLic_Click(object sender, EventArgs e)
        {
            if (this.User_I.Text.Length == 0 || this.Password_I.Text.Length == 0)
            {
                MessageBox.Show(TR.GT("Введены не все данные"), TR.GT("ВНИМАНИЕ!"), MessageBoxButtons.OK);
                return;
            }
            new FrmDataBaseUsers(this.User_I.Text).ShowDialog();
        }

        /// <summary>
        /// Disposes the designer container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tab pages and the link buttons; the password change box starts hidden,
        /// the Port box gets the digit filter, and the tab add order sets the indexes used by the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FActivateN));
            this.tabControl = new TabControl();
            this.tabLoc = new TabPage();
            this.lDay = new Label();
            this.Generate = new Button();
            this.La = new Label();
            this.label4 = new Label();
            this.label2 = new Label();
            this.LKey = new TextBox();
            this.Kod = new TextBox();
            this.label1 = new Label();
            this.tabInet = new TabPage();
            this.btnManageLic = new Button();
            this.Info_I = new RichTextBox();
            this.GrC_I = new GroupBox();
            this.PClose_I = new Button();
            this.label12 = new Label();
            this.label13 = new Label();
            this.ChangeReal_I = new Button();
            this.NewPas2_I = new TextBox();
            this.NewPas1_I = new TextBox();
            this.Change_I = new Button();
            this.Restore_I = new Button();
            this.Act_I = new Label();
            this.panel1 = new Panel();
            this.TestLink = new Button();
            this.SaveProxy = new Button();
            this.Password = new TextBox();
            this.label11 = new Label();
            this.Login = new TextBox();
            this.label10 = new Label();
            this.Port = new TextBox();
            this.label9 = new Label();
            this.Server = new TextBox();
            this.label8 = new Label();
            this.label7 = new Label();
            this.Deactivate_I = new Button();
            this.label6 = new Label();
            this.Activate_I = new Button();
            this.label5 = new Label();
            this.Password_I = new TextBox();
            this.label3 = new Label();
            this.User_I = new TextBox();
            this.tabServer = new TabPage();
            this.panel2 = new Panel();
            this.TestLoc = new Button();
            this.SaveLoc = new Button();
            this.PortLoc = new TextBox();
            this.label16 = new Label();
            this.ServerLoc = new TextBox();
            this.label17 = new Label();
            this.label18 = new Label();
            this.Deactivate_Loc = new Button();
            this.Activate_Loc = new Button();
            this.Act_Loc = new Label();
            this.label15 = new Label();
            this.CloseForm = new Button();
            this.btnBuy = new Button();
            this.btn_Telegramm = new Button();
            this.btnYouTube = new Button();
            this.btnSite = new Button();
            this.tabControl.SuspendLayout();
            this.tabLoc.SuspendLayout();
            this.tabInet.SuspendLayout();
            this.GrC_I.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabServer.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            // tabControl
            this.tabControl.Controls.Add(this.tabLoc);
            this.tabControl.Controls.Add(this.tabInet);
            this.tabControl.Controls.Add(this.tabServer);
            this.tabControl.Location = new Point(2, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(671, 504);
            this.tabControl.TabIndex = 26;
            // tabLoc
            this.tabLoc.BackColor = SystemColors.Control;
            this.tabLoc.Controls.Add(this.lDay);
            this.tabLoc.Controls.Add(this.Generate);
            this.tabLoc.Controls.Add(this.La);
            this.tabLoc.Controls.Add(this.label4);
            this.tabLoc.Controls.Add(this.label2);
            this.tabLoc.Controls.Add(this.LKey);
            this.tabLoc.Controls.Add(this.Kod);
            this.tabLoc.Controls.Add(this.label1);
            this.tabLoc.Location = new Point(4, 24);
            this.tabLoc.Name = "tabLoc";
            this.tabLoc.Padding = new Padding(3);
            this.tabLoc.Size = new Size(663, 476);
            this.tabLoc.TabIndex = 0;
            this.tabLoc.Text = "Локальная лицензия";
            // lDay
            this.lDay.AutoSize = true;
            this.lDay.Location = new Point(21, 288);
            this.lDay.Name = "lDay";
            this.lDay.Size = new Size(91, 15);
            this.lDay.TabIndex = 34;
            this.lDay.Text = "Срок лицензии";
            // Generate
            this.Generate.BackColor = Color.Silver;
            this.Generate.FlatAppearance.BorderColor = Color.Silver;
            this.Generate.FlatStyle = FlatStyle.Flat;
            this.Generate.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.Generate.Location = new Point(472, 244);
            this.Generate.Name = "Generate";
            this.Generate.Size = new Size(157, 37);
            this.Generate.TabIndex = 33;
            this.Generate.Text = "Активировать";
            this.Generate.UseVisualStyleBackColor = false;
            this.Generate.Click += new EventHandler(this.Generate_Click);
            // La
            this.La.AutoSize = true;
            this.La.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.La.ForeColor = Color.Red;
            this.La.Location = new Point(20, 244);
            this.La.Name = "La";
            this.La.Size = new Size(153, 20);
            this.La.TabIndex = 32;
            this.La.Text = "Статус лицензии";
            // label4
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.label4.Location = new Point(6, 138);
            this.label4.Name = "label4";
            this.label4.Size = new Size(168, 18);
            this.label4.TabIndex = 30;
            this.label4.Text = "Лицензионный ключ";
            // label2
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.label2.Location = new Point(6, 62);
            this.label2.Name = "label2";
            this.label2.Size = new Size(108, 18);
            this.label2.TabIndex = 28;
            this.label2.Text = "Код запроса";
            // LKey
            this.LKey.BackColor = Color.WhiteSmoke;
            this.LKey.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.LKey.Location = new Point(9, 165);
            this.LKey.Multiline = true;
            this.LKey.Name = "LKey";
            this.LKey.ScrollBars = ScrollBars.Vertical;
            this.LKey.Size = new Size(620, 62);
            this.LKey.TabIndex = 29;
            // Kod
            this.Kod.AllowDrop = true;
            this.Kod.BackColor = Color.WhiteSmoke;
            this.Kod.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.Kod.ForeColor = SystemColors.WindowText;
            this.Kod.Location = new Point(9, 86);
            this.Kod.Multiline = true;
            this.Kod.Name = "Kod";
            this.Kod.ReadOnly = true;
            this.Kod.Size = new Size(620, 37);
            this.Kod.TabIndex = 27;
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.label1.Location = new Point(140, 23);
            this.label1.Name = "label1";
            this.label1.Size = new Size(358, 24);
            this.label1.TabIndex = 26;
            this.label1.Text = "Активация приложения DorriTia АР";
            // tabInet
            this.tabInet.BackColor = SystemColors.Control;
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
            this.tabInet.Location = new Point(4, 24);
            this.tabInet.Name = "tabInet";
            this.tabInet.Padding = new Padding(3);
            this.tabInet.Size = new Size(663, 476);
            this.tabInet.TabIndex = 1;
            this.tabInet.Text = "Интернет-лицензия";
            // btnManageLic
            this.btnManageLic.BackColor = Color.Silver;
            this.btnManageLic.FlatAppearance.BorderColor = Color.Silver;
            this.btnManageLic.FlatStyle = FlatStyle.Flat;
            this.btnManageLic.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnManageLic.Location = new Point(27, 420);
            this.btnManageLic.Name = "btnManageLic";
            this.btnManageLic.Size = new Size(206, 37);
            this.btnManageLic.TabIndex = 49;
            this.btnManageLic.Text = "Менеджер лицензии";
            this.btnManageLic.UseVisualStyleBackColor = false;
            this.btnManageLic.Click += new EventHandler(this.btnManageLic_Click);
            // Info_I
            this.Info_I.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.Info_I.ForeColor = Color.Blue;
            this.Info_I.Location = new Point(29, 217);
            this.Info_I.Name = "Info_I";
            this.Info_I.ReadOnly = true;
            this.Info_I.Size = new Size(303, 87);
            this.Info_I.TabIndex = 48;
            this.Info_I.Text = "";
            // GrC_I
            this.GrC_I.Controls.Add(this.PClose_I);
            this.GrC_I.Controls.Add(this.label12);
            this.GrC_I.Controls.Add(this.label13);
            this.GrC_I.Controls.Add(this.ChangeReal_I);
            this.GrC_I.Controls.Add(this.NewPas2_I);
            this.GrC_I.Controls.Add(this.NewPas1_I);
            this.GrC_I.Location = new Point(239, 310);
            this.GrC_I.Name = "GrC_I";
            this.GrC_I.Size = new Size(206, 162);
            this.GrC_I.TabIndex = 46;
            this.GrC_I.TabStop = false;
            this.GrC_I.Text = "Смена пароля";
            this.GrC_I.Visible = false;
            // PClose_I
            this.PClose_I.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.PClose_I.ForeColor = Color.Red;
            this.PClose_I.Location = new Point(182, 8);
            this.PClose_I.Name = "PClose_I";
            this.PClose_I.Size = new Size(20, 23);
            this.PClose_I.TabIndex = 46;
            this.PClose_I.Text = "X";
            this.PClose_I.UseVisualStyleBackColor = true;
            this.PClose_I.Click += new EventHandler(this.PClose_I_Click);
            // label12
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.label12.Location = new Point(40, 16);
            this.label12.Name = "label12";
            this.label12.Size = new Size(121, 18);
            this.label12.TabIndex = 43;
            this.label12.Text = "Новый пароль";
            // label13
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.label13.Location = new Point(39, 66);
            this.label13.Name = "label13";
            this.label13.Size = new Size(127, 18);
            this.label13.TabIndex = 45;
            this.label13.Text = "Повтор пароля";
            // ChangeReal_I
            this.ChangeReal_I.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.ChangeReal_I.Location = new Point(4, 119);
            this.ChangeReal_I.Name = "ChangeReal_I";
            this.ChangeReal_I.Size = new Size(193, 37);
            this.ChangeReal_I.TabIndex = 41;
            this.ChangeReal_I.Text = "Сменить";
            this.ChangeReal_I.UseVisualStyleBackColor = true;
            this.ChangeReal_I.Click += new EventHandler(this.ChangeReal_I_Click);
            // NewPas2_I
            this.NewPas2_I.AllowDrop = true;
            this.NewPas2_I.BackColor = Color.WhiteSmoke;
            this.NewPas2_I.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.NewPas2_I.ForeColor = SystemColors.WindowText;
            this.NewPas2_I.Location = new Point(5, 87);
            this.NewPas2_I.Name = "NewPas2_I";
            this.NewPas2_I.PasswordChar = '*';
            this.NewPas2_I.Size = new Size(191, 26);
            this.NewPas2_I.TabIndex = 44;
            this.NewPas2_I.UseSystemPasswordChar = true;
            // NewPas1_I
            this.NewPas1_I.AllowDrop = true;
            this.NewPas1_I.BackColor = Color.WhiteSmoke;
            this.NewPas1_I.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.NewPas1_I.ForeColor = SystemColors.WindowText;
            this.NewPas1_I.Location = new Point(6, 37);
            this.NewPas1_I.Name = "NewPas1_I";
            this.NewPas1_I.PasswordChar = '*';
            this.NewPas1_I.Size = new Size(191, 26);
            this.NewPas1_I.TabIndex = 42;
            this.NewPas1_I.UseSystemPasswordChar = true;
            // Change_I
            this.Change_I.BackColor = Color.Silver;
            this.Change_I.FlatAppearance.BorderColor = Color.Silver;
            this.Change_I.FlatStyle = FlatStyle.Flat;
            this.Change_I.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.Change_I.Location = new Point(451, 419);
            this.Change_I.Name = "Change_I";
            this.Change_I.Size = new Size(196, 37);
            this.Change_I.TabIndex = 40;
            this.Change_I.Text = "Сменить пароль";
            this.Change_I.UseVisualStyleBackColor = false;
            this.Change_I.Click += new EventHandler(this.Change_I_Click);
            // Restore_I
            this.Restore_I.BackColor = Color.Silver;
            this.Restore_I.FlatAppearance.BorderColor = Color.Silver;
            this.Restore_I.FlatStyle = FlatStyle.Flat;
            this.Restore_I.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.Restore_I.Location = new Point(27, 376);
            this.Restore_I.Name = "Restore_I";
            this.Restore_I.Size = new Size(206, 37);
            this.Restore_I.TabIndex = 39;
            this.Restore_I.Text = "Восстановить пароль";
            this.Restore_I.UseVisualStyleBackColor = false;
            this.Restore_I.Click += new EventHandler(this.Restore_I_Click);
            // Act_I
            this.Act_I.AutoSize = true;
            this.Act_I.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.Act_I.Location = new Point(62, 65);
            this.Act_I.Name = "Act_I";
            this.Act_I.Size = new Size(0, 18);
            this.Act_I.TabIndex = 38;
            this.Act_I.TextAlign = ContentAlignment.TopCenter;
            // panel1
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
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
            this.panel1.Location = new Point(349, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(298, 270);
            this.panel1.TabIndex = 37;
            // TestLink
            this.TestLink.BackColor = Color.Silver;
            this.TestLink.FlatAppearance.BorderColor = Color.Silver;
            this.TestLink.FlatStyle = FlatStyle.Flat;
            this.TestLink.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.TestLink.Location = new Point(156, 223);
            this.TestLink.Name = "TestLink";
            this.TestLink.Size = new Size(129, 33);
            this.TestLink.TabIndex = 45;
            this.TestLink.Text = "Тест связи";
            this.TestLink.UseVisualStyleBackColor = false;
            this.TestLink.Click += new EventHandler(this.TestLink_Click);
            // SaveProxy
            this.SaveProxy.BackColor = Color.Silver;
            this.SaveProxy.FlatAppearance.BorderColor = Color.Silver;
            this.SaveProxy.FlatStyle = FlatStyle.Flat;
            this.SaveProxy.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.SaveProxy.Location = new Point(6, 223);
            this.SaveProxy.Name = "SaveProxy";
            this.SaveProxy.Size = new Size(129, 33);
            this.SaveProxy.TabIndex = 38;
            this.SaveProxy.Text = "Сохранить";
            this.SaveProxy.UseVisualStyleBackColor = false;
            this.SaveProxy.Click += new EventHandler(this.SaveProxy_Click);
            // Password
            this.Password.AllowDrop = true;
            this.Password.BackColor = Color.WhiteSmoke;
            this.Password.Font = new Font("Microsoft Sans Serif", 10f);
            this.Password.ForeColor = SystemColors.WindowText;
            this.Password.Location = new Point(71, 177);
            this.Password.Multiline = true;
            this.Password.Name = "Password";
            this.Password.PasswordChar = '*';
            this.Password.Size = new Size(214, 31);
            this.Password.TabIndex = 44;
            // label11
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.label11.Location = new Point(3, 183);
            this.label11.Name = "label11";
            this.label11.Size = new Size(63, 17);
            this.label11.TabIndex = 43;
            this.label11.Text = "Пароль";
            // Login
            this.Login.AllowDrop = true;
            this.Login.BackColor = Color.WhiteSmoke;
            this.Login.Font = new Font("Microsoft Sans Serif", 10f);
            this.Login.ForeColor = SystemColors.WindowText;
            this.Login.Location = new Point(71, 134);
            this.Login.Multiline = true;
            this.Login.Name = "Login";
            this.Login.Size = new Size(214, 31);
            this.Login.TabIndex = 42;
            // label10
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.label10.Location = new Point(3, 140);
            this.label10.Name = "label10";
            this.label10.Size = new Size(52, 17);
            this.label10.TabIndex = 41;
            this.label10.Text = "Логин";
            // Port
            this.Port.AllowDrop = true;
            this.Port.BackColor = Color.WhiteSmoke;
            this.Port.Font = new Font("Microsoft Sans Serif", 10f);
            this.Port.ForeColor = SystemColors.WindowText;
            this.Port.Location = new Point(71, 85);
            this.Port.Multiline = true;
            this.Port.Name = "Port";
            this.Port.Size = new Size(214, 31);
            this.Port.TabIndex = 40;
            this.Port.KeyPress += new KeyPressEventHandler(this.Port_KeyPress);
            // label9
            this.label9.AutoSize = true;
            this.label9.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.label9.Location = new Point(3, 91);
            this.label9.Name = "label9";
            this.label9.Size = new Size(45, 17);
            this.label9.TabIndex = 39;
            this.label9.Text = "Порт";
            // Server
            this.Server.AllowDrop = true;
            this.Server.BackColor = Color.WhiteSmoke;
            this.Server.Font = new Font("Microsoft Sans Serif", 10f);
            this.Server.ForeColor = SystemColors.WindowText;
            this.Server.Location = new Point(71, 36);
            this.Server.Multiline = true;
            this.Server.Name = "Server";
            this.Server.Size = new Size(214, 31);
            this.Server.TabIndex = 38;
            // label8
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.label8.Location = new Point(3, 42);
            this.label8.Name = "label8";
            this.label8.Size = new Size(62, 17);
            this.label8.TabIndex = 37;
            this.label8.Text = "Сервер";
            // label7
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this.label7.Location = new Point(72, 5);
            this.label7.Name = "label7";
            this.label7.Size = new Size(163, 20);
            this.label7.TabIndex = 36;
            this.label7.Text = "Настройки прокси";
            // Deactivate_I
            this.Deactivate_I.BackColor = Color.Silver;
            this.Deactivate_I.FlatAppearance.BorderColor = Color.Silver;
            this.Deactivate_I.FlatStyle = FlatStyle.Flat;
            this.Deactivate_I.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.Deactivate_I.Location = new Point(451, 331);
            this.Deactivate_I.Name = "Deactivate_I";
            this.Deactivate_I.Size = new Size(196, 37);
            this.Deactivate_I.TabIndex = 36;
            this.Deactivate_I.Text = "Деактивировать";
            this.Deactivate_I.UseVisualStyleBackColor = false;
            this.Deactivate_I.Click += new EventHandler(this.Deactivate_I_Click);
            // label6
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.label6.Location = new Point(52, 27);
            this.label6.Name = "label6";
            this.label6.Size = new Size(242, 24);
            this.label6.TabIndex = 35;
            this.label6.Text = "Активация приложения";
            // Activate_I
            this.Activate_I.BackColor = Color.Silver;
            this.Activate_I.FlatAppearance.BorderColor = Color.Silver;
            this.Activate_I.FlatStyle = FlatStyle.Flat;
            this.Activate_I.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.Activate_I.Location = new Point(27, 331);
            this.Activate_I.Name = "Activate_I";
            this.Activate_I.Size = new Size(206, 37);
            this.Activate_I.TabIndex = 34;
            this.Activate_I.Text = "Активировать";
            this.Activate_I.UseVisualStyleBackColor = false;
            this.Activate_I.Click += new EventHandler(this.Activate_I_Click);
            // label5
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.label5.Location = new Point(26, 161);
            this.label5.Name = "label5";
            this.label5.Size = new Size(67, 18);
            this.label5.TabIndex = 32;
            this.label5.Text = "Пароль";
            // Password_I
            this.Password_I.AllowDrop = true;
            this.Password_I.BackColor = Color.WhiteSmoke;
            this.Password_I.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.Password_I.ForeColor = SystemColors.WindowText;
            this.Password_I.Location = new Point(29, 185);
            this.Password_I.Name = "Password_I";
            this.Password_I.PasswordChar = '*';
            this.Password_I.Size = new Size(303, 26);
            this.Password_I.TabIndex = 31;
            this.Password_I.UseSystemPasswordChar = true;
            // label3
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.label3.Location = new Point(24, 99);
            this.label3.Name = "label3";
            this.label3.Size = new Size(209, 18);
            this.label3.TabIndex = 30;
            this.label3.Text = "Имя пользователя(email)";
            // User_I
            this.User_I.AllowDrop = true;
            this.User_I.BackColor = Color.WhiteSmoke;
            this.User_I.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Regular, GraphicsUnit.Point, 204);
            this.User_I.ForeColor = SystemColors.WindowText;
            this.User_I.Location = new Point(27, 123);
            this.User_I.Multiline = true;
            this.User_I.Name = "User_I";
            this.User_I.Size = new Size(305, 27);
            this.User_I.TabIndex = 29;
            // tabServer
            this.tabServer.BackColor = SystemColors.Control;
            this.tabServer.Controls.Add(this.panel2);
            this.tabServer.Controls.Add(this.Deactivate_Loc);
            this.tabServer.Controls.Add(this.Activate_Loc);
            this.tabServer.Controls.Add(this.Act_Loc);
            this.tabServer.Controls.Add(this.label15);
            this.tabServer.Location = new Point(4, 24);
            this.tabServer.Name = "tabServer";
            this.tabServer.Padding = new Padding(3);
            this.tabServer.Size = new Size(663, 476);
            this.tabServer.TabIndex = 2;
            this.tabServer.Text = "Серверная лицензия";
            // panel2
            this.panel2.Controls.Add(this.TestLoc);
            this.panel2.Controls.Add(this.SaveLoc);
            this.panel2.Controls.Add(this.PortLoc);
            this.panel2.Controls.Add(this.label16);
            this.panel2.Controls.Add(this.ServerLoc);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Location = new Point(23, 116);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(374, 225);
            this.panel2.TabIndex = 50;
            // TestLoc
            this.TestLoc.BackColor = Color.Silver;
            this.TestLoc.FlatAppearance.BorderColor = Color.Silver;
            this.TestLoc.FlatStyle = FlatStyle.Flat;
            this.TestLoc.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.TestLoc.Location = new Point(232, 165);
            this.TestLoc.Name = "TestLoc";
            this.TestLoc.Size = new Size(118, 33);
            this.TestLoc.TabIndex = 47;
            this.TestLoc.Text = "Тест связи";
            this.TestLoc.UseVisualStyleBackColor = false;
            this.TestLoc.Click += new EventHandler(this.TestLoc_Click);
            // SaveLoc
            this.SaveLoc.BackColor = Color.Silver;
            this.SaveLoc.FlatAppearance.BorderColor = Color.Silver;
            this.SaveLoc.FlatStyle = FlatStyle.Flat;
            this.SaveLoc.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.SaveLoc.Location = new Point(90, 165);
            this.SaveLoc.Name = "SaveLoc";
            this.SaveLoc.Size = new Size(101, 33);
            this.SaveLoc.TabIndex = 46;
            this.SaveLoc.Text = "Сохранить";
            this.SaveLoc.UseVisualStyleBackColor = false;
            this.SaveLoc.Click += new EventHandler(this.SaveLoc_Click);
            // PortLoc
            this.PortLoc.AllowDrop = true;
            this.PortLoc.BackColor = Color.WhiteSmoke;
            this.PortLoc.Font = new Font("Microsoft Sans Serif", 10f);
            this.PortLoc.ForeColor = SystemColors.WindowText;
            this.PortLoc.Location = new Point(90, 109);
            this.PortLoc.Multiline = true;
            this.PortLoc.Name = "PortLoc";
            this.PortLoc.Size = new Size(260, 31);
            this.PortLoc.TabIndex = 45;
            // label16
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.label16.Location = new Point(22, 115);
            this.label16.Name = "label16";
            this.label16.Size = new Size(45, 17);
            this.label16.TabIndex = 44;
            this.label16.Text = "Порт";
            // ServerLoc
            this.ServerLoc.AllowDrop = true;
            this.ServerLoc.BackColor = Color.WhiteSmoke;
            this.ServerLoc.Font = new Font("Microsoft Sans Serif", 10f);
            this.ServerLoc.ForeColor = SystemColors.WindowText;
            this.ServerLoc.Location = new Point(90, 60);
            this.ServerLoc.Multiline = true;
            this.ServerLoc.Name = "ServerLoc";
            this.ServerLoc.Size = new Size(260, 31);
            this.ServerLoc.TabIndex = 43;
            // label17
            this.label17.AutoSize = true;
            this.label17.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold);
            this.label17.Location = new Point(22, 66);
            this.label17.Name = "label17";
            this.label17.Size = new Size(62, 17);
            this.label17.TabIndex = 42;
            this.label17.Text = "Сервер";
            // label18
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Microsoft Sans Serif", 12f, FontStyle.Bold);
            this.label18.Location = new Point(86, 25);
            this.label18.Name = "label18";
            this.label18.Size = new Size(233, 20);
            this.label18.TabIndex = 41;
            this.label18.Text = "Настройки сервера в сети";
            // Deactivate_Loc
            this.Deactivate_Loc.BackColor = Color.Silver;
            this.Deactivate_Loc.FlatAppearance.BorderColor = Color.Silver;
            this.Deactivate_Loc.FlatStyle = FlatStyle.Flat;
            this.Deactivate_Loc.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.Deactivate_Loc.Location = new Point(423, 246);
            this.Deactivate_Loc.Name = "Deactivate_Loc";
            this.Deactivate_Loc.Size = new Size(209, 37);
            this.Deactivate_Loc.TabIndex = 49;
            this.Deactivate_Loc.Text = "Деактивировать";
            this.Deactivate_Loc.UseVisualStyleBackColor = false;
            this.Deactivate_Loc.Click += new EventHandler(this.Deactivate_Loc_Click);
            // Activate_Loc
            this.Activate_Loc.BackColor = Color.Silver;
            this.Activate_Loc.FlatAppearance.BorderColor = Color.Silver;
            this.Activate_Loc.FlatStyle = FlatStyle.Flat;
            this.Activate_Loc.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.Activate_Loc.Location = new Point(423, 168);
            this.Activate_Loc.Name = "Activate_Loc";
            this.Activate_Loc.Size = new Size(209, 37);
            this.Activate_Loc.TabIndex = 48;
            this.Activate_Loc.Text = "Активировать";
            this.Activate_Loc.UseVisualStyleBackColor = false;
            this.Activate_Loc.Click += new EventHandler(this.Activate_loc_Click);
            // Act_Loc
            this.Act_Loc.AutoSize = true;
            this.Act_Loc.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.Act_Loc.Location = new Point(101, 69);
            this.Act_Loc.Name = "Act_Loc";
            this.Act_Loc.Size = new Size(0, 18);
            this.Act_Loc.TabIndex = 40;
            this.Act_Loc.TextAlign = ContentAlignment.TopCenter;
            // label15
            this.label15.AutoSize = true;
            this.label15.Font = new Font("Microsoft Sans Serif", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.label15.Location = new Point(92, 32);
            this.label15.Name = "label15";
            this.label15.Size = new Size(242, 24);
            this.label15.TabIndex = 39;
            this.label15.Text = "Активация приложения";
            // CloseForm
            this.CloseForm.BackColor = Color.Silver;
            this.CloseForm.FlatAppearance.BorderColor = Color.Silver;
            this.CloseForm.FlatStyle = FlatStyle.Flat;
            this.CloseForm.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.CloseForm.Location = new Point(679, 475);
            this.CloseForm.Name = "CloseForm";
            this.CloseForm.Size = new Size(157, 37);
            this.CloseForm.TabIndex = 31;
            this.CloseForm.Text = "Закрыть";
            this.CloseForm.UseVisualStyleBackColor = false;
            this.CloseForm.Click += new EventHandler(this.CloseForm_Click);
            // btnBuy
            this.btnBuy.BackColor = SystemColors.Control;
            this.btnBuy.FlatAppearance.BorderColor = Color.Silver;
            this.btnBuy.FlatAppearance.BorderSize = 0;
            this.btnBuy.FlatStyle = FlatStyle.Flat;
            this.btnBuy.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnBuy.ForeColor = SystemColors.ButtonHighlight;
            this.btnBuy.Image = global::LannoVo.Properties.Resources.BS_Buy;
            this.btnBuy.Location = new Point(690, 294);
            this.btnBuy.Name = "btnBuy";
            this.btnBuy.Size = new Size(126, 81);
            this.btnBuy.TabIndex = 33;
            this.btnBuy.UseVisualStyleBackColor = false;
            this.btnBuy.Click += new EventHandler(this.btnBuy_Click);
            // btn_Telegramm
            this.btn_Telegramm.BackColor = SystemColors.Control;
            this.btn_Telegramm.FlatAppearance.BorderColor = Color.Silver;
            this.btn_Telegramm.FlatAppearance.BorderSize = 0;
            this.btn_Telegramm.FlatStyle = FlatStyle.Flat;
            this.btn_Telegramm.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btn_Telegramm.ForeColor = SystemColors.ButtonHighlight;
            this.btn_Telegramm.Image = global::LannoVo.Properties.Resources.BS_Telegram;
            this.btn_Telegramm.Location = new Point(707, 218);
            this.btn_Telegramm.Name = "btn_Telegramm";
            this.btn_Telegramm.Size = new Size(97, 74);
            this.btn_Telegramm.TabIndex = 33;
            this.btn_Telegramm.UseVisualStyleBackColor = false;
            this.btn_Telegramm.Click += new EventHandler(this.btn_Telegramm_Click);
            // btnYouTube
            this.btnYouTube.BackColor = SystemColors.Control;
            this.btnYouTube.FlatAppearance.BorderColor = Color.Silver;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatStyle = FlatStyle.Flat;
            this.btnYouTube.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnYouTube.ForeColor = SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::LannoVo.Properties.Resources.BS_Youtube;
            this.btnYouTube.Location = new Point(707, 151);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new Size(97, 61);
            this.btnYouTube.TabIndex = 33;
            this.btnYouTube.UseVisualStyleBackColor = false;
            this.btnYouTube.Click += new EventHandler(this.btnYouTube_Click);
            // btnSite
            this.btnSite.BackColor = SystemColors.Control;
            this.btnSite.FlatAppearance.BorderColor = Color.Silver;
            this.btnSite.FlatAppearance.BorderSize = 0;
            this.btnSite.FlatStyle = FlatStyle.Flat;
            this.btnSite.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.btnSite.ForeColor = SystemColors.ButtonHighlight;
            this.btnSite.Image = (Image)resources.GetObject("btnSite.Image");
            this.btnSite.Location = new Point(679, 34);
            this.btnSite.Name = "btnSite";
            this.btnSite.Size = new Size(144, 108);
            this.btnSite.TabIndex = 33;
            this.btnSite.UseVisualStyleBackColor = false;
            this.btnSite.Click += new EventHandler(this.btnSite_Click);
            // FActivateN
            base.AutoScaleDimensions = new SizeF(7f, 15f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(848, 523);
            base.Controls.Add(this.btnBuy);
            base.Controls.Add(this.btn_Telegramm);
            base.Controls.Add(this.btnYouTube);
            base.Controls.Add(this.btnSite);
            base.Controls.Add(this.tabControl);
            base.Controls.Add(this.CloseForm);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Location = new Point(0, 0);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "FActivateN";
            base.StartPosition = FormStartPosition.CenterScreen;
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
}
#pragma warning restore CS0219
