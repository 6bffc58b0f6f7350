using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Torrefen;
using System.Collections.Specialized;
using System.Globalization;

namespace ElriBex
{
    public class StatPlugin
    {
        public int id { get; set; } = 0;
        public string pluginname { get; set; } = "";
        public DateTime? dat { get; set; } = DateTime.Now.Date;
        public int cnt { get; set; } = 0;
    }
    static class DBStat
    {
        #region Web and Init

        /// <summary>
        /// Экземпляр класса доступа к серверу.
        /// </summary>
        static WebData webserver = null;

        /// <summary>
        /// Адрес страницы на сайте.
        /// </summary>
        public static string URL = FromHex("687474703A2F2F38302E37382E3234362E3135342F676574646174617573657266616D696C792E706870");

        /// <summary>
        /// Адрес страницы на сайте.
        /// </summary>
        public static string URL1 = FromHex("687474703A2F2F3135392E3130302E32392E32392F676574646174617573657266616D696C792E706870");

        static string FromHex(string s)
        {
            byte[] bin = DataDE.ToBytes(s);

            return Encoding.ASCII.GetString(bin);
        }

        static void InitWeb()
        {
            if (webserver == null)
                webserver = new WebData();


            Ini.LoadIni();

            if (Ini.Proxy == 0)
                webserver.UnSetProxy();
            else
                webserver.SetProxy(Ini.Server, Ini.Port, Ini.IsPassword, Ini.Login, Ini.Password);
        }

        static NameValueCollection GetRequestParams(string sreq)
        {
            NameValueCollection data = new NameValueCollection();
            data.Add("data", sreq);
            data.Add("pkey", Ini.PKey);

            string sdat = DateTime.Now.Ticks.ToString("X");
            string s = sdat + "#" + sreq;
            string skey = DataDE.GetHexHash(s);
            data.Add("tkey", sdat);
            data.Add("skey", skey);

            return data;
        }

        #endregion

        /// <summary>
        /// Преобразование строки сервера в дату.
        /// </summary>
        /// <param name="s"></param>
        private static DateTime? ConvertDateTime(string s)
        {

            if (s.Length == 0)
                return null;

            DateTime dt;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return dt;

            return null;
        }

        const string Bdata = "START_CONTENT";
        const string Edata = "END_CONTENT";

        private static DataTable GetDataTable(string s)
        {
            DataTable table = new DataTable();
            DataColumn col;
            DataRow row;
            string[] linesdata = s.Split('\r');

            if (linesdata.Length == 0)
                return table;

            string svalue;
            bool f;
            int rn = 0;

            foreach (string line in linesdata)
            {
                svalue = line;

                f = svalue.IndexOf(Edata) >= 0;
                if (f)
                    break;

                if (rn == 2)
                {
                    row = table.NewRow();
                    var wordsd = svalue.Split('\t');
                    int i = 0;
                    for (int j = 0; j < wordsd.Length - 1; j++)
                    {
                        svalue = wordsd[j];
                        row[table.Columns[i]] = Encoding.UTF8.GetString(Convert.FromBase64String(svalue));
                        i++;
                    }
                    table.Rows.Add(row);
                }

                if (rn == 1)
                {
                    var words = svalue.Split('\t');
                    for (int j = 0; j < words.Length - 1; j++)
                    {
                        svalue = words[j];
                        col = new DataColumn();
                        col.DataType = System.Type.GetType("System.String");
                        col.ColumnName = svalue;
                        col.ReadOnly = false;
                        table.Columns.Add(col);
                    }
                    rn = 2;
                }

                f = line.IndexOf(Bdata) >= 0;
                if (f)
                    rn = 1;
            }
            return table;
        }

        public static string ReplaceSQLChars(string s)
        {
            string res = s;
            res = res.Replace("\\", "\\\\");
            res = res.Replace("'", "\\'");
            return res;
        }

        public static int SaveStatPlugin(StatPlugin data)
        {
            InitWeb();
            string sres, sreq;
            if (data.id == 0)
            {
                sreq = "insert into statplugins(pluginname,dat,cnt) values('" + ReplaceSQLChars(data.pluginname) + "','" +
                                             data.dat.Value.ToString("yyyy-MM-dd") + "'," +
                                             data.cnt.ToString() + ")";
            }
            else
                sreq = "update statplugins set pluginname='" + ReplaceSQLChars(data.pluginname) + "',dat='" +
                                             data.dat.Value.ToString("yyyy-MM-dd") + "',cnt=" +
                                             data.cnt.ToString() + " where id=" + data.id.ToString();

            NameValueCollection pdata=GetRequestParams(sreq);
            sres = webserver.PostData(URL, pdata);
            int res = 0;
            Int32.TryParse(sres, out res);
            return res;
        }

        // статистика плагинов с группировкой по имени плагина
        public static List<StatPlugin> GetGroupStatPlugins(string swere = "")
        {
            InitWeb();
            string svalue = "select pluginname,sum(cnt) as cnt from statplugins";
            if (swere.Length > 0)
               svalue = svalue + " where " + swere;
            svalue = svalue + " group by pluginname";

            NameValueCollection pdata = GetRequestParams(svalue);
            svalue = webserver.PostData(URL, pdata);
            DataTable dt = GetDataTable(svalue);
            List<StatPlugin> lst = new List<StatPlugin>();
            if (dt.Rows.Count > 0)
            {
                StatPlugin statl;
                foreach (DataRow r in dt.Rows)
                {
                    statl = new StatPlugin();
                    statl.pluginname = (string)r["pluginname"];
                    statl.cnt = Convert.ToInt32(r["cnt"]);
                    lst.Add(statl);
                }
            }
            dt.Dispose();
            return lst;
        }
    }
}
