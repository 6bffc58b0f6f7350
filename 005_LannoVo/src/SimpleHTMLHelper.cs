/*
 * Reads clash reports exported as HTML tables with HtmlAgilityPack. GetAllInfo turns rows of class
 * contentRow in one file into ClashInfo objects. GetStatInfo counts unaccepted clashes in every
 * html file with a given name under a folder. A row counts as a clash when it has at least six
 * cells and its sixth cell contains "ID"; its cell count decides which columns hold the element
 * data. Numbers are parsed in the current culture after any dot or comma is replaced by that
 * culture's decimal separator.
 */
using HtmlAgilityPack;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Xml;

using Autodesk.Revit.DB;

namespace LannoVo
{
    /// <summary>
    /// Вспомогательный класс для упрощенного чтения отчетов из HTML
    /// </summary>
    public static class SimpleHTMLHelper
    {
        /// <summary>
        /// Метод, позволяющий получить полную информацию о коллизиях из html-отчета
        /// </summary>
        public static void GetAllInfo(string pathToHTML, string nameFile, ref List<ClashInfo> ListClashInfoSimpleXML, Document doc, ref int error)
        {
            // Both decimal marks are mapped to this separator before double.Parse. Under a culture
            // using a comma, "12.5" becomes "12,5" and parses as 12.5.
            string decSeparator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            List<LevelInfoForSearchPoint> levelInfos = HelperClash.GetAllInfosLevels(doc);

            HtmlDocument xmlDoc = new HtmlDocument();

            // Only the folder is checked; a missing file makes the StreamReader throw to the
            // caller.
            if (!Directory.Exists(pathToHTML)) return;
            using (StreamReader reader = new StreamReader(pathToHTML + "\\" + nameFile, System.Text.Encoding.UTF8))
            {
                xmlDoc.Load(reader);
            }

            double clash_tolerance = 0;
            HtmlNodeCollection nodesParametrs = xmlDoc.DocumentNode.SelectNodes($"//tr[@class='contentRow']");
            // SelectNodes gives null when no row matches, so a report without content rows adds
            // nothing.
            if (nodesParametrs == null) return;
            bool firstRow = true;
            foreach (HtmlNode node in nodesParametrs)
            {
                HtmlNodeCollection clashcell = node.SelectNodes(".//td");
                // The tolerance comes from the first cell of the first content row that has cells.
                // Letters, whitespace and colons are stripped, so "Tolerance: 0.010m" becomes
                // "0.010". This parse sits outside any try, so bad text throws to the caller.
                if (firstRow && clashcell != null && clashcell.Count >= 1)
                {
                    string tolerance = clashcell[0].InnerText;
                    tolerance = Regex.Replace(tolerance, "[a-zA-ZА-Яа-яЁё\\s\r\n:]", string.Empty);
                    clash_tolerance = double.Parse(Regex.Replace(tolerance, "[.,]", decSeparator));
                    firstRow = false;
                }
                if (clashcell == null) continue;
                if (clashcell.Count < 6) continue;

                // Rows that pass the cell-count checks but lack "ID" in the sixth cell are not
                // clash rows and are skipped.
                if (clashcell[5].InnerText.Contains("ID"))
                {
                    int p3 = 0;
                    int p4 = 0;
                    // A 13-cell row has extra columns. They shift the first element's cells right
                    // by one and the second element's by two: cells 7/8 and 11/12 instead of 6/7
                    // and 9/10.
                    if (clashcell.Count == 13)
                    {
                        p3 = 1;
                        p4 = 2;
                    }
                    // Any exception inside a clash row drops only that row.
                    try
                    {
                        ClashInfo info = new ClashInfo();

                        HtmlNode imageNode = clashcell[0].SelectSingleNode(".//img");
                        string imagePath = imageNode?.GetAttributeValue("src", string.Empty) ?? string.Empty;
                        // UrlDecode turns "+" into a space, so a literal plus is encoded first to
                        // survive decoding.
                        imagePath = imagePath.Replace("+", "%2B");  // "+" в "%2B"
                        string decodedPath = HttpUtility.UrlDecode(imagePath, System.Text.Encoding.UTF8); // Декодируем путь
                        imagePath = pathToHTML + "\\" + decodedPath;
                        // pathImage is set only when the decoded file exists next to the report;
                        // otherwise it stays null.
                        if (File.Exists(imagePath)) info.pathImage = imagePath;

                        info.nameFile = nameFile;

                        string numberNavis = clashcell[1].InnerText.Trim();
                        string status = clashcell[2].InnerText.Trim();
                        info.numberNavis = numberNavis;
                        info.status = status;

                        string distanceText = clashcell[3].InnerText.Trim();
                        // The distance is stored as parsed, with no letter stripping and no unit
                        // conversion.
                        double clash_distance = double.Parse(Regex.Replace(distanceText, "[.,]", decSeparator));
                        info.distance = clash_distance;
                        info.tolerance = clash_tolerance;

                        string pointCoord = clashcell[4].InnerText.Trim();
                        // After letters, whitespace and colons are stripped, the text is split on
                        // commas, so the coordinates must use dots. For example, "X:1000.5,
                        // Y:2000, Z:300" gives three parts.
                        string[] points = Regex.Replace(pointCoord, @"[a-zA-ZА-Яа-яЁё\s\r\n:]", string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        if (points.Length != 3)
                        {
                            // Returning here abandons the whole file, but rows added before it
                            // stay in the list.
                            System.Windows.Forms.MessageBox.Show(TR.GT("Не получилось считать координаты точки пересечения. Проверьте корректность выгрузки отчета из HTML в соответствии с инструкцией!"));
                            return;
                        }
                        string xa = points[0], ya = points[1], za = points[2];
                        // Dividing by 304.8 turns millimetres into feet, so 3048 becomes 10.
                        double xc = double.Parse(Regex.Replace(xa, "[.,]", decSeparator)) / 304.8;
                        double yc = double.Parse(Regex.Replace(ya, "[.,]", decSeparator)) / 304.8;
                        double zc = double.Parse(Regex.Replace(za, "[.,]", decSeparator)) / 304.8;

                        info.point = $"{xc};{yc};{zc}";
                        XYZ pointXYZ = new XYZ(xc, yc, zc);

                        // The level is looked up with the point as read, without a project
                        // location transform.
                        info.level = HelperClash.GetLevel(pointXYZ, levelInfos);

                        string catEl1 = "";
                        string catEl2 = "";
                        string idEl1 = "";
                        string idEl2 = "";
                        string pathEl1 = "";
                        string pathEl2 = "";
                        try
                        {
                            // A missing cell throws inside its own try, leaving that element's
                            // strings empty while the row is still added.
                            catEl1 = clashcell[7 + p3].InnerText.Trim();
                            idEl1 = clashcell[6 + p3].InnerText.Trim();
                        }
                        catch { }
                        try
                        {
                            catEl2 = clashcell[10 + p4].InnerText.Trim();
                            idEl2 = clashcell[9 + p4].InnerText.Trim();
                        }
                        catch { }

                        // ElementIds receives the text from cells 7+p3 and 10+p4, and ElementCats
                        // the text from cells 6+p3 and 9+p4. Each list gets exactly two entries.
                        info.ElementIds.Add(catEl1);
                        info.ElementCats.Add(idEl1);
                        info.ElementIds.Add(catEl2);
                        info.ElementCats.Add(idEl2);

                        info.Models = new List<string>();

                        // Model names are read only from rows with 13 or more cells, using cells 6
                        // and 10. Other rows get two empty entries.
                        if (clashcell.Count >= 13)
                        {
                            pathEl1 = clashcell[6].InnerText.Trim();
                            pathEl2 = clashcell[10].InnerText.Trim();
                            pathEl1 = HelperClash.GetNameModel(pathEl1, null, 1);
                            pathEl2 = HelperClash.GetNameModel(pathEl2, null, 1);
                        }

                        info.Models.Add(pathEl1);
                        info.Models.Add(pathEl2);

                        ListClashInfoSimpleXML.Add(info);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Метод, позволяющий получить статистическую информацию о коллизиях из html-отчета
        /// </summary>
        /// <param name="pathToHTML"> Папка для датасетов </param>
        /// <param name="nameFile"> Название датасета </param>
        /// <param name="ListClashInfoStatSimpleXML"> Обработанные данные </param>
        /// <param name="workSharingInfos"> Данные с допустимыми </param>
        public static void GetStatInfo(string pathToHTML, string nameFile, ref List<ClashInfoStat> ListClashInfoStatSimpleXML, WorkSharingInfos workSharingInfos)
        {
            List<Acceptable> listAcceptable = new List<Acceptable>();
            if (workSharingInfos != null)
            {
                // Only pairs whose acceptable type is Yes count as accepted. With no worksharing
                // data, every clash counts as an error.
                listAcceptable = workSharingInfos.ListWorkSharingInfo.Where(x => x.acceptable != null && x.acceptable.typeAcceptable == TypeAcceptable.Yes).Select(x => new Acceptable(x.id1, x.id2)).ToList();
            }

            if (!Directory.Exists(pathToHTML)) return;
            XmlDocument xmlDoc = new XmlDocument();

            // Every html file with exactly this name anywhere under the folder is processed, and
            // each one adds its own statistic.
            List<string> pathHTMLFiles = Directory.GetFiles(pathToHTML, "*.html", SearchOption.AllDirectories).ToList();
            List<string> htmlDataSets = pathHTMLFiles.Where(x => Path.GetFileName(x) == nameFile).Select(x => x).ToList();

            foreach (string html in htmlDataSets)
            {
                int countErrors = 0;
                
                HtmlDocument xmlArticles = new HtmlDocument();
                using (StreamReader reader = new StreamReader(html, System.Text.Encoding.UTF8))
                {
                    xmlArticles.Load(reader);
                }

                HtmlNodeCollection nodesParametrs = xmlArticles.DocumentNode.SelectNodes($"//tr[@class='contentRow']");

                // A file without content rows still adds a statistic, with zero errors.
                foreach (HtmlNode node in nodesParametrs ?? Enumerable.Empty<HtmlNode>())
                {
                    HtmlNodeCollection cells = node.SelectNodes(".//td");
                    if (cells == null || cells.Count < 6) continue;
                    if (!cells[5].InnerText.Contains("ID")) continue;
                    // Only 11-cell rows are counted here. 13-cell rows, which GetAllInfo accepts,
                    // are left out.
                    if (cells.Count != 11) continue;

                    ClashInfo info = new ClashInfo();
                    info.ElementIds = new List<string>();
                    // Cells 7 and 10 are the ones GetAllInfo stores as ElementIds for an 11-cell
                    // row.
                    string idElement1 = cells[7].InnerText.Trim();
                    string idElement2 = cells[10].InnerText.Trim();
                    info.ElementIds.Add(idElement1);
                    info.ElementIds.Add(idElement2);

                    if (info.ElementIds.Count != 2) continue;
                    idElement1 = info.ElementIds[0];
                    idElement2 = info.ElementIds[1];
                    // A pair is accepted in either order of the two ids.
                    int countoff = listAcceptable.Where(x => (x.id1 == idElement1 && x.id2 == idElement2) || (x.id1 == idElement2 && x.id2 == idElement1)).Count();
                    if (countoff == 0) countErrors++;
                }
                FileInfo fileInfo = new FileInfo(html);
                DateTime lastWriteTime = fileInfo.LastWriteTime;
                // The statistic carries the requested name, the file's last write time and the
                // count of clashes without an accepted pair.
                ListClashInfoStatSimpleXML.Add(new ClashInfoStat(nameFile, lastWriteTime, countErrors));
            }
        }
    }
}
