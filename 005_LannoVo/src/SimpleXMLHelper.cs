/*
 * Reads clash-test XML reports with XmlDocument. GetAllInfo builds ClashInfo objects from the
 * clashresult elements of one file, falling back to clashgroup elements when there are none.
 * GetStatInfo counts unaccepted clashes in every file with a given name under a folder. In each
 * clash object, the first smarttag whose name contains "Имя" gives a category and the first
 * containing "Id" gives an element id. Coordinates are converted from millimetres to feet before
 * the level lookup, and clashes with no level are not added.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;

using Autodesk.Revit.DB;

namespace LannoVo
{
    /// <summary>
    /// Вспомогательный класс для упрощенного чтения отчетов из XML
    /// </summary>
    public static class SimpleXMLHelper
    {
        /// <summary>
        /// Метод, позволяющий получить полную информацию о коллизиях из xml-отчетов
        /// </summary>
        public static void GetAllInfo(string pathToXML, string nameFile, ref List<ClashInfo> ListClashInfoSimpleXML, Document doc, ref int error)
        {
            // Either decimal mark is replaced by this separator so double.Parse works in the
            // current culture.
            string decSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            List<LevelInfoForSearchPoint> levelInfos = HelperClash.GetAllInfosLevels(doc);
            
            // Only the folder is checked; Load throws to the caller if the file is missing or not
            // well-formed XML.
            if (!Directory.Exists(pathToXML)) return;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(pathToXML + "\\" + nameFile);

            double tolerance_ = 0;
            // The tolerance comes from the first clashtest element. If it or its tolerance
            // attribute is missing or does not parse, the tolerance stays 0.
            try
            {
                XmlNodeList levels = xmlDoc.SelectNodes($"//clashtest");
                string tolerance = levels[0].Attributes["tolerance"].Value;
                tolerance = Regex.Replace(tolerance, "[a-zA-ZА-Яа-яЁё\\s\r\n:]", string.Empty);
                tolerance_ = double.Parse(Regex.Replace(tolerance, "[.,]", decSeparator));
            }
            catch { }

            // When there are no clashresult elements, clashgroup elements are read the same way.
            XmlNodeList ClashResults = xmlDoc.SelectNodes($"//clashresult");
            if (ClashResults.Count == 0)
            {
                try { ClashResults = xmlDoc.SelectNodes($"//clashgroup"); } catch { }
            }
            if (ClashResults == null)
            {
                throw new Exception(TR.GT("В отчете " + nameFile + TR.GT(" не было найдено коллизий!")));
            }
            

            foreach(XmlNode clashResult in ClashResults)
            {
                ClashInfo clashInfo = new ClashInfo() { nameFile = nameFile };
                // The href attribute is resolved against the report folder. If it is absent, the
                // exception is swallowed and pathImage stays null.
                try { clashInfo.pathImage = pathToXML + "\\" + clashResult.Attributes["href"].Value; } catch { }
                
                
                double distance = 0;
                // The distance is stored without unit conversion. A missing or unparsable
                // attribute leaves it at 0.
                try
                {
                    string text = clashResult.Attributes["distance"].Value;
                    text = Regex.Replace(text, "[a-zA-ZА-Яа-яЁё\\s\r\n:]", string.Empty);
                    distance = double.Parse(Regex.Replace(text, "[.,]", decSeparator));
                }
                catch { }
                clashInfo.tolerance = tolerance_;
                clashInfo.distance = distance;

                clashInfo.numberNavis = "";

                XmlNodeList clashObjects = clashResult.SelectNodes($".//clashobject");
                
                clashInfo.Models = new List<string>();

                // The name attribute becomes the clash number; without it the number stays an
                // empty string.
                try { clashInfo.numberNavis = clashResult.Attributes["name"].Value; } catch { }

                foreach (XmlNode item in clashObjects)
                {
                    // The flags are reset for each clash object, so each object adds at most one
                    // category and one id. If two smarttags contain "Id", only the first counts.
                    bool f1 = false;
                    bool f2 = false;

                    XmlNodeList elementsParameters = item.SelectNodes($".//smarttag");
                    foreach (XmlElement elementParameter in elementsParameters)
                    {
                        XmlNodeList parameterName = elementParameter.SelectNodes($".//name");
                        XmlNodeList parameterValue = elementParameter.SelectNodes($".//value");

                        // A smarttag without name or value children gives null here. Reading its
                        // InnerText then throws outside any try and ends the whole call.
                        XmlNode name_ = parameterName.Item(0);
                        XmlNode value_ = parameterValue.Item(0);

                        if (name_.InnerText.Contains("Имя") && !f1)
                        {
                            clashInfo.ElementCats.Add(value_.InnerText);
                            f1 = true;
                        }
                        if(name_.InnerText.Contains("Id") && !f2)
                        {
                            clashInfo.ElementIds.Add(value_.InnerText);
                            f2 = true;
                        }
                    }

                    string nameModel = "";
                    try
                    {
                        XmlNodeList pathLink = item.SelectNodes($".//pathlink");
                        XmlNode pathLink_ = pathLink.Item(0);
                        // HelperClash.GetNameModel is called with the first pathlink node and mode
                        // 2. Any failure leaves an empty name.
                        nameModel = HelperClash.GetNameModel("", pathLink_, 2);
                    }
                    catch { }

                    // Every clash object adds one Models entry, even an empty one, keeping Models
                    // aligned with the order of the objects.
                    clashInfo.Models.Add(nameModel);
               }

                // The indexer returns the first child element with this name, or null if there is
                // none.
                XmlNode clashpoint = clashResult["clashpoint"];
                if (clashpoint != null)
                {
                    XmlNode pos3f = clashpoint["pos3f"];
                    if (pos3f != null)
                    {
                        // A missing x, y or z attribute throws outside any try and stops the call.
                        string xa = pos3f.Attributes["x"].Value;
                        string ya = pos3f.Attributes["y"].Value;
                        string za = pos3f.Attributes["z"].Value;
                        // Dividing by 304.8 turns millimetres into feet, so "3048.0" becomes 10.
                        double xc = double.Parse(Regex.Replace(xa, "[.,]", decSeparator)) / 304.8;
                        double yc = double.Parse(Regex.Replace(ya, "[.,]", decSeparator)) / 304.8;
                        double zc = double.Parse(Regex.Replace(za, "[.,]", decSeparator)) / 304.8;
                        clashInfo.point = $"{xc};{yc};{zc}";
                        clashInfo.level = HelperClash.GetLevel(new XYZ(xc, yc, zc), levelInfos);
                    }
                }

                // A single entry is padded to two. An empty list or one with more than two entries
                // is left as it is.
                if(clashInfo.ElementIds.Count == 1) clashInfo.ElementIds.Add("");
                if (clashInfo.Models.Count == 1) clashInfo.Models.Add("");
                if (clashInfo.ElementCats.Count == 1) clashInfo.ElementCats.Add("");

                XmlNode resultstatus = clashResult["resultstatus"];
                if (resultstatus != null)
                {
                    // When resultstatus has several children, the last one's text wins.
                    foreach (XmlNode status in resultstatus.ChildNodes)
                        clashInfo.status = status.InnerText;
                }
                // A clash with no level — including one without a pos3f point — is not added.
                if(clashInfo.level != null)
                    ListClashInfoSimpleXML.Add(clashInfo);
            }
        }

        /// <summary>
        /// Метод, позволяющий получить статистическую информацию о коллизиях из xml-отчетов
        /// </summary>
        /// <param name="pathToXML"> Папка для датасетов </param>
        /// <param name="nameFile"> Название датасета </param>
        /// <param name="ListClashInfoStatSimpleXML"> Обработанные данные </param>
        /// <param name="workSharingInfos"> Данные с допустимыми </param>
        public static void GetStatInfo(string pathToXML, string nameFile, ref List<ClashInfoStat> ListClashInfoStatSimpleXML, WorkSharingInfos workSharingInfos)
        {
            List<Acceptable> listAcceptable = new List<Acceptable>();
            if (workSharingInfos != null)
            {
                // Only pairs whose acceptable type is Yes count as accepted, so without
                // worksharing data every two-id clash counts.
                listAcceptable = workSharingInfos.ListWorkSharingInfo.Where(x => x.acceptable != null && x.acceptable.typeAcceptable == TypeAcceptable.Yes).Select(x => new Acceptable(x.id1, x.id2)).ToList();
            }

            if (!Directory.Exists(pathToXML)) return;

            // One XmlDocument is reused, and each Load replaces the previous file's content.
            XmlDocument xmlDoc = new XmlDocument();

            List<string> pathXMLFiles = Directory.GetFiles(pathToXML, "*.xml", SearchOption.AllDirectories).ToList();
            // Every xml file with exactly this name anywhere under the folder gives its own
            // statistic.
            List<string> xmlDataSets = pathXMLFiles.Where(x => Path.GetFileName(x) == nameFile).Select(x => x).ToList();

            foreach (string xml in xmlDataSets)
            {
                int countErrors = 0;

                xmlDoc.Load(xml);
                // Only clashresult elements are counted here; there is no clashgroup fallback.
                XmlNodeList ClashResults = xmlDoc.SelectNodes($"//clashresult");

                foreach(XmlNode item in ClashResults)
                {
                    XmlNodeList clashObjects = item.SelectNodes($".//clashobject");
                    ClashInfo clashInfo = new ClashInfo();
                    clashInfo.ElementIds = new List<string>();

                    foreach (XmlNode item2 in clashObjects)
                    {
                        // The flag is reset per clash object, so each object adds at most its
                        // first "Id" value.
                        bool f2 = false;
                        XmlNodeList elementsParameters = item2.SelectNodes($".//smarttag");
                        foreach (XmlElement elementParameter in elementsParameters)
                        {
                            XmlNodeList parameterName = elementParameter.SelectNodes($".//name");
                            XmlNodeList parameterValue = elementParameter.SelectNodes($".//value");

                            XmlNode name_ = parameterName.Item(0);
                            XmlNode value_ = parameterValue.Item(0);
                            if (name_.InnerText.Contains("Id") && !f2)
                            {
                                clashInfo.ElementIds.Add(value_.InnerText);
                                f2 = true;
                            }
                        }
                    }

                    // Only clashes with exactly two ids are counted. Others are skipped and never
                    // count as errors.
                    if (clashInfo.ElementIds.Count != 2) continue;
                    string idElement1 = clashInfo.ElementIds[0];
                    string idElement2 = clashInfo.ElementIds[1];
                    // A pair is accepted in either order of the two ids.
                    int countoff = listAcceptable.Where(x => (x.id1 == idElement1 && x.id2 == idElement2) || (x.id1 == idElement2 && x.id2 == idElement1)).Count();
                    if (countoff == 0) countErrors++;
                }
                FileInfo fileInfo = new FileInfo(xml);
                DateTime lastWriteTime = fileInfo.LastWriteTime;
                // The statistic carries the requested name, the file's last write time and the
                // count of clashes without an accepted pair.
                ListClashInfoStatSimpleXML.Add(new ClashInfoStat(nameFile, lastWriteTime, countErrors));
            }
        }
    }
}
