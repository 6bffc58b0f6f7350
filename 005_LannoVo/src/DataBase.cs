using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Microsoft.Data.SqlClient;

namespace LannoVo
{
    /// <summary>
    /// Работа с базой коллизий на SQL Server: подключение, создание базы и таблиц, чтение коллизий, статистики и журнала.
    /// Строка подключения приходит без каталога; каталог nameDBClash добавляется здесь, как это делают формы.
    /// </summary>
    public static class DataBase
    {
        public static string nameDBClash = "DorriTiaClash";
        public static string nameTableClash = "DorriTiaClashes";
        public static string nameTableStat = "DorriTiaClashStat";
        public static string nameTableJournal = "DorriTiaClashJournal";
        public static string nameTableImages = "DorriTiaCommentImages";
        public static string nameTableDone = "DorriTiaClashDone";
        public static string nameTableAcceptable = "DorriTiaClashAcceptable";
        public static string nameTableResponsible = "DorriTiaClashResponsible";

        /// <summary>
        /// Открытое соединение; при ошибке error = 1 и null
        /// </summary>
        public static SqlConnection OpenConnectDB(string connectionString, ref int error)
        {
            try
            {
                SqlConnection conn = new SqlConnection(connectionString);
                conn.Open();
                return conn;
            }
            catch
            {
                error = 1;
                return null;
            }
        }

        public static void CloseConnectDB(SqlConnection conn)
        {
            conn?.Close();
        }

        public static bool CheckExistDB(string name, SqlConnection conn)
        {
            using (SqlCommand cmd = new SqlCommand("SELECT COUNT(*) FROM sys.databases WHERE name = @name", conn))
            {
                cmd.Parameters.AddWithValue("@name", name);
                return (int)cmd.ExecuteScalar() > 0;
            }
        }

        public static void CreateDB(string name, SqlConnection conn, ref int error)
        {
            try
            {
                using (SqlCommand cmd = new SqlCommand("CREATE DATABASE [" + name.Replace("]", "]]") + "]", conn))
                    cmd.ExecuteNonQuery();
            }
            catch { error = 1; }
        }

        /// <summary>
        /// Создаёт недостающие таблицы: столбцы - те, что пишут и читают WorkSharingClash, ImageHelper и методы ниже
        /// </summary>
        public static void CheckTables(SqlConnection conn, ref int error)
        {
            string common = "id INT IDENTITY PRIMARY KEY, nameObject NVARCHAR(400), ";
            Dictionary<string, string> tables = new Dictionary<string, string>
            {
                { nameTableClash, common + "nameCheck NVARCHAR(400), numberNavis NVARCHAR(100), status NVARCHAR(100), point NVARCHAR(200), distance FLOAT, tolerance FLOAT, " +
                    "id1 NVARCHAR(50), id2 NVARCHAR(50), cat1 NVARCHAR(400), cat2 NVARCHAR(400), model1 NVARCHAR(1000), model2 NVARCHAR(1000), pathImage NVARCHAR(1000)" },
                { nameTableStat, common + "nameCheck NVARCHAR(400), [date] DATETIME, [count] INT" },
                { nameTableJournal, common + "id1 NVARCHAR(50), id2 NVARCHAR(50), date NVARCHAR(50), nameUser NVARCHAR(200), comment NVARCHAR(MAX), typeStory NVARCHAR(50), images NVARCHAR(MAX)" },
                { nameTableImages, common + "id1 NVARCHAR(50), id2 NVARCHAR(50), name NVARCHAR(200), image VARBINARY(MAX)" },
                { nameTableDone, common + "id1 NVARCHAR(50), id2 NVARCHAR(50), date NVARCHAR(50), nameUser NVARCHAR(200), typeDone NVARCHAR(10)" },
                { nameTableAcceptable, common + "id1 NVARCHAR(50), id2 NVARCHAR(50), date NVARCHAR(50), nameUser NVARCHAR(200), typeAcceptable NVARCHAR(10), comment NVARCHAR(MAX)" },
                { nameTableResponsible, common + "id1 NVARCHAR(50), id2 NVARCHAR(50), date NVARCHAR(50), nameUser NVARCHAR(200), responsible NVARCHAR(400)" },
            };
            try
            {
                foreach (var t in tables)
                    using (SqlCommand cmd = new SqlCommand("IF OBJECT_ID(@name, N'U') IS NULL CREATE TABLE [" + t.Key + "] (" + t.Value + ")", conn))
                    {
                        cmd.Parameters.AddWithValue("@name", t.Key);
                        cmd.ExecuteNonQuery();
                    }
            }
            catch { error = 1; }
        }

        /// <summary>
        /// Значения столбца column из результата запроса sql
        /// </summary>
        public static List<string> GetListFromDB(string sql, SqlConnection conn, int column)
        {
            List<string> list = new List<string>();
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            using (SqlDataReader reader = cmd.ExecuteReader())
                while (reader.Read())
                    list.Add(reader[column]?.ToString());
            return list;
        }

        /// <summary>
        /// Таблица запроса к базе коллизий: имена @p0, @p1... - значения IN (...) из values, @nameObject - объект
        /// </summary>
        private static System.Data.DataTable Select(string cs, ref int error, string sql, string nameObject, List<string> values)
        {
            int open = 0;
            SqlConnection conn = OpenConnectDB(cs + "Initial Catalog=" + nameDBClash + ";", ref open);
            if (open == 1)
            {
                error = 1;
                System.Windows.Forms.MessageBox.Show(TR.GT("Не удалось подключиться к SQL серверу! Проверьте все настройки для подключения"));
                return new System.Data.DataTable();
            }
            string names = string.Join(",", values.Select((v, i) => "@p" + i));
            System.Data.DataTable table = new System.Data.DataTable();
            try
            {
                using (SqlCommand cmd = new SqlCommand(sql.Replace("@list", names == "" ? "NULL" : names), conn))
                {
                    cmd.Parameters.AddWithValue("@nameObject", nameObject ?? "");
                    for (int i = 0; i < values.Count; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                    new SqlDataAdapter(cmd).Fill(table);
                }
            }
            catch { error = 1; }
            CloseConnectDB(conn);
            return table;
        }

        /// <summary>
        /// Проверки объекта в таблице коллизий
        /// </summary>
        public static List<string> GetChecksFromSQL(string cs, ref int error, string nameObject)
        {
            return Select(cs, ref error, "SELECT DISTINCT nameCheck FROM [" + nameTableClash + "] WHERE nameObject = @nameObject", nameObject, new List<string>())
                .AsEnumerable().Select(r => r[0].ToString()).ToList();
        }

        /// <summary>
        /// Число коллизий выбранных проверок объекта на каждую дату
        /// </summary>
        public static List<ClashInfoStat> GetStatInfo(string cs, ref int error, string nameObject, List<string> checks)
        {
            return Select(cs, ref error, "SELECT nameCheck, [date], [count] FROM [" + nameTableStat + "] WHERE nameObject = @nameObject AND nameCheck IN (@list)", nameObject, checks)
                .AsEnumerable().Select(r => new ClashInfoStat(r["nameCheck"].ToString(), Convert.ToDateTime(r["date"]), Convert.ToInt32(r["count"]))).ToList();
        }

        /// <summary>
        /// Коллизии выбранных проверок объекта, с уровнем по точке, как при чтении отчётов
        /// </summary>
        public static List<ClashInfo> GetClashFromSQL(string cs, ref int error, string nameObject, List<string> checks, Document doc)
        {
            List<LevelInfoForSearchPoint> levelInfos = HelperClash.GetAllInfosLevels(doc);
            List<ClashInfo> list = new List<ClashInfo>();
            foreach (DataRow r in Select(cs, ref error, "SELECT * FROM [" + nameTableClash + "] WHERE nameObject = @nameObject AND nameCheck IN (@list)", nameObject, checks).Rows)
            {
                ClashInfo info = new ClashInfo
                {
                    nameFile = r["nameCheck"].ToString(),
                    numberNavis = r["numberNavis"].ToString(),
                    status = r["status"].ToString(),
                    point = r["point"].ToString(),
                    distance = r["distance"] is DBNull ? 0 : Convert.ToDouble(r["distance"]),
                    tolerance = r["tolerance"] is DBNull ? 0 : Convert.ToDouble(r["tolerance"]),
                    pathImage = r["pathImage"].ToString(),
                    ElementIds = new List<string> { r["id1"].ToString(), r["id2"].ToString() },
                    ElementCats = new List<string> { r["cat1"].ToString(), r["cat2"].ToString() },
                    Models = new List<string> { r["model1"].ToString(), r["model2"].ToString() },
                };
                if (!string.IsNullOrEmpty(info.point) && levelInfos.Count > 0)
                    info.level = HelperClash.GetLevel(HelpClashes.GetPoint(info.point), levelInfos);
                list.Add(info);
            }
            return list;
        }

        /// <summary>
        /// Журнал объекта из таблиц истории, обработанных, допустимых и ответственных, по парам id
        /// </summary>
        public static WorkSharingInfos GetWorkSharingInfos(string cs, ref int error, string nameObject, ref DateTime lastUpdateJournal)
        {
            WorkSharingInfos infos = new WorkSharingInfos(new List<WorkSharingInfo>());
            WorkSharingInfo Get(DataRow r)
            {
                string id1 = r["id1"].ToString(), id2 = r["id2"].ToString();
                WorkSharingInfo info = WorkSharingClash.GetInfoByTwoIds(infos, id1, id2);
                if (info == null) infos.ListWorkSharingInfo.Add(info = new WorkSharingInfo { id1 = id1, id2 = id2, ListStory = new List<Story>() });
                return info;
            }
            string sql = "SELECT * FROM [{0}] WHERE nameObject = @nameObject ORDER BY id";
            List<string> none = new List<string>();
            foreach (DataRow r in Select(cs, ref error, string.Format(sql, nameTableJournal), nameObject, none).Rows)
            {
                Enum.TryParse(r["typeStory"].ToString(), out TypeStory type);
                Get(r).ListStory.Add(new Story(r["date"].ToString(), r["nameUser"].ToString(), r["comment"].ToString(), type,
                    r["images"].ToString().Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList()));
            }
            foreach (DataRow r in Select(cs, ref error, string.Format(sql, nameTableDone), nameObject, none).Rows)
                Get(r).done = new Done(r["date"].ToString(), r["nameUser"].ToString(), r["typeDone"].ToString() == "Yes" ? TypeDone.Yes : TypeDone.No, r["id1"].ToString(), r["id2"].ToString());
            foreach (DataRow r in Select(cs, ref error, string.Format(sql, nameTableAcceptable), nameObject, none).Rows)
                Get(r).acceptable = new Acceptable(r["date"].ToString(), r["nameUser"].ToString(), r["typeAcceptable"].ToString() == "Yes" ? TypeAcceptable.Yes : TypeAcceptable.No,
                    r["comment"].ToString(), r["id1"].ToString(), r["id2"].ToString());
            foreach (DataRow r in Select(cs, ref error, string.Format(sql, nameTableResponsible), nameObject, none).Rows)
                Get(r).responsible = new Responsible(r["date"].ToString(), r["nameUser"].ToString(), r["responsible"].ToString(), r["id1"].ToString(), r["id2"].ToString());
            if (error == 0) lastUpdateJournal = DateTime.Now;
            return infos;
        }

        /// <summary>
        /// Пишет байты картинки во временную папку под именем name.png и возвращает путь
        /// </summary>
        public static string SaveImageToFile(byte[] bytes, string name)
        {
            string path = Path.Combine(Path.GetTempPath(), name + ".png");
            try { File.WriteAllBytes(path, bytes); } catch { }
            return path;
        }
    }
}
