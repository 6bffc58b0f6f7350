using System.IO;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Excel = Microsoft.Office.Interop.Excel;
using View = Autodesk.Revit.DB.View;

namespace LannoVo
{
    /// <summary>
    /// Экспорт спецификаций в Excel и импорт из Excel по выбору в FrmExportImportExcel:
    /// экспорт - спецификация активного вида или несколько выбранных, на один лист, на разные листы или в разные книги;
    /// "будет импортироваться обратно" - строка на элемент с его Id и значениями полей;
    /// импорт выгруженной спецификации - значения записываются в параметры элементов по Id;
    /// импорт на вид - таблица листа Excel в шапке новой спецификации, текстом на новом чертёжном виде или на копии легенды.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class ExportImportExcel : IExternalCommand
    {
        Document doc;
        FrmExportImportExcel f1;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uidoc = commandData.Application.ActiveUIDocument;
            doc = uidoc.Document;
            string name = "LannoVo";
            int lic = Torrefen.LicWorker.IsLicValid(name);
            if (Math.Abs(lic) != 1 && lic != 2 && lic != 3)
            {
                Torrefen.FActivateN fa = new Torrefen.FActivateN(name);
                fa.ShowDialog();
                fa.Dispose();
                return Result.Failed;
            }
            ElriBex.StatPlugin sp = new ElriBex.StatPlugin();
            sp.dat = DateTime.Now.Date;
            sp.cnt = 1;
            sp.pluginname = "1.Общие: Экспорт и импорт Excel";
            ElriBex.DBStat.SaveStatPlugin(sp);

            f1 = new FrmExportImportExcel(doc);
            f1.btnOk.Click += (sender, e) => Export();
            f1.btnImport.Click += (sender, e) => Import();
            f1.ShowDialog();
            return Result.Succeeded;
        }

        private void Export()
        {
            List<ViewSchedule> schedules = f1.rbtScheduleFromActiveView.Checked
                ? new List<ViewSchedule> { doc.ActiveView as ViewSchedule }.Where(x => x != null).ToList()
                : f1.lbSelectedSchedules.Items.Cast<string>().Select(n => new FilteredElementCollector(doc).OfClass(typeof(ViewSchedule)).Cast<ViewSchedule>().FirstOrDefault(x => x.Name == n)).Where(x => x != null).ToList();
            if (schedules.Count == 0)
            {
                MessageBox.Show(TR.GT("Не выбраны спецификации!"));
                return;
            }
            if (!Directory.Exists(f1.textBox1.Text))
            {
                MessageBox.Show(TR.GT("Не выбрана директория для выгрузки!"));
                return;
            }
            int format = f1.rbtScheduleFromActiveView.Checked || f1.rbtToSeveralSheets.Checked ? 2 : f1.rbtToOneShhet.Checked ? 1 : 3;
            List<string> files = ExportSchedules(doc, schedules, f1.rbtScheduleFromActiveView.Checked && f1.cbx1.Checked, format, f1.textBox1.Text);
            MessageBox.Show(TR.GT("Выгружено в Excel: ") + string.Join(", ", files));
        }

        private void Import()
        {
            if (!File.Exists(f1.textBox2.Text))
            {
                MessageBox.Show(TR.GT("Не выбран файл Excel!"));
                return;
            }
            List<List<string>> table = ReadExcel(f1.textBox2.Text, f1.rbtImportOnView.Checked ? f1.cbxSheetsExcel.Text : "");
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Импорт из Excel"));
                if (f1.rbtImportSchedule.Checked)
                    MessageBox.Show(TR.GT("Изменено значений: ") + ImportValues(doc, table));
                else
                {
                    int place = f1.rbtPlaceInSchedule.Checked ? 3 : f1.rbtPlaceInDraftView.Checked ? 2 : 1;
                    TextNoteType type = new FilteredElementCollector(doc).OfClass(typeof(TextNoteType)).Cast<TextNoteType>().FirstOrDefault(x => x.Name == f1.cbxTextNotesTypes.Text);
                    if (PlaceTable(doc, table, place, f1.tbxNewNameView.Text, type) == null)
                        MessageBox.Show(TR.GT("В проекте нет легенды для копирования!"));
                }
                t.Commit();
            }
        }

        /// <summary>
        /// Таблица спецификации как в Revit (шапка и тело), а для обратного импорта - Id и значения полей каждого элемента
        /// </summary>
        public static List<List<string>> GetScheduleTable(Document doc, ViewSchedule vs, bool withIds)
        {
            List<List<string>> table = new List<List<string>>();
            if (withIds)
            {
                List<ScheduleField> fields = Enumerable.Range(0, vs.Definition.GetFieldCount()).Select(i => vs.Definition.GetField(i))
                    .Where(f => !f.IsHidden && f.ParameterId != ElementId.InvalidElementId).ToList();
                table.Add(new List<string> { "Id" }.Concat(fields.Select(f => f.GetName())).ToList());
                foreach (Element el in new FilteredElementCollector(doc, vs.Id).WhereElementIsNotElementType().ToElements())
                    table.Add(new List<string> { el.Id.ToString() }.Concat(fields.Select(f => ValueOf(FindParameter(doc, el, f.GetName())))).ToList());
                return table;
            }
            foreach (SectionType section in new[] { SectionType.Header, SectionType.Body })
            {
                TableSectionData data = vs.GetTableData().GetSectionData(section);
                for (int r = 0; r < data.NumberOfRows; r++)
                    table.Add(Enumerable.Range(0, data.NumberOfColumns).Select(c => vs.GetCellText(section, r, c)).ToList());
            }
            return table;
        }

        /// <summary>
        /// Выгрузка: format 1 - всё на один лист подряд через пустую строку, 2 - лист на спецификацию, 3 - книга на спецификацию.
        /// Возвращает имена сохранённых файлов
        /// </summary>
        public static List<string> ExportSchedules(Document doc, List<ViewSchedule> schedules, bool withIds, int format, string folder)
        {
            List<string> files = new List<string>();
            Excel.Workbook wb = null;
            Excel.Worksheet ws = null;
            int row = 0;
            foreach (ViewSchedule vs in schedules)
            {
                if (wb == null || format == 3)
                {
                    wb = HelpWorkWxcel.createDoc();
                    ws = (Excel.Worksheet)wb.Sheets[1];
                    ws.Name = SheetName(format == 1 ? TR.GT("Спецификации") : vs.Name);
                    row = 0;
                }
                else if (format == 2)
                {
                    wb.Sheets.Add();
                    ws = (Excel.Worksheet)wb.ActiveSheet;
                    ws.Name = SheetName(vs.Name);
                    row = 0;
                }
                else row++;
                foreach (List<string> cells in GetScheduleTable(doc, vs, withIds))
                {
                    row++;
                    for (int c = 0; c < cells.Count; c++)
                        ws.Cells[row, c + 1] = cells[c];
                }
                if (format == 3) files.Add(Save(wb, folder, vs.Name));
            }
            if (format != 3) files.Add(Save(wb, folder, format == 1 || schedules.Count > 1 ? TR.GT("Выгруженные спецификации") : schedules[0].Name));
            return files;
        }

        static string SheetName(string name) => new string(name.Where(ch => ":\\/?*[]".IndexOf(ch) < 0).Take(31).ToArray());

        static string Save(Excel.Workbook wb, string folder, string name)
        {
            string file = Path.Combine(folder, HelpScheduleGOST.SanitizeFileName(name) + ".xlsx");
            if (File.Exists(file)) File.Delete(file);
            wb.SaveAs(file, Excel.XlFileFormat.xlOpenXMLWorkbook);
            wb.Application.Quit();
            return Path.GetFileName(file);
        }

        /// <summary>
        /// Ячейки листа (по имени; пустое имя или нет такого - первый лист) построчно
        /// </summary>
        public static List<List<string>> ReadExcel(string file, string sheetName)
        {
            Excel.Application app = new Excel.Application();
            Excel.Workbook wb = app.Workbooks.Open(file);
            Excel.Worksheet ws = (Excel.Worksheet)(wb.Sheets[sheetName] ?? wb.Sheets[1]);
            Excel.Range used = ws.UsedRange;
            List<List<string>> table = Enumerable.Range(1, used.Rows.Count)
                .Select(r => Enumerable.Range(1, used.Columns.Count).Select(c => ((Excel.Range)ws.Cells[r, c]).Value2?.ToString() ?? "").ToList()).ToList();
            app.Quit();
            return table;
        }

        /// <summary>
        /// Обратный импорт: первая строка - имена параметров со столбцом Id; значения пишутся в изменяемые параметры элемента или его типа,
        /// если отличаются. Возвращает число записанных значений
        /// </summary>
        public static int ImportValues(Document doc, List<List<string>> table)
        {
            int count = 0;
            if (table.Count == 0) return count;
            int idColumn = table[0].IndexOf("Id");
            if (idColumn < 0) return count;
            foreach (List<string> row in table.Skip(1))
            {
                Element el = long.TryParse(row[idColumn], out long id) ? doc.GetElement(new ElementId(id)) : null;
                if (el == null) continue;
                for (int c = 0; c < row.Count && c < table[0].Count; c++)
                {
                    Parameter p = c == idColumn ? null : FindParameter(doc, el, table[0][c]);
                    if (p == null || p.IsReadOnly || ValueOf(p) == row[c]) continue;
                    bool ok = p.StorageType == StorageType.String ? p.Set(row[c])
                        : p.StorageType == StorageType.Integer && int.TryParse(row[c], out int i) ? p.Set(i)
                        : p.StorageType == StorageType.Double && p.SetValueString(row[c]);
                    if (ok) count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Таблица на новом виде: place 1 - копия первой легенды, 2 - чертёжный вид, 3 - шапка новой спецификации.
        /// Текст ячеек - текстом с шагом по ширине самого длинного текста столбца. null - нет легенды для копии
        /// </summary>
        public static View PlaceTable(Document doc, List<List<string>> table, int place, string name, TextNoteType type)
        {
            View view;
            int columns = table.Count == 0 ? 0 : table.Max(r => r.Count);
            if (place == 3)
            {
                ViewSchedule vs = ViewSchedule.CreateSchedule(doc, new ElementId(BuiltInCategory.OST_GenericModel));
                TableSectionData header = vs.GetTableData().GetSectionData(SectionType.Header);
                while (header.NumberOfColumns < columns) header.InsertColumn(header.NumberOfColumns);
                while (header.NumberOfRows < table.Count) header.InsertRow(header.NumberOfRows);
                for (int r = 0; r < table.Count; r++)
                    for (int c = 0; c < table[r].Count; c++)
                        header.SetCellText(r, c, table[r][c]);
                view = vs;
            }
            else
            {
                if (place == 2)
                    view = ViewDrafting.Create(doc, new FilteredElementCollector(doc).OfClass(typeof(ViewFamilyType)).Cast<ViewFamilyType>().First(x => x.ViewFamily == ViewFamily.Drafting).Id);
                else
                {
                    View legend = new FilteredElementCollector(doc).OfClass(typeof(View)).Cast<View>().FirstOrDefault(x => x.ViewType == ViewType.Legend && !x.IsTemplate);
                    if (legend == null) return null;
                    view = (View)doc.GetElement(legend.Duplicate(ViewDuplicateOption.Duplicate));
                }
                ElementId typeId = (type ?? new FilteredElementCollector(doc).OfClass(typeof(TextNoteType)).FirstOrDefault())?.Id ?? ElementId.InvalidElementId;
                // Шаг: 3 мм на символ и 8 мм на строку бумаги, в футах модели по масштабу вида
                double k = view.Scale / 304.8, x = 0;
                for (int c = 0; c < columns; c++)
                {
                    for (int r = 0; r < table.Count; r++)
                        if (c < table[r].Count && table[r][c] != "")
                            TextNote.Create(doc, view.Id, new XYZ(x, -r * 8 * k, 0), table[r][c], typeId);
                    x += (table.Max(r => c < r.Count ? r[c].Length : 0) + 2) * 3 * k;
                }
            }
            if (!string.IsNullOrEmpty(name)) view.Name = name;
            return view;
        }

        static Parameter FindParameter(Document doc, Element el, string name) => el.LookupParameter(name) ?? doc.GetElement(el.GetTypeId())?.LookupParameter(name);

        static string ValueOf(Parameter p) => p == null ? "" : p.StorageType == StorageType.String ? p.AsString() ?? "" : p.AsValueString() ?? "";
    }
}
