/*
 * Translates Russian UI strings through GT, which keeps one language's key/value table from a
 * BimLang_<language>.xml file found under the roaming AppData DorriTia folder. The table is
 * reloaded whenever HT reports a different language. UpdateLanguage refreshes the EN and SP files
 * from the server when the server's version number is higher than the local one. TranslateForm and
 * TranslateControls walk a control tree and pass each Text and DataGridView header through GT.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace LannoVo
{
    /// <summary>
    /// Translates Russian UI captions into the language reported by Torrefen.HT. The dictionary for
    /// one language stays in memory until that language changes.
    /// </summary>
    public static class TR
    {
        static string DorriTiaDir = "%AppData%\\DorriTia";
        static string FileName = "BimLang_";
        /// <summary>
        /// Language code whose entries ru_foreign currently holds; empty until the first load.
        /// </summary>
        static string lang = "";

        /// <summary>
        /// Keys and values store line breaks as the two characters backslash and n.
        /// </summary>
        static Dictionary<string, string> ru_foreign;
         
        public static string GT(this string textString)
        {
            try
            {
                
                // The language is queried on every call, so a switch takes effect on the next
                // lookup.
                string language = new Torrefen.HT().GetLan();
                if (language == "RU")
                {
                    return textString;
                }
                
                
                // The first check covers the first call. The second reloads when the language
                // changes. After the first load, lang equals language, so the second check does
                // not reload again.
                if (lang.Length == 0) FillDictionary(language);
                if (lang != language) FillDictionary(language);


                // Escape line breaks to match the stored keys. For example, "Да\nНет" is looked up
                // as "Да\\nНет", and the found value is unescaped back.
                if (ru_foreign.ContainsKey(textString.Replace("\n", "\\n")))
                {
                    return ru_foreign[textString.Replace("\n", "\\n")].Replace("\\n", "\n");
                }
                int lefts, rights;
                string left = "";
                string right = "";
                // Counts the whitespace characters trimmed at each end. For "  Сохранить " this
                // gives lefts 2 and rights 1. The padding is rebuilt as plain spaces, so a tab or
                // line break at an end comes back as a space.
                lefts = textString.Length - textString.TrimStart().Length;
                rights = textString.Length - textString.TrimEnd().Length;

                if (lefts > 0)
                    left = new string(' ', lefts);

                if (rights > 0)
                    right = new string(' ', rights);


                textString = textString.TrimStart();
                textString = textString.TrimEnd();

                if (ru_foreign.ContainsKey(textString.Replace("\n", "\\n")))
                {
                    return left + ru_foreign[textString.Replace("\n", "\\n")].Replace("\\n", "\n") + right;
                }

            }
            catch { }

            // Reached on a miss, and also after a caught exception. After the trim, the padding is
            // not added back here.
            return textString.Replace("\\n", "\n");
        }
        /// <summary>
        /// lang and ru_foreign are reset before any file access. A missing folder or a bad file
        /// therefore leaves an empty table for that language, and it is not retried until the
        /// language changes.
        /// </summary>
        private static void FillDictionary(string language)
        {
            lang = language;
            ru_foreign = new Dictionary<string, string>();

            string path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\";
            string dirDorriTia = path + "\\DorriTia\\";
            string pathFile = "";

            // Subfolders are searched too, and the first match wins. A missing DorriTia folder
            // makes GetFiles throw outside the try below, and that exception ends in GT's catch.
            var files = Directory.GetFiles(dirDorriTia, FileName + language + ".xml", SearchOption.AllDirectories);
            if (files.Length > 0)
            {
                pathFile = files[0];
            }
            // Second search root, used only when the first search found nothing.
            if (pathFile.Length == 0)
            {
                string iPath = System.Environment.ExpandEnvironmentVariables(DorriTiaDir);
                files = Directory.GetFiles(iPath, FileName + language + ".xml", SearchOption.AllDirectories);
                if (files.Length > 0)
                {
                    pathFile = files[0];
                }
            }


            try
            {
                if (pathFile.Length > 0)
                {
                    StreamReader sr = new StreamReader(pathFile, Encoding.GetEncoding("UTF-8"));
                    var txt = sr.ReadToEnd();
                    sr.Dispose();
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(txt);

                    // Expected shape: a document root holding item elements, each with key and
                    // value children. Items missing either child are skipped.
                    var items = doc.SelectNodes("/document/item");
                    XmlNode xNode, yNode;

                    foreach (XmlNode item in items)
                    {
                        xNode = item.SelectSingleNode("key");
                        yNode = item.SelectSingleNode("value");
                        if (xNode != null && yNode != null)
                        {
                            // For a duplicate key, the first entry read is kept.
                            if (!ru_foreign.ContainsKey(xNode.InnerText))
                            {
                                string xNodeInnerText = xNode.InnerText;
                                ru_foreign.Add(xNodeInnerText, yNode.InnerText);
                            }

                        }
                    }
                }
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Reads the local version number n, where a missing or unreadable file gives 0. It then
        /// downloads the server's version file over the same path and reads e from it. For example,
        /// local 3 and server 4 refetch both language files. Because the local file is overwritten
        /// first, a later call compares the server number with itself until the server's number
        /// grows again.
        /// </summary>
        public static void UpdateLanguage()
        {
            int n = 0;
            var path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            var dirDorriTia = path + "\\DorriTia\\";
            var dirVersionTranslate = dirDorriTia + "VersionTranslate.txt";
            if (File.Exists(dirVersionTranslate))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(dirVersionTranslate))
                    {
                        while (!sr.EndOfStream)
                        {
                            var line = sr.ReadLine().Trim();
                            // Only the first line is parsed; the break ends the loop.
                            n = Convert.ToInt32(line);
                            break;
                        }
                    }
                }
                catch { }

            }
            int e = 0;
            var bf = new Torrefen.DownloadFile();
            var ini = new Ini();
            bf.Download(ini.URL + "DorriTia/Translate/VersionTranslate.txt", dirVersionTranslate);

            if (File.Exists(dirVersionTranslate))
            {
                // Unlike the local read, this read is not wrapped in a try, so a non-numeric
                // downloaded line throws out of UpdateLanguage.
                using (StreamReader sr = new StreamReader(dirVersionTranslate))
                {
                    while (!sr.EndOfStream)
                    {
                        var line = sr.ReadLine().Trim();
                        e = Convert.ToInt32(line);
                        break;
                    }
                }
            }
            if (e > n)
            {
                bf.Download(ini.URL + "DorriTia\\Translate\\BimLang_EN.xml", dirDorriTia + "BimLang_EN.xml");
                bf.Download(ini.URL + "DorriTia\\Translate\\BimLang_SP.xml", dirDorriTia + "BimLang_SP.xml");
            }
        }

        /// <summary>
        /// Depth-first. The parent's own Text is translated, then each child's Text, then each
        /// child's subtree. DataGridView column headers are handled separately, because headers are
        /// not child controls.
        /// </summary>
        public static void TranslateControls(System.Windows.Forms.Control parent)
        {
            parent.Text = GT(parent.Text);
            foreach (System.Windows.Forms.Control fc in parent.Controls)
            {
                fc.Text = GT(fc.Text);
                TranslateControls(fc);
            }
            if (parent is System.Windows.Forms.GroupBox)
            {
                System.Windows.Forms.GroupBox gb = (System.Windows.Forms.GroupBox)parent;
                foreach (System.Windows.Forms.Control fc in gb.Controls)
                    TranslateControls(fc);
            }
            if (parent is DataGridView)
                TraslateDGW(parent);
        }

        /// <summary>
        /// Children are translated before the form's title.
        /// </summary>
        public static void TranslateForm(System.Windows.Forms.Form form)
        {

            foreach (System.Windows.Forms.Control fc in form.Controls)
                TranslateControls(fc);

            form.Text = GT(form.Text);
        }

        /// <summary>
        /// Casts without a check, so a caller must pass a DataGridView. TranslateControls calls it
        /// only after an is-check.
        /// </summary>
        public static void TraslateDGW(System.Windows.Forms.Control c)
        {
            DataGridView dataGridView = (DataGridView)c;
            foreach (DataGridViewColumn dataGridViewColumn in dataGridView.Columns)
            {
                dataGridViewColumn.HeaderText = GT(dataGridViewColumn.HeaderText);
            }

        }

    }
}
