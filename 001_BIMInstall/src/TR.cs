/*
 * Translates user-interface strings through a dictionary loaded from a BimLang_<language>.xml file
 * found under the roaming AppData DorriTia folder tree. GT asks HT.GetLan for the current language
 * on every call. It reloads the shared static dictionary whenever that code differs from the one
 * last loaded, so the cache follows language switches. TranslateControls applies GT across a whole
 * WinForms control tree.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace BIMInstall
{
    public static class TR
    {
        static string DorriTiaDir = @"%AppData%\DorriTia";
        static string FileName = "BimLang_";
        static string lang = "";
        static Dictionary<string, string> ru_foreign;
        /// <summary>
        /// Lookup keys store line breaks as the two characters backslash and n, so the text is
        /// escaped before each lookup and the found value is unescaped. An exact match wins.
        /// Otherwise the padding is stripped, the trimmed text is looked up, and the padding is put
        /// back as spaces.
        /// </summary>
        public static string GT(string textString)
        {
            try
            {
                HT h = new HT();
                string loc_lang = h.GetLan();
                
                // An empty lang means nothing has been loaded yet, and a different lang means the
                // language has changed; either case rebuilds the dictionary.
                if (lang.Length == 0)
                {
                    FillDictionary(loc_lang);
                }
                if (lang != loc_lang)
                {
                    FillDictionary(loc_lang);
                }

                if (ru_foreign.ContainsKey(textString.Replace("\n", "\\n")))
                {
                    return ru_foreign[textString.Replace("\n", "\\n")].Replace("\\n", "\n");
                }
                int leadingSpaces, trailingSpaces;
                string s1 = "", s2 = "";
                // Counts whitespace of any kind at each end. For example, "  Save\t" gives 2
                // leading and 1 trailing, which are restored later as two spaces and one space.
                leadingSpaces = textString.Length - textString.TrimStart().Length;
                trailingSpaces = textString.Length - textString.TrimEnd().Length;
                if (leadingSpaces > 0)
                {
                    s1 = new String(' ', leadingSpaces);
                }
                if (trailingSpaces > 0)
                {
                    s2 = new String(' ', trailingSpaces);
                }
                textString = textString.TrimStart();
                textString = textString.TrimEnd();
                if (ru_foreign.ContainsKey(textString.Replace("\n", "\\n")))
                {
                    return s1 + ru_foreign[textString.Replace("\n", "\\n")].Replace("\\n", "\n") + s2;
                }
            }
            catch
            {
            }
            // Reached on any miss or swallowed exception, such as a missing DorriTia folder. When
            // the trimmed lookup also missed, the text returned is the trimmed form.
            return textString.Replace("\\n", "\n");
        }
        /// <summary>
        /// Searches the DorriTia folder tree for BimLang_&lt;language&gt;.xml and loads the first
        /// match; the dictionary stays empty when no file is found or the XML fails to load.
        /// </summary>
        static void FillDictionary(string language)
        {
            lang = language;
            ru_foreign = new Dictionary<string, string>();
            string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\";
            string DorriTiaFolder = appData + @"\DorriTia\";
            string fileName = "";
            // This search sits outside the try block, so a missing folder throws up to the catch
            // in GT, leaving the new empty dictionary in place.
            string[] bimLangFiles = Directory.GetFiles(DorriTiaFolder, FileName + language + ".xml", SearchOption.AllDirectories);
            if (bimLangFiles.Length > 0)
            {
                fileName = bimLangFiles[0];
            }
            if (fileName.Length == 0)
            {
                bimLangFiles = Directory.GetFiles(Environment.ExpandEnvironmentVariables(DorriTiaDir), FileName + language + ".xml", SearchOption.AllDirectories);
                if (bimLangFiles.Length > 0)
                {
                    fileName = bimLangFiles[0];
                }
            }
            try
            {
                if (fileName.Length > 0)
                {

                    var sr = new StreamReader(fileName, Encoding.GetEncoding("UTF-8"));
                    string text = sr.ReadToEnd();
                    sr.Dispose();
                    XmlDocument xline = new XmlDocument();
                    xline.LoadXml(text);
                    foreach (XmlNode node in xline.SelectNodes("/document/item"))
                    {
                        XmlNode keyNode = node.SelectSingleNode("key");
                        XmlNode valueNode = node.SelectSingleNode("value");
                        if ((keyNode != null) && (valueNode != null))
                        {
                            string key = keyNode.InnerText;
                            // A duplicate key makes Add throw, and the catch below then keeps only
                            // the items read before it.
                            ru_foreign.Add(key, valueNode.InnerText);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public static void TranslateControls(Control parent)
        {
            parent.Text = BIMInstall.TR.GT(parent.Text);
            foreach (Control control in parent.Controls)
            {
                control.Text = BIMInstall.TR.GT(control.Text);
                TranslateControls(control);
            }
        }


    }

}
