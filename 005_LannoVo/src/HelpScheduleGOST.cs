/*
 * Covers equal runs of cells in a schedule placed on a sheet with masking annotations and one
 * centred text each, so that the runs look merged. WorkScheduleGOST runs two transactions. The
 * first measures the title and header height, exports the sheet to DWG and DXF, reads text
 * positions from the DXF, imports the DWG into a temporary drafting view and derives row start
 * points and heights from its horizontal lines. That transaction is then rolled back, so only the
 * measured values survive. The second places family instances and text notes through MergeCells,
 * which also reports failure through the shared error flag. The ids of what was placed are stored
 * in an extensible-storage entity on the schedule instance, so the next run can delete them first.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using System.Collections.Generic;
using Autodesk.Revit.DB.ExtensibleStorage;
using netDxf;
using netDxf.Blocks;
using ARDB = Autodesk.Revit.DB;

namespace LannoVo
{
    /// <summary>
    /// Stateless helper. Every method works on the Document passed in, and all data moves between
    /// methods through parameters and ref lists.
    /// </summary>
    public static class HelpScheduleGOST
    {
        /// <summary>
        /// ListParamNames are the column names whose equal runs get merged. chbxZeroValue covers
        /// integer-zero cells with replaceValue, chbxGroup covers grouping rows, and
        /// mergeUniqueValue switches the run merging on. The measurement lists filled in the first
        /// transaction are indexed by measured row and are read by every later step.
        /// </summary>
        public static void WorkScheduleGOST(Document doc, ScheduleSheetInstance ssi, string replaceValue, List<string> ListParamNames, bool chbxGroup, bool chbxZeroValue, bool mergeUniqueValue, UIApplication uiapp)
        {
            // Set to 1 by MergeCells when row geometry cannot be indexed; each stage is followed
            // by a check that stops further work.
            int error = 0;
            // Looked up before any transaction here is opened, because GetTypeNakladky starts and
            // commits its own transaction and Revit does not allow two to be open at once.
            FamilySymbol type = GetTypeNakladky(doc);
            if (AllChecks.CheckNull(type, TR.GT("Не получилось найти или скачать семейство накладки!"))) return;
            ViewSchedule vs = doc.GetElement(ssi.ScheduleId) as ViewSchedule;
            // A non-negative segment index belongs to an instance that shows only one part of a
            // split schedule; such instances are rejected, because the row geometry is measured
            // from one whole table.
            if (ssi.SegmentIndex >= 0)
            {
                System.Windows.MessageBox.Show(TR.GT("Плагин не работает со спецификациями, разбитыми на несколько частей!"));
                return;
            }
            //лист со всеми высотами выделенных линий
            List<double> heightRowsGr = new List<double>();
            //лист со всеми точками выделенных линий
            List<XYZ> startPointsRowsGr = new List<XYZ>();
            //высота заголовка
            double hHeader = 0;

            // Filled by ExportViewToDWG with the plain text and sheet position, in feet, of every
            // MTEXT found in the exported DXF.
            List<TextInfo> ListTextInfos = new List<TextInfo>();
            // Measurement-only transaction. Every model change inside it is undone by the
            // rollback: hidden title and headers, deleted viewports, the moved schedule, the
            // drafting view and the import. Only the local values computed inside survive.
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("LannoVo" + TR.GT(" Создание чертежного вида"));
                ViewSchedule NS = doc.GetElement(ssi.ScheduleId) as ViewSchedule;
                ViewSheet FirstSheet = doc.GetElement(ssi.OwnerViewId) as ViewSheet;
                //нахождение высоты заголовка
                GetHeightTitles(ref hHeader, NS, FirstSheet, doc, ssi);
                // With the schedule at the sheet origin, the exported and imported coordinates are
                // relative to the schedule's own anchor. After the rollback the real position is
                // read back as locSSI and added to them.
                ssi.Point = new XYZ(0, 0, 0);
                //изолирование только выделенной спецификации
                FirstSheet.IsolateElementsTemporary(new List<ElementId>() { ssi.Id });

                //удаление видовых экранов
                try
                {
                    // Removing every viewport leaves only the isolated schedule in the sheet
                    // export, so the imported lines and texts belong to the table alone. A failing
                    // deletion is ignored.
                    List<ElementId> IdsDrafts = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Viewports).WhereElementIsNotElementType().ToElementIds().ToList();
                    doc.Delete(IdsDrafts);
                    doc.Regenerate();
                }
                catch { }

                //создание временного чертежного вида для размещения информации об геометрии
                IList<Element> elements1 = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Views).WhereElementIsNotElementType().ToElements();
                // Name for the temporary drafting view, built by GetNewName from the existing
                // views, the sheet name and a suffix.
                string name1 = HelpViews.GetNewName(elements1, FirstSheet.Name, "_Freeze");
                //Экспорт чертежного вида в DWG, создание нового чертежного вида и импорт DWG в него
                string filePath1 = "";
                // Both paths are filled by ExportViewToDWG; the second one names a companion file
                // that ImportDWGToView deletes together with the DWG.
                string filePath2 = "";

                //подписка на событие дочитывания файла
                uiapp.DialogBoxShowing += new EventHandler<DialogBoxShowingEventArgs>(MyDialogBoxShowingEventHandler);

                // The export must precede the import, and both run while the dialog handler is
                // subscribed, so task dialogs raised during them are answered automatically.
                ExportViewToDWG(ref filePath1, ref filePath2, doc, FirstSheet, ref ListTextInfos);
                ARDB.ViewDrafting viewDraft = CreateViewDrafting(doc, name1);
                Element elLink = ImportDWGToView(doc, viewDraft, filePath1, filePath2);
                // Fills the two parallel lists: entry i holds the top-left point and the height of
                // measured row i, in drafting-view coordinates relative to the schedule anchor.
                GetnfoFromGeometry(doc, elLink, viewDraft, ref heightRowsGr, ref startPointsRowsGr);

                //отписка на событие дочитывания файла
                uiapp.DialogBoxShowing -= new EventHandler<DialogBoxShowingEventArgs>(MyDialogBoxShowingEventHandler);

                //удаление временного чертежного вида
                trans.RollBack();
            }
            
            // Second transaction. After the rollback the schedule is back at its real place with
            // its original settings, and everything created here is committed.
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("LannoVo" + TR.GT(" Создание накладок"));
                //текущий Id чертежного вида
                ViewSheet viewSheet = doc.GetElement(ssi.OwnerViewId) as ViewSheet;
                ViewSchedule vs1 = doc.GetElement(ssi.ScheduleId) as ViewSchedule;
                // These flags remember which settings were changed here, so that the same settings
                // can be reverted just before the commit.
                bool startShowHeaders = false;
                bool startShowGridLines = false;
                //отключение заголовков
                if (vs1.Definition.ShowHeaders)
                {
                    // Headers were hidden while the geometry was measured (GetHeightTitles), so
                    // hiding them here keeps the body row indices aligned with the measured rows.
                    vs1.Definition.ShowHeaders = false;
                    startShowHeaders = true;
                }
                //включение сетки
                if (!vs1.Definition.ShowGridLines)
                {
                    vs1.Definition.ShowGridLines = true;
                    startShowGridLines = true;
                }

                // Text type used for every text note that MergeCells creates.
                ElementId typeText = vs1.BodyTextTypeId;
                //поиск видимых столбцов таблицы
                int index = -1;
                // Visible fields only, in definition order; CreateNakladkiByRows matches them by
                // position against the body's columns to find a column's offset.
                List<ScheduleField> ListVisibleFields = new List<ScheduleField>();
                int rememberIndex = -1;
                for (int i = 0; i < vs1.Definition.GetFieldCount(); i++)
                {
                    ScheduleField sa = vs1.Definition.GetField(i);
                    if (!sa.IsHidden)
                    {
                        ListVisibleFields.Add(sa);
                        index++;
                        // Ends as the position, among visible fields, of the last field that has a
                        // real parameter id. For example, fields [Count, Mark, Type] where only
                        // Mark and Type carry parameters give 2. That column's cell parameter
                        // later tells data rows from group or blank rows.
                        if (sa.ParameterId != new ElementId(-1)) rememberIndex = index;
                    }
                }
                //обновление данных в спецификации
                vs1.RefreshData();
                //проверка могли ли измениться данные о спецификации
                bool dataChanged = vs1.IsDataOutOfDate();
                //получение данных о таблице
                TableData tableData1 = vs1.GetTableData();
                //получение информации о таблице
                TableSectionData section = tableData1.GetSectionData(SectionType.Body);
                // NC and nCols both hold the body column count; the later calls use NC.
                int NC = section.NumberOfColumns;
                int nRows = section.NumberOfRows;
                int nCols = section.NumberOfColumns;
                // Read after the rollback, so this is the schedule's actual sheet position, which
                // is added to every measured point.
                XYZ locSSI = ssi.Point;
                // Without a parameter-bearing column no row can be classified, so the method
                // stops.
                if (rememberIndex == -1)
                {
                    System.Windows.MessageBox.Show(TR.GT("В спецификации не было найдено ни одного валидного параметра!"));
                    return;
                }

                //удаление старых накладок
                DeleteOldNakladky(doc, ssi);

                //----создание накладок с обработкой каждой строки
                List<Element> ListAnnotations = new List<Element>();
                // Collects the processed parameter names in order; FillEntity stores them joined
                // by ';'.
                List<string> EntParameters = new List<string>();
                // Covers equal runs in each named column, plus single integer-zero cells when
                // chbxZeroValue is set. Overlays and texts created here are appended to
                // ListAnnotations.
                CreateNakladkiByRows(doc, ListParamNames, ref EntParameters, NC, section, ListVisibleFields, nRows, rememberIndex, 
                startPointsRowsGr, heightRowsGr, locSSI, type, typeText, hHeader, viewSheet, ref ListAnnotations, vs1, chbxZeroValue, 
                replaceValue, ref error, mergeUniqueValue, ListTextInfos);
                // error is 1 only when MergeCells could not index the measured rows; nothing more
                // is placed then.
                if (error == 1) return;
                //----создание накладок с обработкой строк каждой группы. Необходимо когда активирован флажок "Групповать одинаковые авто по:"
                CreateNakladkiByGroupRow(doc, chbxGroup, nRows, rememberIndex, section, vs1, NC, startPointsRowsGr, locSSI, hHeader, type, typeText, 
                viewSheet, heightRowsGr, ref ListAnnotations, ref error);
                // Grouping rows are covered after the column runs, so their overlays are created
                // last.
                if (error == 1) return;

                //Запись данных о спецификации в сохранение активного вида
                doc.Regenerate();
                // Regeneration first, so the new elements are complete before their ids are
                // written into the storage entity.
                FillEntity(ssi, ListAnnotations, EntParameters, chbxGroup, chbxZeroValue, replaceValue, mergeUniqueValue);
                // Restores only what this transaction changed: headers that were shown, and grid
                // lines that were off.
                if (startShowHeaders) vs1.Definition.ShowHeaders = true;
                if (startShowGridLines) vs1.Definition.ShowGridLines = false;
                trans.Commit();
            }
        }
        /// <summary>
        /// Returns the first type of the family named below, fetched from the project or downloaded
        /// through DownloadFamilyFromServer, or null when none is found. The type is activated in
        /// its own committed transaction, so this must be called outside any open transaction.
        /// </summary>
        public static FamilySymbol GetTypeNakladky(Document doc)
        {
            var nameFamily = "BS_Маскировка";
            Family family = new DownloadFamilyFromServer().GetOrDownloadFamily(doc, nameFamily, @"Common\Annotation");
            //поиск типа семьи для накладки
            FamilySymbol type = null;
            if (family != null)
            {
                // A family without types leaves type null, which the caller treats as a failure.
                if (family.GetFamilySymbolIds().Count != 0)
                {
                    ISet<ElementId> familySymbolIds = family.GetFamilySymbolIds();
                    foreach (ElementId groupTypeId in familySymbolIds)
                    {
                        // Only the first id in the set's enumeration order is used; the loop exits
                        // right away.
                        type = doc.GetElement(groupTypeId) as FamilySymbol;
                        break;
                    }
                }
            }
            if (type == null) return type;
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("LannoVo" + TR.GT(" Загрузка семейства"));
                // A family symbol has to be active before instances of it can be placed, and
                // activation changes the model, hence the transaction.
                type.Activate();
                trans.Commit();
            }
            return type;
        }
        /// <summary>
        /// Creates a drafting view from the first drafting ViewFamilyType in the document and gives
        /// it the name passed in. Requires an open transaction.
        /// </summary>
        public static ViewDrafting CreateViewDrafting(Document doc, string name)
        {
            List<ViewFamilyType> LViewFamilies = new FilteredElementCollector(doc)
                            .OfClass(typeof(ViewFamilyType))
                            .ToElements().Where(x => x is ViewFamilyType && ((ViewFamilyType)x).ViewFamily == ViewFamily.Drafting)
                            .Select(x => x as ViewFamilyType).ToList();
            ViewFamilyType vfType = null;
            if (LViewFamilies.Count != 0) vfType = LViewFamilies[0];
            ViewDrafting viewDraft = ViewDrafting.Create(doc, vfType.Id);
            viewDraft.Name = name;
            return viewDraft;
        }
        /// <summary>
        /// Measures the height of the title band, then of the column-header band, by hiding each
        /// one, regenerating, and comparing the lower edge of the schedule's bounding box on the
        /// sheet. The differences are summed into hHeader. When hiding a band raises that edge, the
        /// value comes out negative; for example a lower edge of -0.30 shown and -0.25 hidden adds
        /// -0.05. MergeCells later adds hHeader to every Y.
        /// </summary>
        public static void GetHeightTitles(ref double hHeader, ViewSchedule NS, ViewSheet FirstSheet, Document doc, ScheduleSheetInstance ssispec)
        {
            if (NS.Definition.ShowTitle)
            {
                double hMax = ssispec.get_BoundingBox(FirstSheet).Min.Y;
                NS.Definition.ShowTitle = false;
                doc.Regenerate();
                double hMaxDelete = ssispec.get_BoundingBox(FirstSheet).Min.Y;
                hHeader = hHeader + hMax - hMaxDelete;
                NS.Definition.ShowTitle = true;
            }
            // Whatever the starting state, the title ends hidden here and the headers end hidden
            // below, so the export shows only the body. The surrounding rollback restores both.
            NS.Definition.ShowTitle = false;
            if (NS.Definition.ShowHeaders)
            {
                double hMax = ssispec.get_BoundingBox(FirstSheet).Min.Y;
                NS.Definition.ShowHeaders = false;
                doc.Regenerate();
                double hMaxDelete = ssispec.get_BoundingBox(FirstSheet).Min.Y;
                hHeader = hHeader + hMax - hMaxDelete;
                NS.Definition.ShowHeaders = true;
            }
            NS.Definition.ShowHeaders = false;
        }
        //Экспорт листа в DWG и DXF, чтение текстов из DXF
        public static void ExportViewToDWG(ref string filePath1, ref string filePath2, Document doc, ViewSheet FirstSheet, ref List<TextInfo> ListTextInfos)
        {
            //Экспорт чертежного вида в DWG
            ARDB.ElementClassFilter elementClassFilter = new ARDB.ElementClassFilter(typeof(ARDB.ExportDWGSettings));
            ARDB.ExportDWGSettings Setup = null;
            // The collector runs twice: once to count and once to take the first element.
            if (new ARDB.FilteredElementCollector(doc).WherePasses(elementClassFilter).ToElements().Count != 0)
                Setup = new ARDB.FilteredElementCollector(doc).WherePasses(elementClassFilter).ToElements().First() as ARDB.ExportDWGSettings;
            else Setup = ARDB.ExportDWGSettings.Create(doc, "DorriTia", new ARDB.DXFExportOptions());
            ARDB.DWGExportOptions dwgOptions = Setup.GetDWGExportOptions();
            string sheetName = FirstSheet.Name;

            // Without this, sheet names holding characters invalid in file names would make the
            // export paths unusable.
            sheetName = SanitizeFileName(sheetName, "_");

            // Both names come from separate GetTempFileName calls, each stamped with the current
            // time to the second.
            filePath1 = GetTempFileName(sheetName, "dwg");
            filePath2 = GetTempFileName(sheetName, "pcp");
            ARDB.DWGExportOptions dwgExportOptions1 = new ARDB.DWGExportOptions();
            // Export takes the folder and the bare file name separately, so only the file-name
            // part of the full temp path is passed.
            bool ok1 = doc.Export(System.IO.Path.GetTempPath(), System.IO.Path.GetFileName(filePath1), new List<ElementId> { FirstSheet.Id }, dwgOptions);

            string filePathDXF = GetTempFileName(sheetName, "dxf");
            ARDB.DXFExportOptions dxfExportOptions1 = new ARDB.DXFExportOptions();
            dxfExportOptions1.FileVersion = ARDB.ACADVersion.R2013;
            dxfExportOptions1.TextTreatment = ARDB.TextTreatment.Exact;
            dxfExportOptions1.ACAPreference = ARDB.ACAObjectPreference.Geometry;
            dxfExportOptions1.ExportOfSolids = ARDB.SolidGeometry.Polymesh;
            dxfExportOptions1.HideUnreferenceViewTags = false;
            bool ok2 = doc.Export(System.IO.Path.GetTempPath(), System.IO.Path.GetFileName(filePathDXF), new List<ElementId> { FirstSheet.Id }, dxfExportOptions1);
            // The text list replaces whatever the caller passed in.
            ListTextInfos = ReadDxfFile(filePathDXF);
        }
        /// <summary>
        /// Replaces every character the platform forbids in file names and trims the result. For
        /// example "A/B:1 " becomes "A_B_1". Null or whitespace input gives an empty string.
        /// </summary>
        public static string SanitizeFileName(string fileName, string replacement = "_")
        {
            if (string.IsNullOrWhiteSpace(fileName)) return string.Empty;
            char[] invalid = Path.GetInvalidFileNameChars();
            foreach (var ch in invalid)
            {
                fileName = fileName.Replace(ch.ToString(), replacement);
            }
            return fileName.Trim();
        }
        /// <summary>
        /// Imports the DWG into the drafting view at the origin, at scale 1, into that view only
        /// and in black and white. The DWG and the companion file are deleted afterwards
        /// (File.Delete does not throw for a missing file). Returns the import instance, whose
        /// geometry GetnfoFromGeometry reads.
        /// </summary>
        public static Element ImportDWGToView(Document doc, ViewDrafting viewDraft, string filePath1, string filePath2)
        {
            //Импорт чертежного вида в созданный чертежный вид
            int Scale1 = 1;
            ARDB.ImportColorMode importColorModeOption1 = ARDB.ImportColorMode.BlackAndWhite;
            ARDB.ImportPlacement importPlacementOption1 = ARDB.ImportPlacement.Origin;
            ARDB.ImportUnit importUnitOption1 = ARDB.ImportUnit.Default;

            // AutoCorrectAlmostVHLines straightens nearly horizontal lines, which matters because
            // GetnfoFromGeometry keeps only segments whose direction X is exactly 1 or -1.
            ARDB.DWGImportOptions dwgImportOptions1 = new DWGImportOptions
            {
                AutoCorrectAlmostVHLines = true,
                OrientToView = true,
                ThisViewOnly = true,
                VisibleLayersOnly = true,
                CustomScale = Scale1,
                ColorMode = importColorModeOption1,
                Placement = importPlacementOption1,
                Unit = importUnitOption1
            };
            ElementId elId;
            bool ok = doc.Import(filePath1, dwgImportOptions1, viewDraft, out elId);
            File.Delete(filePath1);
            File.Delete(filePath2);
            doc.Regenerate();
            // elId comes from the Import call; the element is read after regeneration so its
            // geometry is available.
            Element elLink = doc.GetElement(elId);
            return elLink;
        }
        /// <summary>
        /// Turns the imported table lines into row measurements. Horizontal segments longer than 1
        /// mm become detail curves. Chains of segments that touch end to end are merged into one
        /// line each. The merged lines are grouped by their rounded centre X and sorted left to
        /// right, and each group is sorted top to bottom. Each pair of neighbouring lines in a
        /// group yields one row: its left end as the start point and the Y difference as the
        /// height. All curves are created in the temporary view and vanish with the rollback.
        /// </summary>
        public static void GetnfoFromGeometry(Document doc, Element elLink, ViewDrafting viewDraft, ref List<double> ListHeightRows, ref List<XYZ> ListStartPointsRows)
        {

            List<DetailCurve> ListLines = new List<DetailCurve>();
            ARDB.Options geoOptions = new ARDB.Options();
            ARDB.GeometryElement ge = elLink.get_Geometry(geoOptions);
            foreach (ARDB.GeometryObject obj in ge)
            {
                if (obj is ARDB.GeometryInstance)
                {
                    ARDB.GeometryInstance gi = obj as ARDB.GeometryInstance;
                    ARDB.GeometryElement GeometryType = gi.GetInstanceGeometry();
                    foreach (ARDB.GeometryObject Ggo in GeometryType)
                    {
                        if (Ggo is PolyLine)
                        {
                            PolyLine line = Ggo as PolyLine;
                            for (int c = 0; c < line.NumberOfCoordinates - 1; c++)
                            {
                                XYZ startPoint = line.GetCoordinate(c);
                                XYZ endPoint = line.GetCoordinate(c + 1);
                                // Revit lengths are in feet, so 1.0 / 304.8 is one millimetre;
                                // shorter pieces are dropped.
                                if (Math.Sqrt(Math.Pow(startPoint.X - endPoint.X, 2) + Math.Pow(startPoint.Y - endPoint.Y, 2) + Math.Pow(startPoint.Z - endPoint.Z, 2)) > 1.0 / 304.8)
                                {
                                    ARDB.Line line1 = ARDB.Line.CreateBound(startPoint, endPoint);

                                    // Direction is a unit vector, so an X of exactly 1 or -1 means
                                    // a horizontal segment; vertical and sloped ones are
                                    // discarded.
                                    if (line1.Direction.X == 1 || line1.Direction.X == -1) ListLines.Add(doc.Create.NewDetailCurve(viewDraft, line1));
                                }
                            }
                        }
                        // Plain lines in the import get the same length and direction test as each
                        // polyline segment.
                        if (Ggo is ARDB.Line)
                        {
                            ARDB.Line l = Ggo as ARDB.Line;
                            XYZ startPoint = (l as ARDB.Curve).GetEndPoint(0);
                            XYZ endPoint = (l as ARDB.Curve).GetEndPoint(1);
                            if (Math.Sqrt(Math.Pow(startPoint.X - endPoint.X, 2) + Math.Pow(startPoint.Y - endPoint.Y, 2) + Math.Pow(startPoint.Z - endPoint.Z, 2)) > 1.0 / 304.8)
                            {
                                ARDB.Line line1 = ARDB.Line.CreateBound(startPoint, endPoint);

                                if (line1.Direction.X == 1 || line1.Direction.X == -1) ListLines.Add(doc.Create.NewDetailCurve(viewDraft, line1));
                            }
                        }
                    }
                }
            }
            //объединение в одну группу всех линий с одинаковой высотой и одинаковой x координатой
            List<DetailCurve> listAlOlLinesChecked = new List<DetailCurve>();
            // One merged horizontal line per chain of touching segments.
            List<DetailCurve> listAlOlLinesWithoutGroup = new List<DetailCurve>();
            foreach (DetailCurve l in ListLines)
            {
                List<DetailCurve> GroupLines = new List<DetailCurve>();
                // A line already taken into an earlier chain is skipped, so each line ends up in
                // exactly one merged line.
                if (!listAlOlLinesChecked.Contains(l))
                {
                    listAlOlLinesChecked.Add(l);
                    GroupLines.Add(l);
                    // Adds, recursively, every unchecked line that shares an endpoint with l, and
                    // marks each added line as checked.
                    GroupLines = GetLines(GroupLines, listAlOlLinesChecked, l, ListLines);

                    if (GroupLines.Count != 0)
                    {
                        Line l0 = (GroupLines[0].Location as LocationCurve).Curve as Line;
                        // All chained segments are horizontal and connected, so they share one Y;
                        // the first segment's Y stands for the group.
                        double hMinGL = l0.GetEndPoint(0).Y;
                        List<double> p1 = new List<double>();
                        foreach (DetailCurve l1 in GroupLines)
                        {
                            Line l1Geo = (l1.Location as LocationCurve).Curve as Line;
                            XYZ st = l1Geo.GetEndPoint(0);
                            XYZ en = l1Geo.GetEndPoint(1);
                            p1.Add(st.X);
                            p1.Add(en.X);
                        }
                        double xMin = p1.Min();
                        double xMax = p1.Max();
                        XYZ startPoint = new XYZ(xMin, hMinGL, 0);
                        XYZ endPoint = new XYZ(xMax, hMinGL, 0);

                        ARDB.Line line1 = ARDB.Line.CreateBound(startPoint, endPoint);

                        listAlOlLinesWithoutGroup.Add(doc.Create.NewDetailCurve(viewDraft, line1));
                    }
                }
            }
            List<double> softedXes = listAlOlLinesWithoutGroup.Select(x => x.GeometryCurve.Length).ToList();
            List<double> listX = new List<double>();
            foreach (DetailCurve preparedLine in listAlOlLinesWithoutGroup)
            {
                Line preparedLines = (preparedLine.Location as LocationCurve).Curve as Line;
                XYZ pointStart = preparedLines.GetEndPoint(0);
                XYZ pointStop = preparedLines.GetEndPoint(1);
                XYZ pointCentr = (pointStart + pointStop) / 2;
                // The centre X rounded to whole millimetres is the key that groups lines of the
                // same horizontal span; a line from 0 to 180 mm has key 90.
                double valueX = Math.Round(pointCentr.X * 304.8);
                if (!listX.Contains(valueX)) listX.Add(valueX);
            }
            // Ascending keys make the groups, and so the row lists, run in order of increasing
            // centre X.
            listX.Sort();
            //из всего множества линий формирование вложенных списков с линиями одного столбца. Требуется чтобы списки шли в сторону увеличения X-координат
            List<List<DetailCurve>> ListsRows = new List<List<DetailCurve>>();
            foreach (double sortedX in listX)
            {
                List<DetailCurve> AllLines = new List<DetailCurve>();
                List<double> Ys = new List<double>();
                foreach (DetailCurve preparedLine in listAlOlLinesWithoutGroup)
                {
                    Line preparedLines = (preparedLine.Location as LocationCurve).Curve as Line;
                    XYZ pointStart = preparedLines.GetEndPoint(0);
                    XYZ pointStop = preparedLines.GetEndPoint(1);
                    XYZ pointCentr = (pointStart + pointStop) / 2;
                    double valueX = Math.Round(pointCentr.X * 304.8);
                    if (sortedX == valueX)
                    {
                        AllLines.Add(preparedLine);
                        // Y is rounded to millimetres in the same way, so the sort below and the
                        // match further down compare equal values.
                        Ys.Add(Math.Round(pointCentr.Y * 304.8));
                    }
                }
                // Sorting and reversing gives descending Y, so each list runs from the top line of
                // the table downwards.
                Ys.Sort();
                Ys.Reverse();
                List<DetailCurve> ListForCurrentColumn = new List<DetailCurve>();
                //формирование списка с линиями в соответствии с порядком убывания координаты Y
                foreach (double y in Ys)
                {
                    foreach (DetailCurve dC in AllLines)
                    {
                        Line preparedLines = (dC.Location as LocationCurve).Curve as Line;
                        XYZ pointStart = preparedLines.GetEndPoint(0);
                        XYZ pointStop = preparedLines.GetEndPoint(1);
                        XYZ pointCentr = (pointStart + pointStop) / 2;
                        if (Math.Round(pointCentr.Y * 304.8) == y)
                        {
                            ListForCurrentColumn.Add(dC);
                        }
                    }
                }
                // One list per distinct centre X, each ordered top to bottom.
                ListsRows.Add(ListForCurrentColumn);
            }

            //получение начальных точек и высот строк по соседним линиям
            foreach (List<DetailCurve> listDC in ListsRows)
            {
                // n lines in a group give n - 1 rows. Groups are appended one after another, so a
                // later group starts again at the top; CreateNakladkiByRows detects this as a Y
                // increase between consecutive entries. Example: lines at Y 0, -8 and -16 mm give
                // two rows of 8 mm starting at 0 and -8.
                for (int c = 0; c < listDC.Count - 1; c++)
                {
                    DetailCurve l1 = listDC[c];
                    DetailCurve l2 = listDC[c + 1];
                    XYZ start = null;
                    Line l1Geo = (l1.Location as LocationCurve).Curve as Line;
                    Line l2Geo = (l2.Location as LocationCurve).Curve as Line;
                    XYZ st1 = l1Geo.GetEndPoint(0);
                    XYZ end1 = l1Geo.GetEndPoint(1);
                    XYZ st2 = l2Geo.GetEndPoint(0);
                    // The start point is whichever endpoint lies further left, so reversed lines
                    // still give the row's left edge.
                    if (st1.X < end1.X) start = st1;
                    else start = end1;
                    ListStartPointsRows.Add(start);
                    // Positive because l1 lies above l2 in the top-to-bottom order.
                    ListHeightRows.Add((st1.Y - st2.Y) );
                }
            }
        }
        /// <summary>
        /// Depth-first collection of every line in ListLines that is connected to l through shared
        /// endpoints, compared after rounding to millimetres. CheckLines is shared with the caller,
        /// so a line joins at most one group. The grown GroupLines list is returned.
        /// </summary>
        static List<DetailCurve> GetLines(List<DetailCurve> GroupLines, List<DetailCurve> CheckLines, DetailCurve l, List<DetailCurve> ListLines)
        {
            Line l0 = (l.Location as LocationCurve).Curve as Line;
            XYZ start = l0.GetEndPoint(0);
            XYZ end = l0.GetEndPoint(1);
            double startX = Math.Round(start.X * 304.8);
            double endX = Math.Round(end.X * 304.8);
            double startY = Math.Round(start.Y * 304.8);
            double endY = Math.Round(end.Y * 304.8);
            foreach (DetailCurve l1 in ListLines)
            {
                if (!CheckLines.Contains(l1))
                {
                    Line l1Geo = (l1.Location as LocationCurve).Curve as Line;
                    XYZ st1 = l1Geo.GetEndPoint(0);
                    XYZ end1 = l1Geo.GetEndPoint(1);
                    double startX1 = Math.Round(st1.X * 304.8);
                    double endX1 = Math.Round(end1.X * 304.8);
                    double startY1 = Math.Round(st1.Y * 304.8);
                    double endY1 = Math.Round(end1.Y * 304.8);
                    // Any of the four endpoint pairings counts as touching; since all lines are
                    // horizontal, touching lines also share Y.
                    if (startX == startX1 && startY == startY1 || startX == endX1 && startY == endY1 || endX == startX1 && endY == startY1 || endX == endX1 && endY == endY1)
                    {
                        CheckLines.Add(l1);
                        GroupLines.Add(l1);
                        GroupLines = GetLines(GroupLines, CheckLines, l1, ListLines);
                    }
                }
            }
            return GroupLines;
        }
        /// <summary>
        /// Deletes the overlays recorded by an earlier run: it reads the ';'-separated ids from the
        /// StoryAnnotations field of the entity whose schema is named StorageSSI, and deletes those
        /// elements that still exist. Must run inside a transaction.
        /// </summary>
        public static void DeleteOldNakladky(Document doc, ScheduleSheetInstance ssi)
        {
            //получение старых накладок
            IList<Guid> schemaList = ssi.GetEntitySchemaGuids();
            Schema sc = null;
            if (schemaList.Count != 0)
            {
                // sc keeps the last schema looked up, so the new entity at the end is created only
                // when the instance has no entity schemas at all; FillEntity looks up or creates
                // the StorageSSI entity again itself.
                for (int c = 0; c < schemaList.Count; c++)
                {
                    sc = Schema.Lookup(schemaList[c]);
                    if (sc.SchemaName == "StorageSSI")
                    {
                        List<ElementId> ListOldViews = new List<ElementId>();
                        Entity ent = ssi.GetEntity(sc);
                        Field fl1 = sc.GetField("StoryAnnotations");
                        string oldListView = ent.Get<string>(fl1);
                        // The stored text has the form FillEntity writes, for example "101;102";
                        // empty pieces are skipped below.
                        string[] oldListViewsNotSeparated = oldListView.Split(';');
                        foreach (string o in oldListViewsNotSeparated)
                        {
                            if (!string.IsNullOrEmpty(o))
                            {
                                ElementId viewId = new ElementId(Convert.ToInt32(o));
                                if (viewId != null)
                                {
                                    // Ids whose elements were removed since the last run are left
                                    // out, so Delete only gets existing elements; any failure of
                                    // the batch is ignored.
                                    if (doc.GetElement(viewId) != null) { ListOldViews.Add(viewId); }
                                }
                            }
                        }
                        try { doc.Delete(ListOldViews); }
                        catch { }
                    }
                }
            }

            //создание новой схемы, если старой не было
            if (sc == null)
            {
                sc = CreateEntitySSI(ssi);
            }
        }
        /// <summary>
        /// Builds a schema with a new GUID, six string fields and public read access, named
        /// StorageSSI. It attaches an entity with all fields empty to the element. The field names
        /// here must match those read and written by DeleteOldNakladky and FillEntity, which find
        /// the schema by its name, not its GUID.
        /// </summary>
        public static Schema CreateEntitySSI(Element ssi)
        {
            Guid schemaGuid = Guid.NewGuid();
            SchemaBuilder schemaBuilder = new SchemaBuilder(schemaGuid);
            schemaBuilder.SetReadAccessLevel(AccessLevel.Public);
            FieldBuilder fieldBuilder1 = schemaBuilder.AddSimpleField("StoryParameters", typeof(string));
            FieldBuilder fieldBuilder2 = schemaBuilder.AddSimpleField("StoryGroups", typeof(string));
            FieldBuilder fieldBuilder3 = schemaBuilder.AddSimpleField("StoryZeroValues", typeof(string));
            FieldBuilder fieldBuilder4 = schemaBuilder.AddSimpleField("StoryAnnotations", typeof(string));
            FieldBuilder fieldBuilder5 = schemaBuilder.AddSimpleField("StoryReplaceValue", typeof(string));
            FieldBuilder fieldBuilder6 = schemaBuilder.AddSimpleField("StoryMergeUnique", typeof(string));
            schemaBuilder.SetSchemaName("StorageSSI");
            Schema sc = schemaBuilder.Finish();

            Entity entitySchema = new Entity(sc);
            Field fl1 = sc.GetField("StoryParameters");
            Field fl2 = sc.GetField("StoryGroups");
            Field fl3 = sc.GetField("StoryZeroValues");
            Field fl4 = sc.GetField("StoryAnnotations");
            Field fl5 = sc.GetField("StoryReplaceValue");
            Field fl6 = sc.GetField("StoryMergeUnique");
            entitySchema.Set<string>(fl1, "");
            entitySchema.Set<string>(fl2, "");
            entitySchema.Set<string>(fl3, "");
            entitySchema.Set<string>(fl4, "");
            entitySchema.Set<string>(fl5, "");
            entitySchema.Set<string>(fl6, "");
            ssi.SetEntity(entitySchema);
            return sc;
        }
        /// <summary>
        /// For each name in ListParamNames, finds the column's left offset and width, then walks
        /// the measured rows. The cell text is the first DXF text whose point lies inside the cell
        /// rectangle. Equal consecutive values form a run, and a run of two or more rows is covered
        /// by MergeCells when it ends. A run ends on a value change, a row without a parameter in
        /// column paramId, a jump to a new group of lines, or the last table row. The measured row
        /// index is used as the table row index.
        /// </summary>
        public static void CreateNakladkiByRows(Document doc, List<string> ListParamNames, ref List<string> ListParameters, int NC, TableSectionData section, List<ScheduleField> ListFields,int nRows, int paramId
        , List<XYZ> ListStartPointsRows, List<double> ListHeightRows, XYZ locSSI, FamilySymbol type, ElementId typeText, double hHeader, ViewSheet sheetView, ref List<Element> ListAnnotations, ViewSchedule vs, bool chbxZeroValue, string replaceValue, ref int error, bool mergeUniqueValue,
        List<TextInfo> ListTextInfos)
        {
            //обработка параметров в порядке списка ListParamNames
            foreach (string paramName in ListParamNames)
            {
                // deltaX is the column's left offset from the table edge in feet, summed from the
                // widths of the columns before it.
                double deltaX = 0;
                ListParameters.Add(paramName);
                int currentColumn = 0;
                double shirinaColumn = 0;
                // Example: visible widths 20, 30 and 40 mm with the name matching the third column
                // give deltaX 50 mm and shirinaColumn 40 mm. If no name matches, the loop ends
                // with deltaX equal to the full width and shirinaColumn 0.
                while (currentColumn < NC)
                {
                    double shColumn = section.GetColumnWidth(currentColumn);
                    string nameColumn = ListFields[currentColumn].GetName();
                    if (nameColumn != paramName) deltaX = deltaX + shColumn;
                    else { shirinaColumn = shColumn; break; }
                    currentColumn++;
                }
                // Offset added to every measured start point to reach this column.
                XYZ pointDeltaX = new XYZ(deltaX, 0,0);
    
                if (nRows > 0)
                {
                    int countUniqueValues = 0;
                    string currentValue = "";
                    // Iterates over the measured rows, not the table's row count.
                    for (int currentRow = 0; currentRow < ListStartPointsRows.Count; currentRow++)
                    {
                        // The cell rectangle runs from the row's bottom (start Y minus height) at
                        // the left edge to the row's top at the right edge. It is in the same
                        // schedule-relative coordinates as the DXF text points, since both come
                        // from the export made with the schedule at the origin.
                        XYZ p1 = new XYZ(deltaX, ListStartPointsRows[currentRow].Y - ListHeightRows[currentRow], 0);
                        XYZ p2 = new XYZ(deltaX + shirinaColumn, ListStartPointsRows[currentRow].Y, 0);
                        // Only the first text found inside the rectangle is used; a cell without
                        // text counts as an empty value.
                        string val = ListTextInfos.Where(x => x.point.X <= p2.X && x.point.X >= p1.X && x.point.Y <= p2.Y && x.point.Y >= p1.Y).Select(x => x.text).FirstOrDefault();
                        if (val == null) val = "";
                        if (chbxZeroValue)
                        {
                            int iVal;
                            bool isVal = Int32.TryParse(val, out iVal);
                            // TryParse leaves iVal 0 on failure, so isVal is also required: "0"
                            // gets the replacement overlay, while "abc" or "" do not.
                            if (iVal == 0 && isVal)
                            {
                                // A count of 0 makes MergeCells cover just this row, from its top
                                // to its bottom, showing replaceValue centred.
                                MergeCells(currentRow, 0, ListStartPointsRows, locSSI, pointDeltaX, shirinaColumn,
                                type, ListHeightRows, replaceValue, typeText, HorizontalAlignmentStyle.Center, false, hHeader, ListAnnotations, doc, sheetView, false, false, ref error);
                                if (error == 1) return;
                                // A pending run of two or more rows before this zero cell is
                                // closed: the rows from currentRow - countUniqueValues up to this
                                // row's top.
                                if (countUniqueValues > 1)
                                {
                                    HorizontalAlignmentStyle ha = section.GetTableCellStyle(currentRow, currentColumn).FontHorizontalAlignment;
                                    MergeCells(currentRow, countUniqueValues, ListStartPointsRows, locSSI, pointDeltaX, shirinaColumn,
                                    type, ListHeightRows, currentValue, typeText, ha, false, hHeader, ListAnnotations, doc, sheetView, false, false, ref error);
                                    if (error == 1) return;
                                    countUniqueValues = 0;
                                    currentValue = "";
                                }
                                // The zero cell breaks any run, so counting restarts with the next
                                // row.
                                countUniqueValues = 0;
                                currentValue = "";
                                continue;
                            }
                        }
                        //наличие валидного параметра
                        ElementId paramId1 = section.GetCellParamId(currentRow, paramId);
                        //если параметр не валидный, то объединить
                        if (paramId1 == new ElementId(-1))
                        {
                            // A row without a parameter in column paramId, such as a group or
                            // blank row, closes the pending run; its style is read from the
                            // previous row, the last row of the run.
                            if (countUniqueValues > 1)
                            {
                                HorizontalAlignmentStyle ha = section.GetTableCellStyle((currentRow - 1), currentColumn).FontHorizontalAlignment;
                                ElementId borderLeftLineStyleId = section.GetTableCellStyle((currentRow - 1), currentColumn).BorderLeftLineStyle;
                                ElementId borderRightLineStyleId = section.GetTableCellStyle((currentRow - 1), currentColumn).BorderRightLineStyle;
                                bool visibleRight = false;
                                bool visibleLeft = false;
                                // A border style id of -1 sets one of the two flags; MergeCells
                                // switches on the matching edge parameter of the overlay when the
                                // family has it.
                                if (borderLeftLineStyleId == new ElementId(-1)) { visibleRight = true; }
                                if (borderRightLineStyleId == new ElementId(-1)) { visibleLeft = true; }
                                // Runs are covered only when mergeUniqueValue is set; the counters
                                // reset either way.
                                if (mergeUniqueValue) MergeCells(currentRow, countUniqueValues, ListStartPointsRows, locSSI, pointDeltaX, shirinaColumn,
                                type, ListHeightRows, currentValue, typeText, ha, false, hHeader, ListAnnotations, doc, sheetView, visibleRight, visibleLeft, ref error);
                                if (error == 1) return;
                            }
                            countUniqueValues = 0;
                            currentValue = "";
                            continue;
                        }
                        //если параметр валидный и следующий вид после загона под другой вид, то объединить
                        if (currentRow > 0)
                        {
                            try
                            {
                                // A start point higher than the previous one means this row begins
                                // a later group of measured lines. The pending run is closed
                                // before it, and a new run starts with the current value and count
                                // 1.
                                if (ListStartPointsRows[currentRow].Y > ListStartPointsRows[currentRow - 1].Y)
                                {
                                    if (countUniqueValues > 1)
                                    {
                                        HorizontalAlignmentStyle ha = section.GetTableCellStyle(currentRow, currentColumn).FontHorizontalAlignment;
                                        ElementId borderLeftLineStyleId = section.GetTableCellStyle(currentRow, currentColumn).BorderLeftLineStyle;
                                        ElementId borderRightLineStyleId = section.GetTableCellStyle(currentRow, currentColumn).BorderRightLineStyle;
                                        bool visibleLeft = false;
                                        bool visibleRight = false;
                                        if (borderLeftLineStyleId == new ElementId(-1)) { visibleLeft = true; }
                                        if (borderRightLineStyleId == new ElementId(-1)) { visibleRight = true; }
                                        if (mergeUniqueValue) MergeCells(currentRow, countUniqueValues, ListStartPointsRows, locSSI, pointDeltaX, shirinaColumn,
                                        type, ListHeightRows, currentValue, typeText, ha, false, hHeader, ListAnnotations, doc, sheetView, visibleLeft, visibleRight, ref error);
                                        if (error == 1) return;
                                    }
                                    countUniqueValues = 1;
                                    currentValue = val;
                                    continue;
                                }
                            }
                            catch { }
                        }
                        //если параметр валидный и это первое занчение, то запомнить текущее значение
                        if (countUniqueValues == 0)
                        {
                            // First value of a new run.
                            currentValue = val;
                            countUniqueValues++;
                        }
                        //если параметр валидный и это второе и более значение и оно является таким же как для предыдущего, то засчитываем его
                        else
                        {
                            if (currentValue == val)
                            {
                                // An equal value extends the run; for example A, A, A gives a
                                // count of 3.
                                countUniqueValues++;
                            }
                            //если параметр валидный и это второе и более значение и оно не является таким же как для предыдущего и это не одиночный параметр, то объединить ячейки
                            if (currentValue != val && countUniqueValues > 1)
                            {
                                // A change after a run of two or more. For values A, A, A, B in
                                // rows 0–3, this fires at row 3 with count 3, so MergeCells covers
                                // rows 0–2. Then B starts a new run of 1.
                                HorizontalAlignmentStyle ha = section.GetTableCellStyle(currentRow, currentColumn).FontHorizontalAlignment;
                                ElementId borderLeftLineStyleId = section.GetTableCellStyle(currentRow, currentColumn).BorderLeftLineStyle;
                                ElementId borderRightLineStyleId = section.GetTableCellStyle(currentRow, currentColumn).BorderRightLineStyle;
                                bool visibleLeft = false;
                                bool visibleRight = false;
                                if (borderLeftLineStyleId == new ElementId(-1)) { visibleRight = true; }
                                if (borderRightLineStyleId == new ElementId(-1)) { visibleLeft = true; }
                                if (mergeUniqueValue) MergeCells(currentRow, countUniqueValues, ListStartPointsRows, locSSI, pointDeltaX, shirinaColumn,
                                type, ListHeightRows, currentValue, typeText, ha, false, hHeader, ListAnnotations, doc, sheetView, visibleRight, visibleLeft, ref error);
                                if (error == 1) return;
                                countUniqueValues = 1;
                                currentValue = val;
                            }
                            //если параметр валидный и это второе и более значение и оно не является таким же как для предыдущего и это одиночный параметр, то обновить информацию о параметре и возобновить счетчик
                            if (currentValue != val && countUniqueValues == 1)
                            {
                                // A change after a single value only moves the run to the new
                                // value; nothing is drawn for one row.
                                countUniqueValues = 1;
                                currentValue = val;
                            }
                            //неизвестный случай: объединение последних строк таблицы для заключительного параметра
                            if (currentRow == nRows - 1 && countUniqueValues > 1)
                            {
                                // At the last table row the run includes the current row, so
                                // MergeCells gets countUniqueValues - 1 with isEnd set. For
                                // example C in rows 5, 6 and 7 of 8 rows gives a start at row 5
                                // and an end at the bottom of row 7.
                                HorizontalAlignmentStyle ha = section.GetTableCellStyle(currentRow, currentColumn).FontHorizontalAlignment;
                                ElementId borderLeftLineStyleId = section.GetTableCellStyle(currentRow, currentColumn).BorderLeftLineStyle;
                                ElementId borderRightLineStyleId = section.GetTableCellStyle(currentRow, currentColumn).BorderRightLineStyle;
                                bool visibleLeft = false;
                                bool visibleRight = false;
                                if (borderLeftLineStyleId == new ElementId(-1)) { visibleRight = true; }
                                if (borderRightLineStyleId == new ElementId(-1)) { visibleLeft = true; }
                                if (mergeUniqueValue) MergeCells(currentRow, (countUniqueValues - 1), ListStartPointsRows, locSSI, pointDeltaX, shirinaColumn,
                                type, ListHeightRows, currentValue, typeText, ha, true, hHeader, ListAnnotations, doc, sheetView, visibleRight, visibleLeft, ref error);
                                if (error == 1) return;
                                countUniqueValues = 0;
                                currentValue = "";
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// When chbxGroup is set, covers every table row without a parameter in column paramId,
        /// such as a grouping row. The overlay starts at the first column and spans it plus the
        /// following columns whose text is empty, and shows the first cell's text centred. Example:
        /// widths 20, 30 and 40 with texts "Group", "" and "x" give a width of 50.
        /// </summary>
        public static void CreateNakladkiByGroupRow(Document doc, bool chbxGroup, int nRows, int paramId, TableSectionData section, ViewSchedule vs, int NC, List<XYZ> ListStartPointsRows, XYZ locSSI,
            double hHeader, FamilySymbol type, ElementId typeText, ViewSheet sheetView, List<double> ListHeightRows, ref List<Element> ListAnnotations, ref int error)
        {
            if (chbxGroup)
            {
                // The table row index is also used as the index into the measured row lists inside
                // MergeCells.
                for (int currentRow = 0; currentRow < nRows; currentRow++)
                {
                    ElementId paramId1 = section.GetCellParamId(currentRow, paramId);
                    if (paramId1 == new ElementId(-1))
                    {
                        int currentColumn = 1;
                        //ширина первого столбца
                        double shirinaColumn = section.GetColumnWidth(0);
                        //текст в первом столбце
                        string text = vs.GetCellText(SectionType.Body, currentRow, 0);
                        //рассчет ширины объединения
                        while (currentColumn < NC)
                        {
                            string textNotNull = vs.GetCellText(SectionType.Body, currentRow, currentColumn);
                            double shColumn = section.GetColumnWidth(currentColumn);
                            if (textNotNull == "")
                            { shirinaColumn = shirinaColumn + shColumn; }
                            else { break; }
                            currentColumn++;
                        }

                        // No column offset and a count of 0, so the overlay covers exactly this
                        // one row from the table's left edge.
                        MergeCells(currentRow, 0, ListStartPointsRows, locSSI, new XYZ(0,0,0), shirinaColumn,
                        type, ListHeightRows, text, typeText, HorizontalAlignmentStyle.Center, false, hHeader, ListAnnotations, doc, sheetView, false, false, ref error);
                        if (error == 1) return;
                    }
                }
            }
        }
        /// <summary>
        /// Looks up, or creates, the StorageSSI entity on the schedule instance and writes to it:
        /// the ids of all created overlays and texts, the processed parameter names, the two flags
        /// and the merge option as "Да" or "Нет", and replaceValue. DeleteOldNakladky reads the ids
        /// back on the next run. Must run inside a transaction.
        /// </summary>
        public static void FillEntity(ScheduleSheetInstance ssi, List<Element> ListAnnotations, List<string> ListParameters, bool chbxGroup, bool chbxZeroValue, string replaceValue, bool mergeUnique)
        {
            //запись данных в сохранение
            IList<Guid> schemaList = ssi.GetEntitySchemaGuids();
            Schema sc = null;
            if (schemaList.Count != 0)
            {
                for (int c = 0; c < schemaList.Count; c++)
                {
                    Schema sc1 = Schema.Lookup(schemaList[c]);
                    if (sc1.SchemaName == "StorageSSI")
                    {
                        sc = sc1;
                        break;
                    }
                }
            }
            if (sc == null)
            {
                sc = CreateEntitySSI(ssi);
            }
            //запись в сохранение страницы
            Entity ent = ssi.GetEntity(sc);
            Field fl1 = sc.GetField("StoryAnnotations");
            string oldListView = ent.Get<string>(fl1);
            string newValue = "";
            foreach (Element l in ListAnnotations)
            {
                // Ids are joined with ';'; for example elements 101 and 102 give "101;102", which
                // DeleteOldNakladky splits and converts back to ids.
                if (newValue == "") { newValue = l.Id.ToString(); }
                else { newValue = newValue + ";" + l.Id.ToString(); }
            }
            ent.Set<string>(fl1, newValue);

            Field fl2 = sc.GetField("StoryParameters");
            string oldListParameters = ent.Get<string>(fl2);
            string newValue1 = "";
            foreach (string l in ListParameters)
            {
                if (newValue1 == "") { newValue1 = l; }
                else { newValue1 = newValue1 + ";" + l; }
            }
            // Parameter names are joined the same way, in processing order.
            ent.Set<string>(fl2, newValue1);
            Field fl3 = sc.GetField("StoryGroups");
            string oldChbxGroups = ent.Get<string>(fl3);
            string newChbxGroups = "";
            if (chbxGroup) newChbxGroups = "Да";
            else newChbxGroups = "Нет";
            ent.Set<string>(fl3, newChbxGroups);

            Field fl5 = sc.GetField("StoryZeroValues");
            string oldChbxZero = ent.Get<string>(fl5);
            string newChbxZero = "";
            if (chbxZeroValue) newChbxZero = "Да";
            else newChbxZero = "Нет";
            ent.Set<string>(fl5, newChbxZero);

            Field fl6 = sc.GetField("StoryReplaceValue");
            string oldReplaceValue = ent.Get<string>(fl6);
            string newReplaceValue = replaceValue;
            ent.Set<string>(fl6, newReplaceValue);
            // A failure while writing StoryMergeUnique is ignored, so the other fields are still
            // saved below.
            try
            {
                Field fl7 = sc.GetField("StoryMergeUnique");
                string newmergeUnique = "";
                if (mergeUnique) newmergeUnique = "Да";
                else newmergeUnique = "Нет";
                ent.Set<string>(fl7, newmergeUnique);
            }
            catch { }
            // Changes to the entity are kept only once it is set on the element again.
            ssi.SetEntity(ent);
        }

        /// <summary>
        /// Places one overlay covering a vertical run of cells in one column, plus a centred text
        /// when the value is not blank. The top is the start of row k - countUniqueValues. By
        /// default the bottom is the top of row k, so row k is excluded. With a count of 0 or isEnd
        /// set, row k is included. Points are converted to sheet coordinates by adding locSSI and
        /// the column offset.
        /// </summary>
        static private void MergeCells(int k, int countUniqueValues, List<XYZ> ListStartPointsRows, XYZ locSSI,
 XYZ pointDeltaX, double shirinaColumn, Element type, List<double> ListHeightRows, string currentValue, ElementId typeText, HorizontalAlignmentStyle ha, bool isEnd, 
 double hHeader, List<Element> ListAnnotations, Document _doc, ViewSheet sheetView,bool visibleLeft, bool visibleRight, ref int error)
        {
            //начало объединения
            int startM = k - countUniqueValues;
            XYZ startSSI = null;
            XYZ endSSI = null;
            try
            {
                // A start or end index outside the measured rows throws here. The handler shows a
                // message about the schedule settings, sets error to 1 and places nothing.
                startSSI = ListStartPointsRows[startM] + locSSI + pointDeltaX;
                endSSI = ListStartPointsRows[k] + locSSI + pointDeltaX;
            }
            catch
            {
                System.Windows.MessageBox.Show(TR.GT("Произошла ошибка проверки геометрии!\n") +
                TR.GT("Проверьте отключена ли галочка в настройке спецификации 'Отделять данные пустой строкой'\n")+
                TR.GT(" и включена ли галочка у настройки 'Рамка' или 'Сетка в колонтитулах'??"));
                error = 1;
                return;
            }
            //при условии, что тоже были пустые строки
            if (countUniqueValues == 0)
            {

                // A count of 0 means a single row: the bottom is the top of row k minus its
                // height.
                double height = ListHeightRows[k];
                endSSI = ListStartPointsRows[k] + locSSI + pointDeltaX - new XYZ(0, height, 0);
            }
            // An end above the start means row k begins a new group of lines, so the bottom is
            // taken from row k - 1's start instead, minus row k's height.
            if (endSSI.Y > startSSI.Y)
            {
                double height = ListHeightRows[k];
                endSSI = ListStartPointsRows[k - 1] + locSSI + pointDeltaX - new XYZ(0, height, 0);
            }
            if (isEnd)
            {
                double height = ListHeightRows[k];
                endSSI = ListStartPointsRows[k] + locSSI + pointDeltaX - new XYZ(0, height, 0);
            }
            // Height of the run in feet, always taken top minus bottom.
            double hBox = startSSI.Y - endSSI.Y;
            //создание накладки
            FamilyInstance annotations = _doc.Create.NewFamilyInstance(startSSI-new XYZ(0,-hHeader, 0), type as FamilySymbol, sheetView);
            //масштабирование накладки по ширине
            if (annotations.GetParameters("Длина").Count != 0)
            {
                annotations.LookupParameter("Длина").Set(shirinaColumn);
            }

            //масштабирование накладки по высоте
            if (annotations.GetParameters("Высота").Count != 0)
            {
                annotations.LookupParameter("Высота").Set(hBox);
            }
            // Recorded so that FillEntity stores the id and the next run deletes it.
            ListAnnotations.Add(annotations);
            
            // Edge parameters are set to 1 by the flag combination: both flags set "Левый и правый
            // край", one flag sets "Левый край" or "Правый край". They are set only where the
            // family has them.
            if (visibleLeft && visibleRight)
            {
                if (annotations.GetParameters("Левый и правый край").Count != 0)
                {
                    annotations.GetParameters("Левый и правый край").First().Set(1);
                }
            }
            if (visibleLeft && !visibleRight)
            {
                if (annotations.GetParameters("Левый край").Count != 0)
                {
                    annotations.GetParameters("Левый край").First().Set(1);
                }
            }
            if (!visibleLeft && visibleRight)
            {
                if (annotations.GetParameters("Правый край").Count != 0)
                {
                    annotations.GetParameters("Правый край").First().Set(1);
                }
            }


            // Midpoint of the run's left edge, used to centre the text vertically.
            XYZ p = (startSSI + endSSI) / 2;
            //создание надписи по центру объединения
            if (currentValue.Replace(" ", "") != "")
            {
                // This first note is placed only to measure the wrapped text's height at the
                // column width; it is deleted right after.
                TextNote textnote = TextNote.Create(_doc, sheetView.Id, startSSI + new XYZ(0.2 / 304.8, 0, 0) - new XYZ(0, -hHeader, 0), currentValue, typeText);
                textnote.Width = shirinaColumn - 0.2 / 304.8;
                if (ha == HorizontalAlignmentStyle.Right) { textnote.HorizontalAlignment = HorizontalTextAlignment.Right; }
                if (ha == HorizontalAlignmentStyle.Left) { textnote.HorizontalAlignment = HorizontalTextAlignment.Left; }
                if (ha == HorizontalAlignmentStyle.Center) { textnote.HorizontalAlignment = HorizontalTextAlignment.Center; }
                //определение высоты заметки
                _doc.Regenerate();
                // With the measured height the final note is placed at the midpoint raised by half
                // its height, so it sits centred in the run. Example: a run 16 mm tall starting at
                // 0 has its midpoint at -8 mm; a 4 mm text then spans -6 to -10 mm.
                double heightText = textnote.get_BoundingBox(_doc.ActiveView).Max.Y - textnote.get_BoundingBox(sheetView).Min.Y;
                //удаление заметки
                _doc.Delete(textnote.Id);
                //создание в центре заметки по верхнему краю
                TextNote textnote2 = TextNote.Create(_doc, sheetView.Id, p + new XYZ(0.2 / 304.8, 0, 0) + new XYZ(0, heightText / 2, 0) - new XYZ(0, -hHeader, 0), currentValue, typeText);
                // The same 0.2 mm inset and column width as the measuring note, so the text wraps
                // the same way.
                textnote2.Width = shirinaColumn - 0.2 / 304.8;
                if (ha == HorizontalAlignmentStyle.Right) { textnote2.HorizontalAlignment = HorizontalTextAlignment.Right; }
                if (ha == HorizontalAlignmentStyle.Left) { textnote2.HorizontalAlignment = HorizontalTextAlignment.Left; }
                if (ha == HorizontalAlignmentStyle.Center) { textnote2.HorizontalAlignment = HorizontalTextAlignment.Center; }
                // Texts are stored with the overlays, so the next run deletes them too.
                ListAnnotations.Add(textnote2);
            }
        }
        /// <summary>
        /// Answers task dialogs that carry a message while export and import run. It tries a fixed
        /// sequence of result codes and stops at the first one OverrideResult accepts; rejected
        /// codes throw and are swallowed. Other dialog kinds are left alone.
        /// </summary>
        public static void MyDialogBoxShowingEventHandler(object sender, DialogBoxShowingEventArgs args)
        {
            var revitWindowEventArgs = args as TaskDialogShowingEventArgs;
            if (revitWindowEventArgs != null)
            {
                if (!string.IsNullOrEmpty(revitWindowEventArgs.Message))
                {
                    try { args.OverrideResult(1); }
                    catch
                    {
                        try { args.OverrideResult(2); }
                        catch
                        {
                            try { args.OverrideResult(0); }
                            catch
                            {
                                try { args.OverrideResult(32); }
                                catch { try { args.OverrideResult(8); } catch { } }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds a path in the temp folder from the base name, a timestamp
        /// (day.month.year_hour-minute-second) and the extension. Two calls in the same second with
        /// the same base and extension return the same path.
        /// </summary>
        public static string GetTempFileName(string BaseFileName, string Ext)
        {
            string TempPath = System.IO.Path.GetTempPath();
            string TempFullPath = System.IO.Path.Combine(TempPath, string.Format(BaseFileName + "_{0:dd.MM.yyy_H-mm-ss}.{1}", DateTime.Now, Ext));
            return TempFullPath;
        }
        /// <summary>
        /// Loads the DXF with netDxf and takes the first block named "*Paper_Space". For every
        /// MTEXT entity in it, it keeps the plain text and the position, divided by 304.8 to turn
        /// millimetre drawing units into Revit feet. Returns an empty list when no such block
        /// exists.
        /// </summary>
        private static List<TextInfo> ReadDxfFile(string DxfFile)
        {
                // Загружаем документ DXF
            var doc = DxfDocument.Load(DxfFile);

                // Получаем все текстовые элементы
            var texts = doc.Entities.Texts;

                // Получаем блоки для анализа
            var blocksList = doc.Blocks.Cast<Block>().ToList();
            var blocks = blocksList.Where(x => x.Name == "*Paper_Space").Select(x => x).ToList();

            List<TextInfo> list = new List<TextInfo>();
            if (blocks.Count!=0)
            {
                var block = blocks[0];
                var entities = block.Entities.Cast<netDxf.Entities.EntityObject>().ToList();
                var mTexts = entities.Where(x => x.CodeName == "MTEXT").Select(x => x).Cast<netDxf.Entities.MText>().ToList();
                foreach(var m in mTexts)
                {
                    string textValue = m.PlainText();
                    // Z is set to 0 so the points compare only in X and Y against the cell
                    // rectangles in CreateNakladkiByRows.
                    list.Add(new TextInfo(textValue, new ARDB.XYZ(m.Position.X / 304.8, m.Position.Y / 304.8, 0)));
                }
            }
            return list;
        }
    }
}
