/*
 * Turns clash records from DorriTia XML reports into ClashInfo objects and per-file statistics.
 * GetAllInfo works on a report the caller has already deserialized. It keeps the clashes of the
 * selected files, picks each clash's level from its point after the active project location
 * transform, and scales distance and tolerance by 304.8. GetStatInfo loads every xml file under a
 * folder itself. For each selected file name in a report, it counts the clashes whose element pair
 * is not marked acceptable and stores that count with the report's last write time. Both methods
 * append to lists the caller passes by ref.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

using Autodesk.Revit.DB;

namespace LannoVo
{
    /// <summary>
    /// Вспомогательный класс для упрощенного чтения отчетов из форматов DorriTia XML (1.0.0)
    /// </summary>
    public static class SimpleDorriTiaXML
    {
        /// <summary>
        /// Метод, позволяющий получить полную информацию о коллизиях из DorriTia xml-отчетов
        /// </summary>
        public static void GetAllInfo(ref List<ClashInfo> ListClashInfos, Document doc, ref int error, DorriTiaXML allInfo, List<string> ListSelectedFiles)
        {
            // Levels are collected once per call and reused for every clash.
            List<LevelInfoForSearchPoint> levelInfos = HelperClash.GetAllInfosLevels(doc);

            ProjectLocation projectLocation = doc.ActiveProjectLocation;
            // Only the level lookup uses this transform; info.point keeps the coordinates as read
            // from the report.
            Transform xform_ = projectLocation.GetTransform();

            List<DorriTiaXMlClash> clashes = allInfo.ListDorriTiaXMlClash.Where(x => ListSelectedFiles.Contains(x.nameFile)).Select(x => x).ToList();
            foreach (DorriTiaXMlClash clash in clashes)
            {
                ClashInfo info = new ClashInfo();

                info.ElementIds = clash.ElementIds;
                info.ElementCats = clash.ElementCats;

                string point = clash.point;
                XYZ xyz = HelpClashes.GetPoint(point);
                // The point is rewritten as "x;y;z". Because the separator is ";", a comma that
                // the current culture writes as the decimal mark cannot be mistaken for a
                // separator when HelpClashes.GetPoint splits the text again.
                info.point = $"{xyz.X};{xyz.Y};{xyz.Z}";
                info.status = clash.status;
                info.nameFile = clash.nameFile;
                info.level = HelperClash.GetLevel(xform_.OfPoint(xyz), levelInfos);

                // A missing clash number becomes an empty string instead of null.
                if (!string.IsNullOrEmpty(clash.numberClashNwc))
                    info.numberNavis = clash.numberClashNwc;
                else
                    info.numberNavis = "";

                // A comma is read as the decimal point, so "0.01" and "0,01" both parse in any
                // culture. Text that does not parse leaves the distance at 0.
                double dist = 0;
                try
                {
                    // If the text is null, Replace throws, the empty catch swallows it, and the
                    // value stays 0.
                    string text = clash.distance;
                    double.TryParse(text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out dist);
                }
                catch { }
                // Multiplying by 304.8 turns feet into millimetres, so a parsed 0.01 is stored as
                // 3.048.
                info.distance = dist * 304.8;

                // The tolerance is read and converted as the distance above.
                double tolerance = 0;
                try
                {
                    string text = clash.tolerance;
                    double.TryParse(text.Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out tolerance);
                }
                catch { }
                info.tolerance = tolerance * 304.8;

                // A missing image path is stored as an empty string.
                if (!string.IsNullOrEmpty(clash.imagePath))
                    info.pathImage = clash.imagePath;
                else
                    info.pathImage = "";

                info.Models = new List<string>();

                // Each model path goes through HelperClash.GetNameModel with mode 1 and no XML
                // node, giving one entry per path in the same order.
                foreach (string path in clash.Models)
                {
                    string name = HelperClash.GetNameModel(path, null, 1);
                    info.Models.Add(name);
                }

                ListClashInfos.Add(info);
            }
        }

        /// <summary>
        /// Метод, позволяющий получить статистическую информацию о коллизиях из DorriTia xml-отчетов
        /// </summary>
        /// <param name="pathToXML"> Папка для датасетов </param>
        /// <param name="ListClashInfoStatSimpleXML"> Обработанные данные </param>
        /// <param name="workSharingInfos"> Данные с допустимыми </param>
        /// <param name="ListSelectedSet"> Выбранные наборы </param>
        public static void GetStatInfo(string pathToXML, ref List<ClashInfoStat> ListClashInfoStatSimpleXML, WorkSharingInfos workSharingInfos, List<string> ListSelectedSet)
        {
            List<Acceptable> listAcceptable = new List<Acceptable>();
            if (workSharingInfos != null)
            {
                // Only pairs whose acceptable type is Yes count as accepted. Without worksharing
                // data the list stays empty, so every clash is counted.
                listAcceptable = workSharingInfos.ListWorkSharingInfo.Where(x => x.acceptable != null && x.acceptable.typeAcceptable == TypeAcceptable.Yes).Select(x => new Acceptable(x.id1, x.id2)).ToList();
            }

            List<string> allFiles = Directory.GetFiles(pathToXML, "*.xml", SearchOption.AllDirectories).ToList();
            // The journal file is skipped by its exact file name; Distinct works on full paths.
            List<string> Sets = allFiles.Where(x => Path.GetFileName(x) != WorkSharingClash.nameFileJournal).Select(x => x).Distinct().ToList();
            foreach (string set in Sets)
            {
                DorriTiaXML allInfo = null;
                // A failure anywhere in one report abandons the rest of that report, keeps any
                // stats already added from it, and moves on to the next file.
                try
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(DorriTiaXML));
                    using (FileStream stream = new FileStream(set, FileMode.OpenOrCreate))
                    {
                        allInfo = xmlSerializer.Deserialize(stream) as DorriTiaXML;
                        stream.Close();
                    }

                    if (allInfo != null)
                    {
                        // These are the distinct file names inside the report, in order of first
                        // appearance, narrowed to the selected sets.
                        List<string> subSets = allInfo.ListDorriTiaXMlClash.Select(x => x.nameFile).Distinct().ToList();
                        subSets = subSets.Where(x => ListSelectedSet.Contains(x)).Select(x => x).ToList();

                        foreach (string name in subSets)
                        {
                            List<DorriTiaXMlClash> clashes = allInfo.ListDorriTiaXMlClash.Where(x => x.nameFile == name).Select(x => x).ToList();
                            int countError = 0;
                            foreach (DorriTiaXMlClash clash in clashes)
                            {
                                // Each clash must list at least two ids. With fewer, indexing
                                // throws and the outer catch drops the rest of this report.
                                string idElement1 = clash.ElementIds[0];
                                string idElement2 = clash.ElementIds[1];
                                // A pair matches in either order, so an accepted (A, B) also
                                // covers a clash listed as (B, A).
                                int countoff = listAcceptable.Where(x => (x.id1 == idElement1 && x.id2 == idElement2) || (x.id1 == idElement2 && x.id2 == idElement1)).Count();
                                if (countoff == 0) countError++;
                            }
                            FileInfo fileInfo = new FileInfo(set);
                            DateTime lastWriteTime = fileInfo.LastWriteTime;
                            // Every subset of one report gets that report's last write time.
                            ListClashInfoStatSimpleXML.Add(new ClashInfoStat(name, lastWriteTime, countError));
                        }
                    }
                }
                catch { }
            }
        }
    }
}
