using SolraTro;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace PrisaVio
{
    internal static class DBStat
    {
        private static WebData webserver = null;
        private static string Bdata = "START_CONTENT";
        private static string Edata = "END_CONTENT";
        private static string URL = FromHex("687474703A2F2F38302E37382E3234362E3135342F676574646174617573657266616D696C792E706870"); 
        // инициализация WEB
        private static void InitWeb()
        {
            if (webserver == null) webserver = new WebData();
            Ini.LoadIni();
            if (Ini.Proxy == 0) webserver.UnSetProxy();
            else webserver.SetProxy(Ini.Server, Ini.Port, Ini.IsPassword, Ini.Login, Ini.Password);
        }

        // установить параметры запроса
        private static System.Collections.Specialized.NameValueCollection GetRequestParams(string sreq)
        {
            //формируем NameValueCollection
            System.Collections.Specialized.NameValueCollection mydata =
                    new System.Collections.Specialized.NameValueCollection();
            //передаем запрос
            mydata.Add("data", sreq);
            //передаем ключ проекта
            mydata.Add("pkey", Ini.PKey);
            //генерируем токен
            string stkey = DateTime.Now.Ticks.ToString("X");
            //формируем строку
            string sinput = stkey + "#" + sreq;
            //шифруем
            string shash = DataDE.GetHexHash(sinput);
            //передаем proect-шифр и token-шифр
            mydata.Add("tkey", stkey);
            mydata.Add("skey", shash);
            return mydata;
        }
        // конвертируем сторку в дату
        private static DateTime? ConvertDateTime(string s)
        {
            if (s.Length == 0) return null;
            DateTime dt;
            if (DateTime.TryParse(s, System.Globalization.CultureInfo.InvariantCulture
                , System.Globalization.DateTimeStyles.None, out dt)) return dt;
            else return null;
        }

        /// <summary>
        /// преобразуем строку в таблицу
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        private static DataTable GetDataTable(string s)
        {
            DataTable dt = new DataTable();
            DataColumn column;
            DataRow row;
            string[] lines;
            long ind;
            int x, i;
            int nread = 0;
            //читаем строки
            lines = s.Split('\r');
            if (lines.Length > 0)
            {
                foreach (string line in lines)
                {
                    ind = line.IndexOf(Edata);
                    //конец блока
                    if (ind >= 0) break;
                    //содержание класса
                    if (nread == 2)
                    {
                        row = dt.NewRow();
                        string[] vals = line.Split('\t');
                        x = 0;
                        for (i = 0; i <= vals.Length - 2; i++)
                        {
                            string str = vals[i];
                            row[dt.Columns[x]] = Encoding.UTF8.GetString(Convert.FromBase64String(str));
                            x += 1;
                        }
                        dt.Rows.Add(row);
                    }
                    // заголовок
                    if (nread == 1) //это название столбцов
                    {
                        string[] vals = line.Split('\t');
                        for (i = 0; i <= vals.Length - 2; i++)
                        {
                            string str = vals[i];
                            column = new DataColumn();
                            column.DataType = Type.GetType("System.String");
                            column.ColumnName = str;
                            column.ReadOnly = false;
                            dt.Columns.Add(column);
                        }
                        nread = 2;
                    }
                    // начало блока
                    ind = line.IndexOf(Bdata);
                    if (ind >= 0) nread = 1;
                }
            }
            return dt;
        }

        public static string ReplaceSQLChars(string s)
        {
            string os = s;
            os = os.Replace("\\", "\\\\");
            os = os.Replace("'", "\\'");
            return os;
        }

        // сохранить StatPlugin
        public static int SaveStatPlugin(StatPlugin data)
        {
            InitWeb();
            string responseInString;
            string sreq;

            if (data.id == 0)
            {
                sreq = "insert into statplugins(pluginname,dat,cnt) values(" +
                    "'" + ReplaceSQLChars(data.pluginname) + "'," +
                    "'" + data.dat.Value.ToString("yyyy-MM-dd") + "'," +
                    data.cnt.ToString() + ")";
            }
            else
            {
                sreq = "update statplugins set " +
                    "pluginname='" + ReplaceSQLChars(data.pluginname) + "'," +
                    "dat='" + data.dat.Value.ToString("yyyy-MM-dd") + "'," +
                    "cnt=" + data.cnt.ToString() + " where " +
                    "id=" + data.id.ToString();
            }
            System.Collections.Specialized.NameValueCollection mydata = GetRequestParams(sreq);
            //отправляем запрос и сохраняем ответ в строку
            responseInString = webserver.PostData(URL, mydata);
            int i = 0;
            int.TryParse(responseInString, out i);
            return i;
        }

        // получает данные статистики по плагинам
        public static List<StatPlugin> GetGroupStatPlugins(string swere="")
        {
            InitWeb();
            string responseInString;
            string sreq = "select pluginname,sum(cnt) as cnt from statplugins";
            if (swere.Length > 0) sreq += " where " + swere;
            sreq += " group by pluginname";
            System.Collections.Specialized.NameValueCollection mydata = GetRequestParams(sreq);
            //отправляем запрос и сохраняем ответ в строку
            responseInString = webserver.PostData(URL, mydata);
            // результат читаем в таблицу
            DataTable intable = GetDataTable(responseInString);
            //читаем StatPlugins
            List<StatPlugin> outlist = new List<StatPlugin>();
            if (intable.Rows.Count > 0)
            {
                StatPlugin statplugin;
                foreach (DataRow dr in intable.Rows)
                {
                    statplugin = new StatPlugin();
                    statplugin.pluginname = (string)dr["pluginname"];
                    statplugin.cnt = Convert.ToInt32(dr["cnt"]);
                    outlist.Add(statplugin);
                }
            }
            intable.Dispose();
            return outlist;
        }

        private static string FromHex(string s)
        {
            byte[] bytes = DataDE.ToBytes(s);
            string str = System.Text.Encoding.ASCII.GetString(bytes);
            return str;
        }

    }
}
