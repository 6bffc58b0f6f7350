/*
 * Finds the Revit level nearest to a point, loads clash records from Navisworks XML or HTML
 * exports, the DorriTia XML format or a database, builds a full or short model name from a clash
 * path, and writes a DataGridView into a new Excel sheet with its images. GetLevel searches the
 * level list that GetAllInfosLevels builds from the document, so the list is built first and then
 * reused for each point. GetAllClashInfos hands one shared list and one status value to each
 * loader and stops as soon as a loader leaves a nonzero status. GetNameModel reads a stored
 * setting on every call to choose between the full and the short name.
 */
using Autodesk.Revit.DB;
using Microsoft.Office.Interop.Excel;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Xml;
using Font = Microsoft.Office.Interop.Excel.Font;
using System.Text.RegularExpressions;

namespace LannoVo
{
    public static class HelperClash
    {
        /// <summary>
        /// Prefers the closest level at or below the point and falls back to the closest level
        /// above it. With levels at 0, 10 and 20 and Z = 15, the gaps below are 15 and 5, so the
        /// level at 10 wins. With Z = -2 no level is below, the gaps above are 2, 12 and 22, and
        /// the level at 0 wins.
        /// </summary>
        public static Level GetLevel(XYZ point, List<LevelInfoForSearchPoint> AllLevelsInfo)
        {
            Level level = null;
            List<LevelInfoForSearchPoint> levelsDown = AllLevelsInfo.Where(x => x.levelElevation <= point.Z).Select(x => x).ToList();
            if (levelsDown.Count > 0)
            {
                // The same subtraction is done again in the next line, so comparing doubles with
                // == matches exactly the entry that gave the minimum. On a tie, the first such
                // entry in list order is returned.
                double levMaxZ = levelsDown.Select(x => point.Z - x.levelElevation).Min();
                Level levelByDown = levelsDown.Where(x => point.Z - x.levelElevation == levMaxZ).Select(x => x.level).FirstOrDefault();
                return levelByDown;

            }
            else
            {
                List<LevelInfoForSearchPoint> levelsUp = AllLevelsInfo.Where(x => x.levelElevation > point.Z).Select(x => x).ToList();
                double levMaxZ = levelsUp.Select(x => x.levelElevation - point.Z).Min();
                Level levelByDown = levelsUp.Where(x => x.levelElevation - point.Z == levMaxZ).Select(x => x.level).FirstOrDefault();
                return levelByDown;
            }
        }
        /// <summary>
        /// Records each non-type Level with its ProjectElevation, so that GetLevel compares heights
        /// without going back to the document for each point.
        /// </summary>
        public static List<LevelInfoForSearchPoint> GetAllInfosLevels(Document doc)
        {

            var collectorLevel = new FilteredElementCollector(doc);
            List<Element> levels = collectorLevel.OfClass(typeof(Level))
                .WhereElementIsNotElementType()
                .ToElements().ToList();
            List<LevelInfoForSearchPoint> AllLevelsInfo = new List<LevelInfoForSearchPoint>();
            foreach (Element elem in levels)
            {
                Level level = elem as Level;
                AllLevelsInfo.Add(new LevelInfoForSearchPoint(level, level.ProjectElevation));
            }
            return AllLevelsInfo;
        }
        /// <summary>
        /// Lays out the visible grid columns side by side with no gaps, so hidden columns take no
        /// Excel column. Row 1 holds the headers and the data starts on row 2. Images are pasted in
        /// afterwards through the clipboard. The grid needs a column named image.
        /// </summary>
        public static void ExportToExcel(System.Windows.Forms.DataGridView dgv)
        {

            // When the workbook cannot be created, a message is shown and nothing else is done.
            Workbook wb = HelpWorkWxcel.createDoc();
            if (wb == null)
            {
                System.Windows.MessageBox.Show(TR.GT("Не удалось создать документ Excel!"));
                return;
            }
            // With all arguments missing, the new sheet is inserted before the active one and
            // becomes active, so ActiveSheet in the next line refers to it.
            wb.Sheets.Add(System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
            Microsoft.Office.Interop.Excel.Worksheet excelsheet = wb.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
            excelsheet.Name = TR.GT("Выгрузка коллизий");
            int mColIndex = 0;
            // Columns.Count - 1 is the bound here and in the data loop, so both loops visit the
            // same columns and the headers line up with the values.
            for(int j =0;j<dgv.Columns.Count - 1;j++)
            {
                if (dgv.Columns[j].Visible == false)
                    continue;
                // The pixel width is divided by 5 to get an Excel character width, so a 100 px
                // grid column becomes 20 characters.
                excelsheet.Columns[mColIndex + 1].ColumnWidth = dgv.Columns[j].Width / 5;
                // The text format "@" keeps cell values exactly as the grid shows them, without
                // Excel turning them into numbers or dates.
                excelsheet.Columns[mColIndex + 1].NumberFormat = "@";
                Microsoft.Office.Interop.Excel.Range colHead = excelsheet.Cells[1, mColIndex + 1];
                colHead.Value2 = dgv.Columns[j].HeaderText;
                colHead.WrapText = true;
                colHead.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                colHead.VerticalAlignment = XlVAlign.xlVAlignCenter;
                colHead.Font.Bold = true;
                colHead.Borders.LineStyle = XlLineStyle.xlContinuous;
                colHead.Borders.Weight = XlBorderWeight.xlThin;
                mColIndex++;
            }

            int mColIndex2 = 0;
            for (int j = 0;j < dgv.Columns.Count - 1; j++)
            {
                if (dgv.Columns[j].Visible == false)
                    continue;
                // The image column gets no text values, but mColIndex2 still advances for it, so
                // its Excel column is left free for the pictures pasted later.
                if (dgv.Columns["image"].Index != j)
                {
                    for (int i = 0; i < dgv.RowCount; i++)
                    {
                        string value = HelpWorkDGV.GetValueFromDGV(dgv.Rows[i].Cells[j].Value);
                        Microsoft.Office.Interop.Excel.Range tableLine = excelsheet.Cells[i + 2, mColIndex2 + 1];
                        tableLine.Value2 = value;
                        tableLine.WrapText = true;
                        tableLine.Borders.LineStyle = XlLineStyle.xlContinuous;
                        tableLine.Borders.Weight = XlBorderWeight.xlThin;
                        tableLine.VerticalAlignment = XlVAlign.xlVAlignCenter;
                    }
                }
                mColIndex2++;
            }

            // After the loop above, mColIndex2 equals the number of exported columns. Using it as
            // a 1-based index therefore targets the last exported column: with four visible
            // columns the pictures go to column D.
            for(int i=0;i<dgv.RowCount;i++)
            {
                if (!(dgv.Rows[i].Cells[dgv.Columns["image"].Index].Value is Image image))
                    continue;

                // Each picture is scaled to a tenth of its size, so an 800×600 image is pasted at
                // 80×60, and the row height is set to the scaled height.
                int newWidth = image.Width / 10;
                int newHeight = image.Height / 10;

                using (Bitmap resizedImage = new Bitmap(newWidth, newHeight))
                {
                    using (Graphics g = Graphics.FromImage(resizedImage))
                    {
                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                        g.DrawImage(image, 0, 0, newWidth, newHeight);
                    }

                    // Paste takes its content from the system clipboard, so the resized bitmap has
                    // to be placed there first. This replaces whatever the user had on the
                    // clipboard.
                    System.Windows.Forms.Clipboard.SetImage(resizedImage);
                    Microsoft.Office.Interop.Excel.Range target = (Microsoft.Office.Interop.Excel.Range)excelsheet.Cells[i + 2, mColIndex2];
                    excelsheet.Paste(target);
                    excelsheet.Rows[i + 2].RowHeight = newHeight;
                    target.Borders.LineStyle = XlLineStyle.xlContinuous;
                    target.Borders.Weight = XlBorderWeight.xlThin;
                }

            }
            

            System.Windows.MessageBox.Show(TR.GT("Excel отчет был выгружен!"));
        }
        /// <summary>
        /// Loads clashes from Navisworks XML, Navisworks HTML, the DorriTia XML format or a
        /// database, chosen by the translated combo text.
        /// </summary>
        public static List<ClashInfo> GetAllClashInfos(List<string> ListSelectedFiles, string cbxFormatWork, string pathSimplePath, Document doc, out WorkSharingInfos workSharingInfos, DorriTiaXML allInfo, DateTime lastUpdateJournal, string connectionString, string objectName)
        {
            workSharingInfos = new WorkSharingInfos();
            List<ClashInfo> assignments = new List<ClashInfo>();
            int Status = 0;
            // The choice of loader depends on cbxFormatWork matching TR.GT of a format label. Any
            // text that matches none of the three file formats takes the database branch.
            if (cbxFormatWork == TR.GT("XML из Navisworks") || cbxFormatWork == TR.GT("HTML из Navisworks") || cbxFormatWork == TR.GT("DorriTia XML"))
            {
                if (cbxFormatWork == TR.GT("XML из Navisworks"))
                { 
                    foreach (string pathFile in ListSelectedFiles)
                    {
                        // Each file adds its clashes to the shared assignments list. A nonzero
                        // Status ends the loop and returns the clashes gathered so far, without
                        // work-sharing info.
                        SimpleXMLHelper.GetAllInfo(pathSimplePath, pathFile, ref assignments, doc, ref Status);

                        if (Status != 0)
                            return assignments;
                    }
                }
                if (cbxFormatWork == TR.GT("HTML из Navisworks"))
                {
                    foreach (string pathFile in ListSelectedFiles)
                    {

                        SimpleHTMLHelper.GetAllInfo(pathSimplePath, pathFile, ref assignments, doc, ref Status);
                        if (Status != 0)
                            return assignments;
                    }
                }
                if (cbxFormatWork == TR.GT("DorriTia XML"))
                {                   
                    // When allInfo is null, no clashes are loaded, but work-sharing info is still
                    // read below.
                    if (allInfo != null)
                    {
                        SimpleDorriTiaXML.GetAllInfo(ref assignments, doc, ref Status, allInfo, ListSelectedFiles);
                    }
                }
                workSharingInfos = WorkSharingClash.GetWorkSharingInfos(pathSimplePath, ref lastUpdateJournal);
            }
            else 
            {
                // With no selected files or an empty connection string, an empty list is returned
                // and workSharingInfos stays new and empty.
                if (ListSelectedFiles.Count > 0)
                {
                    if (string.IsNullOrEmpty(connectionString))
                        return assignments;
                    Status = 0;
                    assignments = DataBase.GetClashFromSQL(connectionString, ref Status, objectName, ListSelectedFiles, doc);
                    // When the clash query sets a nonzero Status, the method returns without
                    // querying the work-sharing info.
                    if (Status != 0)
                    {
                        return assignments;
                    }
                    workSharingInfos = DataBase.GetWorkSharingInfos(connectionString, ref Status, objectName, ref lastUpdateJournal);
                }
            }
            
            return assignments;
        }

        /// <summary>
        /// formatWork 1 parses model1Value as a text path, and formatWork 2 parses the node
        /// elements under targetNodePathInfo. Any other value gives an empty string. Any exception
        /// is swallowed, and nameModel is returned as it stood at that moment.
        /// </summary>
        public static string GetNameModel(string model1Value, XmlNode targetNodePathInfo, int formatWork)
        {
            string nameModel = "";
            GARDELIX.Config _config = new GARDELIX.Config("");
            try
            {
                // The full path is used only when the stored setting equals "Да". A missing
                // setting defaults to "Нет", which gives the short name.
                if (_config.Read("FrmClashSettingchbxShowFullPath", "Нет") == "Да")
                {
                    if (formatWork == 1)
                    {
                        // Takes "A&gt;B\nC", unescapes it to "A>B C", and then pads every
                        // separator to give "A > B C".
                        nameModel = model1Value.Replace("&gt;", ">");
                        nameModel = nameModel.Replace("\r", " ").Replace("\n", " ");
                        nameModel = Regex.Replace(nameModel, @"\s*>\s*", " > ");
                    }
                    if (formatWork == 2)
                    {
                        List<XmlElement> nodes = targetNodePathInfo.SelectNodes(".//node").Cast<XmlElement>().ToList();
                        // The full path is the trimmed text of every descendant node element in
                        // document order, joined with " > ".
                        nameModel = string.Join(" > ", nodes.Select(n => n.InnerText.Trim()));
                    }
                }
                else
                {

                    if (formatWork == 1)
                    {
                        // In text form the first .nwc name is preferred, then .rvt, then .nwd. The
                        // result is the bare matched token, such as "Model-01.rvt", and an empty
                        // string is returned when none of them matches.
                        Match nwcMatch = Regex.Match(model1Value, @"\b[\w\-]+\.nwc\b");

                        if (nwcMatch.Success)
                        {
                            return nwcMatch.Value;
                        }
                        Match rvtMatch = Regex.Match(model1Value, @"\b[\w\-]+\.rvt\b");
                        if (rvtMatch.Success)
                        {
                            return rvtMatch.Value;
                        }
                        Match nwdMatch = Regex.Match(model1Value, @"\b[\w\-]+\.nwd\b");
                        if (nwdMatch.Success)
                        {
                            return nwdMatch.Value;
                        }
                    }
                    if (formatWork == 2)
                    {
                        XmlNodeList nodeList = targetNodePathInfo.SelectNodes(".//node");

                        // In the XML form the search order is .rvt, then .nwc, then .nwd, and the
                        // first node whose text contains the current extension is taken.
                        string formatFile = ".rvt";
                        XmlNode targetNode = nodeList.Cast<XmlElement>().ToList().FirstOrDefault(n => n.InnerText.Contains(formatFile));
                        if (targetNode == null)
                        {
                            formatFile = ".nwc";
                            targetNode = nodeList.Cast<XmlElement>().ToList().FirstOrDefault(n => n.InnerText.Contains(formatFile));

                        }
                        if (targetNode == null)
                        {
                            formatFile = ".nwd";
                            targetNode = nodeList.Cast<XmlElement>().ToList().FirstOrDefault(n => n.InnerText.Contains(formatFile));

                        }
                        if (targetNode != null)
                        {

                            string data = targetNode.InnerText;
                            int position = data.IndexOf(formatFile);

                            if (position == -1)
                                return nameModel;
                            // Keeps the text up to and including the extension: for
                            // "Site\House.rvt extra" it gives "Site\House.rvt".
                            nameModel = data.Substring(0, position + 4); // 4 символа ".rvt", ".nwc" и ".nwd"   
                        }
                    }
                }
            }
            catch { }
            return nameModel;
        }
    }
}
