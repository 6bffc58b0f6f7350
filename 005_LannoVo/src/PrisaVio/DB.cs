using ElriBex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

namespace PrisaVio
{
    internal static class DB
    {
        private static WebData webserver = null;
        private static string Bdata = "START_CONTENT";
        private static string Edata = "END_CONTENT";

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
        // получить пользователей
        public static List<string> GetAllUsers(string swere = "")
        {
            List<string> outlist = new List<string>();
            InitWeb();
            string sreq = "select DISTINCT fioto from tasks";
            if (swere.Length > 0) sreq += " where " + swere;
            System.Collections.Specialized.NameValueCollection mydata = GetRequestParams(sreq);
            //отправляем запрос и сохраняем ответ в строку
            string responseInString = webserver.PostData(Ini.URL, mydata);
            // результат читаем в таблицу
            DataTable intable = GetDataTable(responseInString);
            if (intable.Rows.Count>0)
            {
                foreach (DataRow dr in intable.Rows)
                {
                    outlist.Add((string)dr.ItemArray.First());
                }
            }
            return outlist;
        }
        //получить max id Tasks
        public static int GetTasksMaxId(string swere = "")
        {
            InitWeb();
            string sreq = "select max(id) as maxid from tasks";
            if (swere.Length > 0) sreq += " where " + swere;
            System.Collections.Specialized.NameValueCollection mydata = GetRequestParams(sreq);
            //отправляем запрос и сохраняем ответ в строку
            string responseInString = webserver.PostData(Ini.URL, mydata);
            // результат читаем в таблицу
            DataTable intable = GetDataTable(responseInString);
            if (intable.Rows.Count > 0) return Convert.ToInt32(intable.Rows[0]["maxid"]);
            else return 0;
        }
        //получить count Tasks
        public static int GetTasksCount(string swere = "")
        {
            InitWeb();
            string sreq = "select count(*) as cnt from tasks";
            if (swere.Length > 0) sreq+= " where " + swere;
            System.Collections.Specialized.NameValueCollection mydata = GetRequestParams(sreq);
            //отправляем запрос и сохраняем ответ в строку
            string responseInString = webserver.PostData(Ini.URL, mydata);
            // результат читаем в таблицу
            DataTable intable = GetDataTable(responseInString);
            if (intable.Rows.Count > 0) return Convert.ToInt32(intable.Rows[0]["cnt"]);
            else return 0;
        }
        // получить Tasks
        public static List<Task> GetTasks(string swere = "")
        {
            InitWeb();
            string responseInString;
            string sreq = "select tasks.* from tasks";
            if (swere.Length > 0) sreq += " where " + swere;
            System.Collections.Specialized.NameValueCollection mydata = GetRequestParams(sreq);
            //отправляем запрос и сохраняем ответ в строку
            responseInString = webserver.PostData(Ini.URL, mydata);
            // результат читаем в таблицу
            DataTable intable = GetDataTable(responseInString);
            //читаем Tasks
            List<Task> outlist = new List<Task>();
            if (intable.Rows.Count > 0)
            {
                Task task;
                foreach (DataRow dr in intable.Rows)
                {
                    task = new Task();
                    task.id = Convert.ToInt32(dr["id"]);
                    task.guid = (string)dr["guid"];
                    task.idelement = (string)dr["idelement"];
                    task.idview = (string)dr["idview"];
                    task.coords = (string)dr["coords"];
                    task.login = (string)dr["login"];
                    task.fio = (string)dr["fio"];
                    task.comment = (string)dr["comment"];
                    task.dcreate = ConvertDateTime((string)dr["dcreate"]);
                    task.fioto = (string)dr["fioto"];
                    task.dend = ConvertDateTime((string)dr["dend"]);
                    task.status = (string)dr["status"];
                    task.num = Convert.ToInt32(dr["num"]);
                    outlist.Add(task);
                }
            }
            intable.Dispose();
            return outlist;
        }
        // получить Task
        public static List<Task> GetTasksByGuid(string sguid)
        {
            return GetTasks("guid='" + ReplaceSQLChars(sguid) + "'");
        }
        // сохранить Task
        public static int SaveTask(Task data)
        {
            InitWeb();
            string responseInString;
            string sreq;

            if (data.id == 0)
            {
                if (data.guid.Length>0) data.num = GetTasksCount("guid='" + ReplaceSQLChars(data.guid) + "'") + 1;
                sreq = "insert into tasks(guid,idelement,idview,coords,login,fio,comment,dcreate,fioto,dend,status,num) values("+
                    "'" + ReplaceSQLChars(data.guid) + "'," +
                    "'" + ReplaceSQLChars(data.idelement) + "'," +
                    "'" + ReplaceSQLChars(data.idview) + "'," +
                    "'" + ReplaceSQLChars(data.coords) + "'," +
                    "'" + ReplaceSQLChars(data.login)+ "'," +
                    "'" + ReplaceSQLChars(data.fio)+ "'," +
                    "'" + ReplaceSQLChars(data.comment)+ "'," +
                    "'" + data.dcreate.Value.ToString("yyyy-MM-dd") + "'," +
                    "'" + ReplaceSQLChars(data.fioto)+ "'," +
                    "'" + data.dend.Value.ToString("yyyy-MM-dd") + "'," +
                    "'" + ReplaceSQLChars(data.status)+ "'," +
                    data.num.ToString()+ ");";
            }
            else
            {
                sreq = "update tasks set " +
                    "guid='" + ReplaceSQLChars(data.guid) + "'," +
                    "idelement='" + ReplaceSQLChars(data.idelement) + "'," +
                    "idview='" + ReplaceSQLChars(data.idview) + "'," +
                    "coords='" + ReplaceSQLChars(data.coords) + "'," +
                    "login='" + ReplaceSQLChars(data.login) + "'," +
                    "fio='" + ReplaceSQLChars(data.fio) + "'," +
                    "comment='" + ReplaceSQLChars(data.comment) + "'," +
                    "dcreate='" + data.dcreate.Value.ToString("yyyy-MM-dd") + "'," +
                    "fioto='" + ReplaceSQLChars(data.fioto) + "'," +
                    "dend='" + data.dend.Value.ToString("yyyy-MM-dd") + "'," +
                    "status='" + ReplaceSQLChars(data.status) + "'," +
                    "num=" + data.num.ToString()+" where " +
                    "id=" + data.id.ToString();
            }
            System.Collections.Specialized.NameValueCollection mydata = GetRequestParams(sreq);
            //отправляем запрос и сохраняем ответ в строку
            responseInString = webserver.PostData(Ini.URL, mydata);
            int i = 0;
            int.TryParse(responseInString, out i);
            return i;
        }
        //обновить примечание
        public static int UpdateTaskComment(int id, string s)
        {
            InitWeb();
            string responseInString;
            string sreq;

            sreq = "update tasks set " +
                    "comment='" + ReplaceSQLChars(s) + "' where " +
                    "id=" + id.ToString();
            System.Collections.Specialized.NameValueCollection mydata = GetRequestParams(sreq);
            //отправляем запрос и сохраняем ответ в строку
            responseInString = webserver.PostData(Ini.URL, mydata);
            int i = 0;
            int.TryParse(responseInString, out i);
            return i;
        }
        //обновить кого
        public static int UpdateTaskWhom(int id, string s)
        {
            InitWeb();
            string responseInString;
            string sreq;

            sreq = "update tasks set " +
                    "fioto='" + ReplaceSQLChars(s) + "' where " +
                    "id=" + id.ToString();
            System.Collections.Specialized.NameValueCollection mydata = GetRequestParams(sreq);
            //отправляем запрос и сохраняем ответ в строку
            responseInString = webserver.PostData(Ini.URL, mydata);
            int i = 0;
            int.TryParse(responseInString, out i);
            return i;
        }
        //обновить дату
        public static int UpdateTaskDate(int id, DateTime dt)
        {
            InitWeb();
            string responseInString;
            string sreq;

            sreq = "update tasks set " +
                    "dend='" + dt.Date.ToString("yyyy-MM-dd") + "' where " +
                    "id=" + id.ToString();
            System.Collections.Specialized.NameValueCollection mydata = GetRequestParams(sreq);
            //отправляем запрос и сохраняем ответ в строку
            responseInString = webserver.PostData(Ini.URL, mydata);
            int i = 0;
            int.TryParse(responseInString, out i);
            return i;
        }
        //обновить статус
        public static int UpdateTaskStatus(int id, string s)
        {
            InitWeb();
            string responseInString;
            string sreq;

            sreq = "update tasks set " +
                    "status='" + DB.ReplaceSQLChars(s) + "' where " +
                    "id=" + id.ToString();
            System.Collections.Specialized.NameValueCollection mydata = GetRequestParams(sreq);
            //отправляем запрос и сохраняем ответ в строку
            responseInString = webserver.PostData(Ini.URL, mydata);
            int i = 0;
            int.TryParse(responseInString, out i);
            return i;
        }

        // получить Historys
        public static List<History> GetHistorys(string swere="")
        {
            InitWeb();
            string responseInString;
            string sreq = "select history.* from history";
            if (swere.Length > 0) sreq += " where " + swere;
            System.Collections.Specialized.NameValueCollection mydata = GetRequestParams(sreq);
            //отправляем запрос и сохраняем ответ в строку
            responseInString = webserver.PostData(Ini.URL, mydata);
            // результат читаем в таблицу
            DataTable intable = GetDataTable(responseInString);
            //читаем Historys
            List<History> outlist = new List<History>();
            if (intable.Rows.Count > 0)
            {
                History history;
                foreach (DataRow dr in intable.Rows)
                {
                    history = new History();
                    history.id = Convert.ToInt32(dr["id"]);
                    history.user = (string)dr["user"];
                    history.comment = (string)dr["comment"];
                    history.dcreate = ConvertDateTime((string)dr["dcreate"]);
                    history.taskid = Convert.ToInt32(dr["taskid"]);
                    outlist.Add(history);
                }
            }
            intable.Dispose();
            return outlist;
        }
        // получить History по id задачи
        public static List<History> GetHistorysByTaskID(int id)
        {
            return GetHistorys("taskid=" + id.ToString());
        }
        // сохранить History
        public static int SaveHistory(History data)
        {
            InitWeb();
            string responseInString;
            string sreq;

            if (data.id == 0)
            {
                sreq = "insert into history(user,dcreate,comment,taskid) values(" +
                    "'" + ReplaceSQLChars(data.user) + "'," +
                    "'" + data.dcreate.Value.ToString("yyyy-MM-dd") + "'," +
                    "'" + ReplaceSQLChars(data.comment) + "'," +
                    data.taskid.ToString() + ")";
            }
            else
            {
                sreq = "update history set " +
                    "user='" + ReplaceSQLChars(data.user) + "'," +
                    "dcreate='" + data.dcreate.Value.ToString("yyyy-MM-dd") + "'," +
                    "comment='" + ReplaceSQLChars(data.comment) + "'," +
                    "taskid=" + data.taskid.ToString() + " where " +
                    "id=" + data.id.ToString();
            }
            System.Collections.Specialized.NameValueCollection mydata = GetRequestParams(sreq);
            //отправляем запрос и сохраняем ответ в строку
            responseInString = webserver.PostData(Ini.URL, mydata);
            int i = 0;
            int.TryParse(responseInString, out i);
            return i;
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
            if (string.IsNullOrEmpty(s)) return s;
            string os = s;
            os = os.Replace("\\", "\\\\");
            os = os.Replace("'", "\\'");
            return os;
        }
    }
}
