/*
 * Records workflow events for clash pairs: comments with images, done flags, acceptance decisions
 * and responsible assignments. Each event goes either to an XML journal file in the folder given
 * by path or to SQL Server tables, chosen by the format text of the FrmClash form. For the three
 * file formats, a write loads the whole journal, finds or creates the entry for the pair in either
 * id order, appends a Story, replaces the matching status object and saves the file again. For any
 * other format it opens a connection, deletes earlier status rows for the pair in both orders, and
 * inserts a status row and a journal row. The Serializable classes at the end define the XML shape
 * of the journal.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace LannoVo
{
    public static class WorkSharingClash
    {
        /// <summary>
        /// Journal file name. Every reader and writer here joins it to the folder path with a
        /// backslash, so a path of C:\proj gives C:\proj\JournalDorriTia.xml.
        /// </summary>
        public static string nameFileJournal = "JournalDorriTia.xml";
        //прочитали данные об обсуждении:
        public static WorkSharingInfos GetWorkSharingInfos(string path, ref DateTime lastUpdateJournal)
        {
            // Callers of this overload cannot tell a read failure apart: an unreadable journal
            // comes back as the empty list built below, just like a brand-new journal.
            bool readFailed;
            return GetWorkSharingInfos(path, ref lastUpdateJournal, out readFailed);
        }
        private static WorkSharingInfos GetWorkSharingInfos(string path, ref DateTime lastUpdateJournal, out bool readFailed)
        {
            readFailed = false;
            // The journal is created first if absent, so the early empty return below happens only
            // when the folder itself is missing and nothing could be written.
            CheckJournal(path);
            string filePath = path + "\\" + nameFileJournal;
            XmlSerializer formatter = new XmlSerializer(typeof(WorkSharingInfos));

            //если файла журнала нет - то просто возвращаем пустой объект: 
            WorkSharingInfos workSharingInfos = new WorkSharingInfos();
            // The empty result is built before reading. If Deserialize throws, its assignment
            // never happens and callers still get this usable object, with readFailed set.
            workSharingInfos.ListWorkSharingInfo = new List<WorkSharingInfo>();

            if (File.Exists(filePath) == false) return workSharingInfos;

            try
            {
                // FileShare.ReadWrite lets this read open the journal even while another process
                // holds it open for reading or writing.
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    workSharingInfos = formatter.Deserialize(fs) as WorkSharingInfos;
                    fs.Close();
                }
            }
            catch { readFailed = true; }
            // The timestamp is refreshed after every read attempt, including a failed one, but not
            // on the missing-file return above. Callers receive it through the ref parameter.
            lastUpdateJournal = DateTime.Now;
            return workSharingInfos;
        }

        public static void CheckJournal(string path)
        {
            string filePath = path + "\\" + nameFileJournal;
            // Passing null makes SaveFileJournal write an empty WorkSharingInfos, so later reads
            // find a file.
            if (File.Exists(filePath) == false) SaveFileJournal(path, null);
        }
        public static void SaveFileJournal(string path, WorkSharingInfos allInfo)
        {
            if (allInfo == null) allInfo = new WorkSharingInfos();

            string filePath = path + "\\" + nameFileJournal;

            // A missing folder turns the save into a silent no-op instead of an exception, so an
            // event recorded against a wrong path is not stored anywhere.
            if (Directory.Exists(path) == false) return;

            XmlSerializer formatter = new XmlSerializer(typeof(WorkSharingInfos));

            // FileMode.Create truncates any existing journal. The object passed in must therefore
            // hold every entry, which is why each writer below first loads the whole journal and
            // then saves it back.
            using (FileStream fs = new FileStream(filePath, FileMode.Create))
            {
                formatter.Serialize(fs, allInfo);
                fs.Close();
            }
        }
        private static void AddParam(Microsoft.Data.SqlClient.SqlCommand cmd, string name, string value)
        {
            // Null values become empty strings, so every SQL parameter is bound with a value.
            // AddWithValue infers the parameter type from the string.
            cmd.Parameters.AddWithValue(name, (object)value ?? string.Empty);
        }
        //добавление комментария:
        public static void CreateComment(string id1, string id2, string comment, string path, ref DateTime lastUpdateJournal, FrmClash f1, List<System.Drawing.Image> imageList)
        {
            // The date is stored as DateTime.Now.ToString(), which is text in the current
            // culture's format, both in the XML story and in the SQL rows.
            string date = DateTime.Now.ToString();
            string nameuser = ConstantChash.nameUser;

            bool sqlServer = false;
            if (f1.cbxFormatWork.Text == TR.GT("SQL Server")) sqlServer = true;

            // ImageHelper is called before the store is chosen, and the sqlServer flag is the only
            // way that choice reaches it. The returned list becomes the story's image list in the
            // XML branch, or a single semicolon-joined column in SQL.
            List<string> urls = ImageHelper.GetListImages(imageList, path, id1, id2, sqlServer, f1);
            // Only these three format texts use the XML journal. Any other text, including the SQL
            // Server choice, falls through to the database branch.
            if (f1.cbxFormatWork.Text == TR.GT("XML из Navisworks") || f1.cbxFormatWork.Text == TR.GT("HTML из Navisworks") ||
                f1.cbxFormatWork.Text == TR.GT("DorriTia XML"))
            {
                bool readFailed;
                WorkSharingInfos workSharingInfos = GetWorkSharingInfos(path, ref lastUpdateJournal, out readFailed);
                // Stopping on a read failure keeps an unreadable journal from being overwritten by
                // a file holding only this new entry, since the save truncates.
                if (readFailed) { System.Windows.MessageBox.Show(TR.GT("Произошла ошибка!")); return; }

                WorkSharingInfo workSharingInfo = GetInfoByTwoIds(workSharingInfos, id1, id2);

                // A pair seen for the first time gets a new entry whose story starts with this
                // comment. Otherwise the comment is appended after earlier events, so the story
                // stays in write order.
                if (workSharingInfo == null)
                {
                    workSharingInfo = new WorkSharingInfo();
                    workSharingInfo.id1 = id1;
                    workSharingInfo.id2 = id2;
                    workSharingInfo.ListStory = new List<Story>() { new Story(date, nameuser, comment, TypeStory.comment, urls) };

                    workSharingInfos.ListWorkSharingInfo.Add(workSharingInfo);
                }
                else workSharingInfo.ListStory.Add(new Story(date, nameuser, comment, TypeStory.comment, urls));

                SaveFileJournal(path, workSharingInfos);

                return;
            }
            else
            {
                // For example, urls ["a.png", "b.png"] become "a.png;b.png", and an empty list
                // gives an empty string.
                string imagesString = string.Join(";", urls);
                int regim = 0;
                // The catalog clause is appended straight onto f1.connectionString. That string
                // must therefore end with a semicolon, or be empty, for the result to parse.
                string connectionString2 = f1.connectionString + "Initial Catalog=" + DataBase.nameDBClash + ";";
                Microsoft.Data.SqlClient.SqlConnection cnn = DataBase.OpenConnectDB(connectionString2, ref regim);
                // OpenConnectDB reports a failed connection through regim. A value of 1 aborts
                // with a message before any command runs.
                if (regim == 1)
                {
                    System.Windows.MessageBox.Show(TR.GT("Не удалось подключиться к SQL серверу! Проверьте все настройки для подключения"));
                    return;
                }

                // Only the table name is concatenated into the text; all values are parameters.
                // The literal 'comment' marks the kind of row in the shared journal table.
                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("INSERT INTO [" + DataBase.nameTableJournal + "](nameObject,id1,id2,date,nameUser,comment, typeStory,images)" +
                "VALUES(@nameObject,@id1,@id2,@date,@nameUser,@comment,N'comment',@images)", cnn);
                AddParam(cmd, "@nameObject", f1.cbxObjects.Text);
                AddParam(cmd, "@id1", id1);
                AddParam(cmd, "@id2", id2);
                AddParam(cmd, "@date", date);
                AddParam(cmd, "@nameUser", nameuser);
                AddParam(cmd, "@comment", comment);
                AddParam(cmd, "@images", imagesString);
                // ExecuteNonQuery returns the affected row count. Anything other than exactly one
                // inserted row is reported to the user, and the connection is still closed
                // afterwards.
                if (cmd.ExecuteNonQuery().ToString() != "1") System.Windows.MessageBox.Show(TR.GT("Произошла ошибка!"));

                DataBase.CloseConnectDB(cnn);
            }
        }
        //получение доп инфо по id1 и id2
        public static WorkSharingInfo GetInfoByTwoIds(WorkSharingInfos workSharingInfos, string id1, string id2)
        {
            // Matches the pair in either order, so an entry stored as (A, B) is found for (B, A).
            // If several entries match, the first in list order wins; null means the pair has no
            // entry yet.
            WorkSharingInfo workSharingInfo = workSharingInfos.ListWorkSharingInfo.Where(x => ((x.id1 == id1 && x.id2 == id2) || (x.id2 == id1 && x.id1 == id2))).FirstOrDefault();
            return workSharingInfo;
        }
        //записиваем информацию о том, что отработано коллизию:
        public static void Done(string id1, string id2, bool done, string path, ref DateTime lastUpdateJournal, FrmClash f1)
        {
            string date = DateTime.Now.ToString();
            string nameuser = ConstantChash.nameUser;
            // The story text is the literal Yes or No, and the SQL branch writes the same string
            // as typeDone.
            string comment = "No";
            if (done) comment = "Yes";
            if (f1.cbxFormatWork.Text == TR.GT("XML из Navisworks") || f1.cbxFormatWork.Text == TR.GT("HTML из Navisworks") ||
                f1.cbxFormatWork.Text == TR.GT("DorriTia XML"))
            {
                bool readFailed;
                WorkSharingInfos workSharingInfos = GetWorkSharingInfos(path, ref lastUpdateJournal, out readFailed);
                if (readFailed) { System.Windows.MessageBox.Show(TR.GT("Произошла ошибка!")); return; }
                WorkSharingInfo workSharingInfo = GetInfoByTwoIds(workSharingInfos, id1, id2);

                if (workSharingInfo == null)
                {
                    workSharingInfo = new WorkSharingInfo();
                    workSharingInfo.id1 = id1;
                    workSharingInfo.id2 = id2;
                    workSharingInfo.ListStory = new List<Story>() { new Story(date, nameuser, comment, TypeStory.done, new List<string>()) };

                    // The done object is replaced, not accumulated, so it always holds the latest
                    // decision while the story keeps every one.
                    if (done) workSharingInfo.done = new Done(date, nameuser, TypeDone.Yes);
                    else workSharingInfo.done = new Done(date, nameuser, TypeDone.No);

                    workSharingInfos.ListWorkSharingInfo.Add(workSharingInfo);
                }
                else
                {
                    workSharingInfo.ListStory.Add(new Story(date, nameuser, comment, TypeStory.done, new List<string>()));
                    if (done) workSharingInfo.done = new Done(date, nameuser, TypeDone.Yes);
                    else workSharingInfo.done = new Done(date, nameuser, TypeDone.No);
                }

                SaveFileJournal(path, workSharingInfos);

                return;
            }
            else
            {
                int regim = 0;
                string connectionString2 = f1.connectionString + "Initial Catalog=" + DataBase.nameDBClash + ";";
                Microsoft.Data.SqlClient.SqlConnection cnn = DataBase.OpenConnectDB(connectionString2, ref regim);
                if (regim == 1)
                {
                    System.Windows.MessageBox.Show(TR.GT("Не удалось подключиться к SQL серверу! Проверьте все настройки для подключения"));
                    return;
                }

                // Clears any earlier done row for this pair on the selected object, whichever id
                // order it was stored in, so that after the insert only the newest row remains.
                // The delete counts are not checked, because zero rows is normal the first time a
                // pair is marked.
                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("DELETE " + DataBase.nameTableDone + " WHERE nameObject = @nameObject AND " +
                "id1 = @id1 AND id2 = @id2", cnn);
                AddParam(cmd, "@nameObject", f1.cbxObjects.Text);
                AddParam(cmd, "@id1", id1);
                AddParam(cmd, "@id2", id2);
                string goG = cmd.ExecuteNonQuery().ToString();

                // Here the placeholders are swapped in the SQL text rather than in the values,
                // which matches rows stored as (id2, id1).
                cmd = new Microsoft.Data.SqlClient.SqlCommand("DELETE " + DataBase.nameTableDone + " WHERE nameObject = @nameObject AND " +
                "id1 = @id2 AND id2 = @id1", cnn);
                AddParam(cmd, "@nameObject", f1.cbxObjects.Text);
                AddParam(cmd, "@id1", id1);
                AddParam(cmd, "@id2", id2);
                goG = cmd.ExecuteNonQuery().ToString();

                // The status row is written before the journal row. If the status insert fails,
                // that is reported, but the journal row is still attempted.
                cmd = new Microsoft.Data.SqlClient.SqlCommand("INSERT INTO [" + DataBase.nameTableDone + "](nameObject,id1,id2,date,nameUser, typeDone)" +
                "VALUES(@nameObject,@id1,@id2,@date,@nameUser,@typeDone)", cnn);
                AddParam(cmd, "@nameObject", f1.cbxObjects.Text);
                AddParam(cmd, "@id1", id1);
                AddParam(cmd, "@id2", id2);
                AddParam(cmd, "@date", date);
                AddParam(cmd, "@nameUser", nameuser);
                AddParam(cmd, "@typeDone", comment);
                if (cmd.ExecuteNonQuery().ToString() != "1") System.Windows.MessageBox.Show(TR.GT("Произошла ошибка!"));

                // The journal row records the same Yes or No as the status row, with the kind set
                // to 'done'.
                cmd = new Microsoft.Data.SqlClient.SqlCommand("INSERT INTO [" + DataBase.nameTableJournal + "](nameObject,id1,id2,date,nameUser,comment, typeStory)" +
                "VALUES(@nameObject,@id1,@id2,@date,@nameUser,@comment,N'done')", cnn);
                AddParam(cmd, "@nameObject", f1.cbxObjects.Text);
                AddParam(cmd, "@id1", id1);
                AddParam(cmd, "@id2", id2);
                AddParam(cmd, "@date", date);
                AddParam(cmd, "@nameUser", nameuser);
                AddParam(cmd, "@comment", comment);
                if (cmd.ExecuteNonQuery().ToString() != "1") System.Windows.MessageBox.Show(TR.GT("Произошла ошибка!"));

                DataBase.CloseConnectDB(cnn);
            }
        }
        //записываем информацию о том, что коллизия принимается к исполнению или отклоняется:
        public static void Acceptable(string id1, string id2, bool acceptable, string path, string commentFromUser, ref DateTime lastUpdateJournal, FrmClash f1)
        {
            // Only Yes or No goes into the story and the journal table. The user's free-text
            // reason is kept only in the Acceptable object, or in the comment column of the
            // acceptable table.
            string comment = "No";
            if (acceptable) comment = "Yes";

            string date = DateTime.Now.ToString();
            string nameuser = ConstantChash.nameUser;
            if (f1.cbxFormatWork.Text == TR.GT("XML из Navisworks") || f1.cbxFormatWork.Text == TR.GT("HTML из Navisworks") ||
                f1.cbxFormatWork.Text == TR.GT("DorriTia XML"))
            {
                bool readFailed;
                WorkSharingInfos workSharingInfos = GetWorkSharingInfos(path, ref lastUpdateJournal, out readFailed);
                if (readFailed) { System.Windows.MessageBox.Show(TR.GT("Произошла ошибка!")); return; }
                WorkSharingInfo workSharingInfo = GetInfoByTwoIds(workSharingInfos, id1, id2);

                if (workSharingInfo == null)
                {
                    workSharingInfo = new WorkSharingInfo();
                    workSharingInfo.id1 = id1;
                    workSharingInfo.id2 = id2;
                    workSharingInfo.ListStory = new List<Story>() { new Story(date, nameuser, comment, TypeStory.acceptable, new List<string>()) };

                    // As with done, the acceptance object always holds the latest decision and its
                    // reason, while the story lists every change.
                    if (acceptable) workSharingInfo.acceptable = new Acceptable(date, nameuser, TypeAcceptable.Yes, commentFromUser);
                    else workSharingInfo.acceptable = new Acceptable(date, nameuser, TypeAcceptable.No, commentFromUser);

                    workSharingInfos.ListWorkSharingInfo.Add(workSharingInfo);
                }
                else
                {
                    workSharingInfo.ListStory.Add(new Story(date, nameuser, comment, TypeStory.acceptable, new List<string>()));
                    if (acceptable) workSharingInfo.acceptable = new Acceptable(date, nameuser, TypeAcceptable.Yes, commentFromUser);
                    else workSharingInfo.acceptable = new Acceptable(date, nameuser, TypeAcceptable.No, commentFromUser);
                }

                SaveFileJournal(path, workSharingInfos);

                return;
            }
            else
            {
                int regim = 0;
                string connectionString2 = f1.connectionString + "Initial Catalog=" + DataBase.nameDBClash + ";";
                Microsoft.Data.SqlClient.SqlConnection cnn = DataBase.OpenConnectDB(connectionString2, ref regim);
                if (regim == 1)
                {
                    System.Windows.MessageBox.Show(TR.GT("Не удалось подключиться к SQL серверу! Проверьте все настройки для подключения"));
                    return;
                }

                // Same two-step delete as in Done: both id orders are cleared on the selected
                // object, so a re-decision replaces the earlier row instead of adding a second
                // one.
                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("DELETE " + DataBase.nameTableAcceptable + " WHERE nameObject = @nameObject AND " +
                "id1 = @id1 AND id2 = @id2", cnn);
                AddParam(cmd, "@nameObject", f1.cbxObjects.Text);
                AddParam(cmd, "@id1", id1);
                AddParam(cmd, "@id2", id2);
                string goG = cmd.ExecuteNonQuery().ToString();

                cmd = new Microsoft.Data.SqlClient.SqlCommand("DELETE " + DataBase.nameTableAcceptable + " WHERE nameObject = @nameObject AND " +
                "id1 = @id2 AND id2 = @id1", cnn);
                AddParam(cmd, "@nameObject", f1.cbxObjects.Text);
                AddParam(cmd, "@id1", id1);
                AddParam(cmd, "@id2", id2);
                goG = cmd.ExecuteNonQuery().ToString();

                // Unlike the journal row, this status row carries both the Yes or No flag and
                // commentFromUser.
                cmd = new Microsoft.Data.SqlClient.SqlCommand("INSERT INTO [" + DataBase.nameTableAcceptable + "](nameObject,id1,id2,date,nameUser, typeAcceptable, comment)" +
                "VALUES(@nameObject,@id1,@id2,@date,@nameUser,@typeAcceptable,@comment)", cnn);
                AddParam(cmd, "@nameObject", f1.cbxObjects.Text);
                AddParam(cmd, "@id1", id1);
                AddParam(cmd, "@id2", id2);
                AddParam(cmd, "@date", date);
                AddParam(cmd, "@nameUser", nameuser);
                AddParam(cmd, "@typeAcceptable", comment);
                AddParam(cmd, "@comment", commentFromUser);
                if (cmd.ExecuteNonQuery().ToString() != "1") System.Windows.MessageBox.Show(TR.GT("Произошла ошибка!"));

                cmd = new Microsoft.Data.SqlClient.SqlCommand("INSERT INTO [" + DataBase.nameTableJournal + "](nameObject,id1,id2,date,nameUser,comment, typeStory)" +
                "VALUES(@nameObject,@id1,@id2,@date,@nameUser,@comment,N'acceptable')", cnn);
                AddParam(cmd, "@nameObject", f1.cbxObjects.Text);
                AddParam(cmd, "@id1", id1);
                AddParam(cmd, "@id2", id2);
                AddParam(cmd, "@date", date);
                AddParam(cmd, "@nameUser", nameuser);
                AddParam(cmd, "@comment", comment);
                if (cmd.ExecuteNonQuery().ToString() != "1") System.Windows.MessageBox.Show(TR.GT("Произошла ошибка!"));

                DataBase.CloseConnectDB(cnn);
            }
        }


        public static void SetResponsible(string id1, string id2, string responsible, string path, ref DateTime lastUpdateJournal, FrmClash f1)
        {
            string date = DateTime.Now.ToString();
            string nameuser = ConstantChash.nameUser;
            // The story text is a fixed prefix with the typed name appended directly after it,
            // while the bare name goes into Responsible. For example, an input of Pipes ends the
            // story text with Pipes and stores just Pipes as responsible.
            string comment = TR.GT(" Назначил(а) ответственного за коллизию ") + responsible;
            if (f1.cbxFormatWork.Text == TR.GT("XML из Navisworks") || f1.cbxFormatWork.Text == TR.GT("HTML из Navisworks") ||
                f1.cbxFormatWork.Text == TR.GT("DorriTia XML"))
            {
                bool readFailed;
                WorkSharingInfos workSharingInfos = GetWorkSharingInfos(path, ref lastUpdateJournal, out readFailed);
                if (readFailed) { System.Windows.MessageBox.Show(TR.GT("Произошла ошибка!")); return; }
                WorkSharingInfo workSharingInfo = GetInfoByTwoIds(workSharingInfos, id1, id2);

                if (workSharingInfo == null)
                {
                    workSharingInfo = new WorkSharingInfo();
                    workSharingInfo.id1 = id1;
                    workSharingInfo.id2 = id2;
                    workSharingInfo.ListStory = new List<Story>() { new Story(date, nameuser, comment, TypeStory.responsible, new List<string>()) };

                    workSharingInfos.ListWorkSharingInfo.Add(workSharingInfo);
                }
                else workSharingInfo.ListStory.Add(new Story(date, nameuser, comment, TypeStory.responsible, new List<string>()));

                // This runs after both branches, so a new entry and an existing one alike end up
                // holding this assignment, replacing any earlier one.
                workSharingInfo.responsible = new Responsible(date, nameuser, responsible);

                SaveFileJournal(path, workSharingInfos);

                return;
            }
            else
            {
                int regim = 0;
                string connectionString2 = f1.connectionString + "Initial Catalog=" + DataBase.nameDBClash + ";";
                Microsoft.Data.SqlClient.SqlConnection cnn = DataBase.OpenConnectDB(connectionString2, ref regim);
                if (regim == 1)
                {
                    System.Windows.MessageBox.Show(TR.GT("Не удалось подключиться к SQL серверу! Проверьте все настройки для подключения"));
                    return;
                }

                // Clears earlier assignments for the pair in both id orders, so only the latest
                // responsible row survives the insert below.
                Microsoft.Data.SqlClient.SqlCommand cmd = new Microsoft.Data.SqlClient.SqlCommand("DELETE " + DataBase.nameTableResponsible + " WHERE nameObject = @nameObject AND " +
                "id1 = @id1 AND id2 = @id2", cnn);
                AddParam(cmd, "@nameObject", f1.cbxObjects.Text);
                AddParam(cmd, "@id1", id1);
                AddParam(cmd, "@id2", id2);
                string goG = cmd.ExecuteNonQuery().ToString();

                cmd = new Microsoft.Data.SqlClient.SqlCommand("DELETE " + DataBase.nameTableResponsible + " WHERE nameObject = @nameObject AND " +
                "id1 = @id2 AND id2 = @id1", cnn);
                AddParam(cmd, "@nameObject", f1.cbxObjects.Text);
                AddParam(cmd, "@id1", id1);
                AddParam(cmd, "@id2", id2);
                goG = cmd.ExecuteNonQuery().ToString();

                // The order differs from Done and Acceptable: here the journal row is inserted
                // before the status row.
                cmd = new Microsoft.Data.SqlClient.SqlCommand("INSERT INTO [" + DataBase.nameTableJournal + "](nameObject,id1,id2,date,nameUser,comment, typeStory)" +
                "VALUES(@nameObject,@id1,@id2,@date,@nameUser,@comment,N'responsible')", cnn);
                AddParam(cmd, "@nameObject", f1.cbxObjects.Text);
                AddParam(cmd, "@id1", id1);
                AddParam(cmd, "@id2", id2);
                AddParam(cmd, "@date", date);
                AddParam(cmd, "@nameUser", nameuser);
                AddParam(cmd, "@comment", comment);
                if (cmd.ExecuteNonQuery().ToString() != "1") System.Windows.MessageBox.Show(TR.GT("Произошла ошибка!"));

                cmd = new Microsoft.Data.SqlClient.SqlCommand("INSERT INTO [" + DataBase.nameTableResponsible + "](nameObject,id1,id2,date,nameUser,responsible)" +
                "VALUES(@nameObject,@id1,@id2,@date,@nameUser,@responsible)", cnn);
                AddParam(cmd, "@nameObject", f1.cbxObjects.Text);
                AddParam(cmd, "@id1", id1);
                AddParam(cmd, "@id2", id2);
                AddParam(cmd, "@date", date);
                AddParam(cmd, "@nameUser", nameuser);
                AddParam(cmd, "@responsible", responsible);
                if (cmd.ExecuteNonQuery().ToString() != "1") System.Windows.MessageBox.Show(TR.GT("Произошла ошибка!"));

                DataBase.CloseConnectDB(cnn);
            }
        }
    }

    /// <summary>
    /// One journal entry per clash pair. It holds the pair ids, the ordered story of every event,
    /// and the latest done, acceptance and responsible states; in this file's writers each state
    /// stays null until its event first occurs.
    /// </summary>
    [Serializable]
    public class WorkSharingInfo
    {
        public string id1 { get; set; }
        public string id2 { get; set; }
        public List<Story> ListStory { get; set; } // история для id1 и id2
        //информация об обработанных элементах:
        public Done done { get; set; }
        //информация о принятой коллизии:
        public Acceptable acceptable { get; set; }
        //информация об ответственном за коллизию
        public Responsible responsible { get; set; }
        public WorkSharingInfo(string id1, string id2,
            List<Story> ListStory, Done done, Acceptable acceptable, Responsible responsible)
        {
            this.id1 = id1;
            this.id2 = id2;
            this.ListStory = ListStory;
            this.done = done;
            this.acceptable = acceptable;
            this.responsible = responsible;
        }
        /// <summary>
        /// Public parameterless constructor needed by XmlSerializer, which creates the object and
        /// then fills its properties through their setters.
        /// </summary>
        public WorkSharingInfo()
        {
        }
    }
    /// <summary>
    /// Root object of the journal file. Its list holds one entry per pair, with either id order
    /// counting as the same pair.
    /// </summary>
    [Serializable]
    public class WorkSharingInfos
    {
        public List<WorkSharingInfo> ListWorkSharingInfo { get; set; }
        public WorkSharingInfos(List<WorkSharingInfo> ListWorkSharingInfo)
        {
            this.ListWorkSharingInfo = ListWorkSharingInfo;
        }
        public WorkSharingInfos()
        {
        }
    }
    /// <summary>
    /// One event in a pair's history. data holds the formatted timestamp text, and ListImages is
    /// empty for every kind except comments, which carry the list returned by ImageHelper.
    /// </summary>
    [Serializable]
    public class Story
    {
        public string data { get; set; }
        public string nameuser { get; set; }
        public string comment { get; set; }
        public TypeStory typeStory { get; set; }
        public List<string> ListImages { get; set; }
        public Story(string data, string nameuser, string comment, TypeStory typeStory,
            List<string> ListImages)
        {
            this.data = data;
            this.nameuser = nameuser;
            this.comment = comment;
            this.typeStory = typeStory;
            this.ListImages = ListImages;
        }
        public Story()
        {
        }
    }
    /// <summary>
    /// The XML writers use the three-argument constructor, which leaves id1 and id2 null because
    /// the enclosing WorkSharingInfo already holds the pair.
    /// </summary>
    [Serializable]
    public class Done
    {
        public string data { get; set; }
        public string nameuser { get; set; }
        public TypeDone typeDone { get; set; }
        public string id1 { get; set; }
        public string id2 { get; set; }
        public Done(string data, string nameuser, TypeDone typeDone)
        {
            this.data = data;
            this.nameuser = nameuser;
            this.typeDone = typeDone;
        }
        public Done(string data, string nameuser, TypeDone typeDone, string id1, string id2)
        {
            this.data = data;
            this.nameuser = nameuser;
            this.typeDone = typeDone;
            this.id1 = id1;
            this.id2 = id2;
        }
        public Done()
        {
        }
    }
    /// <summary>
    /// comment holds the user's reason for the decision. The XML writers leave id1 and id2 null
    /// here as well.
    /// </summary>
    [Serializable]
    public class Acceptable
    {
        public string data { get; set; }
        public string nameuser { get; set; }
        public string comment { get; set; }
        public TypeAcceptable typeAcceptable { get; set; }
        public string id1 { get; set; }
        public string id2 { get; set; }
        public Acceptable(string data, string nameuser, TypeAcceptable typeAcceptable, string comment)
        {
            this.data = data;
            this.nameuser = nameuser;
            this.typeAcceptable = typeAcceptable;
            this.comment = comment;
        }
        public Acceptable(string data, string nameuser, TypeAcceptable typeAcceptable, string comment, string id1, string id2)
        {
            this.data = data;
            this.nameuser = nameuser;
            this.typeAcceptable = typeAcceptable;
            this.comment = comment;
            this.id1 = id1;
            this.id2 = id2;
        }
        public Acceptable(string id1, string id2)
        {
            this.id1 = id1;
            this.id2 = id2;
        }
        public Acceptable()
        {
        }
    }
    /// <summary>
    /// responsible is the text as typed in the dialog, and nameuser is whoever made the assignment.
    /// </summary>
    [Serializable]
    public class Responsible
    {
        public string data { get; set; }
        public string nameuser { get; set; }
        public string responsible { get; set; }
        public string id1 { get; set; }
        public string id2 { get; set; }
        public Responsible(string data, string nameuser, string responsible)
        {
            this.data = data;
            this.nameuser = nameuser;
            this.responsible = responsible;
        }
        public Responsible(string data, string nameuser, string responsible, string id1, string id2)
        {
            this.data = data;
            this.nameuser = nameuser;
            this.responsible = responsible;
            this.id1 = id1;
            this.id2 = id2;
        }
        public Responsible()
        {
        }
    }
}
