using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace SolraTro
{
    /// <summary>
    /// Классовый метод перевода
    /// </summary>
    public static class TR
    {
        /// <summary>
        /// Stays null until the first non-RU call loads it; lang tells which language it was built
        /// for, and is empty before any load.
        /// </summary>
        private static Dictionary<string, string> ru_foreign = null; // словарь перевода
        private static string DorriTiaDir = @"%AppData%\DorriTia"; //Папка с переводом
        private static string FileName = "BimLang_"; //Наименование файла перевода
        private static string lang = "";

        /// <summary>
        /// Cловарь
        /// </summary>
        /// <param name="textString">Сообщение на русском языке</param>
        /// <returns>Сообщение на выбранном языке</returns>
        public static string GT(string textString)
        {
            // Any failure, including a missing data folder in FillDictionary, falls back to
            // returning the text untranslated.
            try
            {
                string language = new HT().GetLan(); //Получить текущий язык
                // RU is the source language, so no dictionary is ever loaded for it.
                if (language == "RU") return textString; //Проверка на ру язык - оставляем текст без изменения
                if (lang.Length == 0) FillDictionary(language);
                // A language switch reloads the dictionary from disk.
                if (lang != language) FillDictionary(language);

                //Ключи словаря, соответствующие точным введенным фразам
                if (ru_foreign.ContainsKey(textString.Replace("\n", "\\n")))  return ru_foreign[textString.Replace("\n", "\\n")].Replace("\\n", "\n");

                //Для удаления пробелов слева и справа строки
                int indexOfFirstNotSpace, lastIndexOfNotSpace;
                // Keys store line breaks as the two characters \n, so newlines are escaped before
                // lookup and the found value is unescaped. When the exact phrase is missing, the
                // lookup is retried without edge whitespace, and that whitespace is added back
                // around the result.
                string prefix = "";
                string suffix = "";

                //находим количество пробелов в начале и в конце
                indexOfFirstNotSpace = textString.Length - textString.TrimStart(new char[] { }).Length;
                // Both values are counts of edge whitespace, not indexes: an empty char array
                // makes TrimStart and TrimEnd strip all white-space, so "  Ok " gives 2 and 1.
                lastIndexOfNotSpace = textString.Length - textString.TrimEnd(new char[] { }).Length;

                //помещаем пробелы в префикс и суффикс
                if (indexOfFirstNotSpace > 0) prefix = new string(' ', indexOfFirstNotSpace);
                // Tabs or line breaks at the edges come back as the same number of spaces.
                if (lastIndexOfNotSpace > 0) suffix = new string(' ', lastIndexOfNotSpace);

                //обрезаем пробелы вначале и в конце
                textString = textString.TrimStart(new char[] { });
                // From here on, the trimmed text is what falls through to the final return, so an
                // unmatched phrase loses its edge whitespace.
                textString = textString.TrimEnd(new char[] { });

                //проверяем есть ли такой ключ без пробелов
                if (ru_foreign.ContainsKey(textString.Replace("\n", "\\n"))) return prefix + ru_foreign[textString.Replace("\n", "\\n")].Replace("\\n", "\n") + suffix;

            }
            catch { }

            // Turns literal \n sequences in untranslated text into line breaks. A null text throws
            // here for non-RU languages, since this line is outside the try.
            return textString.Replace("\\n", "\n");
        }

        /// <summary>
        /// Заполнение словаря
        /// </summary>
        /// <param name="language">Выбранный язык программы</param>
        private static void FillDictionary(string language)
        {
            // lang is set and the dictionary emptied before the folders are searched, so if the
            // search throws, GT does not retry for this language and returns untranslated text
            // until the language changes.
            lang = language;
            ru_foreign = new Dictionary<string, string>();
            string AppDataDir = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\"; //C:\Users\User\AppData\Roaming
            //Папка с данными
            string DorriTiaAppDataDir = AppDataDir + "\\DorriTia\\";

            // Ищем в папке данных
            string xmlsource = "";
            // Subfolders are searched too; the first file found is used.
            string[] array = Directory.GetFiles(DorriTiaAppDataDir, FileName + language + ".xml", SearchOption.AllDirectories);
            if (array.Length != 0)  xmlsource = array[0];
            //Ищем исходный файл
            if (xmlsource.Length == 0)
            {
                string DorriTiaDirectory = System.Environment.ExpandEnvironmentVariables(DorriTiaDir); //Путь к переводу
                array = Directory.GetFiles(DorriTiaDirectory, FileName + language + ".xml", SearchOption.AllDirectories);
                if (array.Length != 0) xmlsource = array[0];
            }

            try
            {
                if (xmlsource.Length > 0)
                {
                    //Читаем файл в нужной кодировке 
                    StreamReader sr = new StreamReader(xmlsource, Encoding.GetEncoding("UTF-8"));
                    string doc = sr.ReadToEnd();
                    sr.Dispose();

                    //Загружаем документ из строки doc
                    XmlDocument xmldoc = new XmlDocument();
                    // Stops the loader from fetching external resources referenced by the file.
                    xmldoc.XmlResolver = null;
                    xmldoc.LoadXml(doc);

                    //Перебираем все узлы 
                    XmlNodeList keyNodeList = xmldoc.SelectNodes("/document/item");
                    foreach (XmlNode keyNode in keyNodeList)
                    {
                        XmlNode key = keyNode.SelectSingleNode("key");
                        XmlNode value = keyNode.SelectSingleNode("value");
                        if (key != null && value != null && !ru_foreign.ContainsKey(key.InnerText))
                        {
                            string keystr = key.InnerText;
                            ru_foreign.Add(keystr, value.InnerText);
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Обновление перевода
        /// </summary>
        public static void UpdateLanguage()
        {
            //Проверяем версию установленного перевода
            int localVersionTranslate = 0;
            string AppDataDir = System.Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); //C:\Users\User\AppData\Roaming
            string DorriTiaAppDataDir = AppDataDir + "\\DorriTia\\";
            string VersionTranslate = DorriTiaAppDataDir + "VersionTranslate.txt";
            if (System.IO.File.Exists(VersionTranslate))
            {
                try
                {
                    using (StreamReader myReader = new StreamReader(VersionTranslate))
                    {
                        while (!myReader.EndOfStream)
                        {
                            string verStr = myReader.ReadLine().Trim();
                            // Only the first line is read; non-numeric content leaves the local
                            // version at 0.
                            localVersionTranslate = Convert.ToInt32(verStr);
                            break;
                        }
                    }
                }
                catch { }
            }

            //Проверяем есть ли доступ к серверу и получаем версию сервера
            int GlobalVersionTranslate = 0;
            DownloadFile downloadFile = new DownloadFile();
            Ini INI = new Ini();
            // The server file is saved to the local version file's path, so the local number must
            // be read before this call.
            downloadFile.Download(INI.URL + "DorriTia/Translate/VersionTranslate.txt", VersionTranslate); //Скачиваем версию перевода
            if (System.IO.File.Exists(VersionTranslate))
            {
                using (StreamReader myReader = new StreamReader(VersionTranslate))
                {
                    while (!myReader.EndOfStream)
                    {
                        string verStr = myReader.ReadLine().Trim();
                        // Unlike the local read, this is outside any try, so a non-numeric server
                        // file throws out of UpdateLanguage.
                        GlobalVersionTranslate = Convert.ToInt32(verStr);
                        break;
                    }
                }
            }

            // Only a strictly higher server number triggers a download; the version file already
            // holds the downloaded number here.
            if (GlobalVersionTranslate > localVersionTranslate) //Если на сервере есть обновление, то пытаемся скачать его
            {
                // Only the EN and SP files are fetched.
                downloadFile.Download(INI.URL + @"DorriTia\Translate\BimLang_EN.xml", DorriTiaAppDataDir + "BimLang_EN.xml");
                downloadFile.Download(INI.URL + @"DorriTia\Translate\BimLang_SP.xml", DorriTiaAppDataDir + "BimLang_SP.xml");
            }
        }

        /// <summary>
        /// Служит для перевода всех текстовых сообщений на форме.
        /// Рекурсивная функция - перебирает все елементы на форме (дочерние меню и группы, дочерние дочерние, и далее по бесконечности)
        /// </summary>
        /// <param name="parent">Объект(контрол) - вначале родительский</param>
        public static void TranslateControls(System.Windows.Forms.Control parent)
        {
            //переведем текст родительского контрола
            parent.Text = TR.GT(parent.Text); 
            foreach (System.Windows.Forms.Control child in parent.Controls)
            {
                // Each child's Text goes through GT twice: here and again at the top of the
                // recursive call.
                child.Text = TR.GT(child.Text);
                //рекурсия - тут идет проверка вложенных контролов внутри контрола
                TranslateControls(child);
            }
            //Если контрол является системным класом с группой - пройдемся по вложениям
            if (parent is System.Windows.Forms.GroupBox)
            {
                System.Windows.Forms.GroupBox gBox = (System.Windows.Forms.GroupBox)parent;
                // A GroupBox's children are the same collection as parent.Controls, so they are
                // visited a second time here.
                foreach (System.Windows.Forms.Control gchild in gBox.Controls) TranslateControls(gchild);
            }

            //Если контрол - таблица - переведем наименование колонок    
            if (parent is System.Windows.Forms.DataGridView) TraslateDGW(parent);
        }

        /// <summary>
        /// Перевод всех контролов на форме - использует цикл и TranslateControls
        /// </summary>
        /// <param name="form">Форма</param>
        public static void TranslateForm(System.Windows.Forms.Form form)
        {
            //Перебираем все контролы на форме
            foreach (System.Windows.Forms.Control control in form.Controls) TranslateControls(control);
            form.Text = TR.GT(form.Text);
        }

        /// <summary>
        /// Перевод шапки таблицы
        /// </summary>
        /// <param name="c">Контрол таблицы</param>
        public static void TraslateDGW(System.Windows.Forms.Control c)
        {
            // Throws InvalidCastException for any other control; TranslateControls checks the type
            // first.
            System.Windows.Forms.DataGridView DGW = (System.Windows.Forms.DataGridView)c;
            foreach (System.Windows.Forms.DataGridViewColumn col in DGW.Columns) col.HeaderText = TR.GT(col.HeaderText);
        }
    }
}
