using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.Text;

namespace ElriBex {
    /// <summary>
    /// класс, который обеспечивает доступ к DB
    /// </summary>
    public static class DBStat {
        /// <summary>
        /// ссылка на URL для обращения по ней
        /// </summary>
        public static string URL = FromHex("687474703A2F2F38302E37382E3234362E3135342F676574646174617573657266616D696C792E706870");
        public static string URL1 = FromHex("687474703A2F2F3135392E3130302E32392E32392F676574646174617573657266616D696C792E706870");
        static WebData webserver = null;
        static string Bdata = "START_CONTENT";
        static string Edata = "END_CONTENT";
        /// <summary>
        /// Декодировать строку из HEX-формата в стандартную строку
        /// </summary>
        /// <param name="s">декодируемая строка в HEX-формате</param>
        /// <returns>декодированная строка в стандартной кодировке</returns>
        static string FromHex(string s) {
            byte[] bt = DataDE.ToBytes(s);
            return System.Text.Encoding.ASCII.GetString(bt);
        }

        /// <summary>
        /// Процедура инициализации Ini-данных, связанных с доступом к серверу
        /// </summary>
        static void InitWeb() {
            if (webserver == null) webserver = new WebData();
            //инициалиизуем webserver
            Ini.LoadIni();
            if (Ini.Proxy == 0) webserver.UnSetProxy();
            else
                webserver.SetProxy(Ini.Server, Ini.Port, Ini.IsPassword, Ini.Login, Ini.Password);
        }


        /// <summary>
        /// Получить параметры запроса в указанном формате для сервиса
        /// </summary>
        /// <param name="sreq">передаваемый запрос</param>
        /// <returns>Параметры запроса</returns>
        static System.Collections.Specialized.NameValueCollection GetRequestParams(string sreq) {
            System.Collections.Specialized.NameValueCollection reqparm = new System.Collections.Specialized.NameValueCollection();
            reqparm.Add("data", sreq);
            reqparm.Add("pkey", Ini.PKey);

            string onekey = DateTime.Now.Ticks.ToString("X");
            string scr = onekey + "#" + sreq;
            string reqkey = DataDE.GetHexHash(scr);
            reqparm.Add("tkey", onekey);
            reqparm.Add("skey", reqkey);
            return reqparm;
        }

        static System.DateTime? ConvertDateTime(string s) {
            if (s.Length == 0) return null;
            DateTime d;
            if(DateTime.TryParse(s, CultureInfo.InvariantCulture,
                                             DateTimeStyles.None, out d)) {
                return d;
            } else {
                return null;
            }
        }
        /// <summary>
        /// преобразует строку с данными в таблицу
        /// </summary>
        /// <param name="s">строка с данными</param>
        /// <returns>таблица данных</returns>
        internal static System.Data.DataTable GetDataTable(string s) {
            DataTable ldt = new DataTable();
            DataColumn dc;
            DataRow dr;
            string[] lss, ss;
            long l;
            int status = 0;
            lss = s.Split('\r');
            if (lss.Length == 0) return ldt;
            foreach (string ss1 in lss) {
                l = ss1.IndexOf(Edata);
                if (l >= 0) break;
                if (status == 2) {
                    dr = ldt.NewRow();
                    ss = ss1.Split('\t');
                    int cc = 0, i = 0;
                    for (i = 0; i < ss.Length - 1; i++) {
                        string sss = ss[i];
                        dr[ldt.Columns[cc]] = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(sss));
                        cc++;
                    }
                    ldt.Rows.Add(dr);
                }
                if (status == 1) {//in rows
                    ss = ss1.Split('\t');
                    for (int i = 0; i < ss.Length - 1; i++) {
                        string sss = ss[i];
                        dc = new DataColumn();
                        dc.DataType = Type.GetType("System.String");
                        dc.ColumnName = sss;
                        dc.ReadOnly = false;
                        ldt.Columns.Add(dc);
                    }
                    status = 2;
                }
                l = ss1.IndexOf(Bdata);
                if (l >= 0) status = 1;
            }
            return ldt;
        }
        /// <summary>
        /// Процедура для замены в строке опасных для сервера символов
        /// </summary>
        /// <param name="s">исходная строка</param>
        /// <returns>преобразованная строка</returns>
        public static string ReplaceSQLChars(string s) {
            string ss = s;
            ss = ss.Replace("\\", "\\\\");
            ss = ss.Replace("'", "\\'");
            return ss;
        }

        /// <summary>
        /// сохранение статистики по плагину
        /// </summary>
        /// <param name="data">данные</param>
        /// <returns>1 - успешно; -1 - ошибка на стороне сервера</returns>
        public static int SaveStatPlugin(StatPlugin data) {
            //инитим переменные и веб-интерфейс
            InitWeb();
            string res, reqs;
            //определим SQL для записи данных
            if (data.id == 0) {
                reqs = "insert into statplugins(pluginname,dat,cnt) values('" + ReplaceSQLChars(data.pluginname) + "','" + data.dat.Value.ToString("yyyy-MM-dd") + "'," + data.cnt.ToString() + ")";
            } else
                reqs = "update statplugins set pluginname='" + ReplaceSQLChars(data.pluginname) + "',dat='" + data.dat.Value.ToString("yyyy-MM-dd") + "',cnt=" + data.cnt.ToString() + " where id=" + data.id.ToString();
            NameValueCollection nvc = GetRequestParams(reqs);
            res = webserver.PostData(URL, nvc);
            int n = 0;
            int.TryParse(res, out n);
            return n;
        }

        /// <summary>
        /// Список плагинов со статистикой
        /// </summary>
        /// <param name="swere">условие отбора (если пусто - то все)</param>
        /// <returns></returns>
        public static List<StatPlugin> GetGroupStatPlugins(string swere="") {
            //инитим переменные и веб-интерфейс
            InitWeb();
            string res, reqs;
            //определим SQL для выборки данных
            reqs = "select pluginname,sum(cnt) as cnt from statplugins";
            if(swere.Length>0)
                reqs = reqs + " where " + swere;
            reqs = reqs + " group by pluginname";
            
            NameValueCollection nvc = GetRequestParams(reqs);
            res = webserver.PostData(URL, nvc);
            DataTable dt = GetDataTable(res);
            List<StatPlugin> lp = new List<StatPlugin>();
            if(dt.Rows.Count > 0) {
                StatPlugin sp;
                foreach(DataRow dr in dt.Rows) {
                    sp = new StatPlugin();
                    sp.pluginname = (string)dr["pluginname"];
                    sp.cnt = Convert.ToInt32(dr["cnt"]);
                    lp.Add(sp);
                }
            }
            dt.Dispose();
            return lp;
        }
    }

    /// <summary>
    /// класс для данных описаний статистики
    /// </summary>
    public class StatPlugin {
        /// <summary>
        /// id- pluginname
        /// </summary>
        public int id {
            get; set;
        } = 0;
        /// <summary>
        /// имя плагина
        /// </summary>
        public string pluginname {
            get; set;
        } = "";
        /// <summary>
        /// дата запуска
        /// </summary>
        public DateTime? dat {
            get; set;
        } = DateTime.Now.Date;
        /// <summary>
        /// сколько раз запущен
        /// </summary>
        public int cnt {
            get; set;
        } = 0;
    }
}
