/*
 * Builds a Revit schedule that lists chosen schedules with the sheet number each is placed on,
 * written entirely into the schedule's header section. Execute checks a license value, records a
 * usage entry, and opens a modal form whose OK button is wired to Ok_Click. Ok_Click reads the
 * grid rows the user filled in and finds each schedule's placement on a sheet. It sorts those
 * placements by sheet number with ScheduleNumberSheetComparer, then creates a new schedule or
 * rebuilds the header of an existing one inside one transaction. The static doc and nameParSheet
 * are how the comparer reaches the document and the sheet-number parameter, so both must be set
 * before sorting.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using ElriBex;
using Torrefen;
using System.Linq;

namespace LannoVo
{
    /// <summary>
    /// Manual mode means Revit opens no transaction for the command; Ok_Click starts and commits
    /// its own.
    /// </summary>
    [Transaction(TransactionMode.Manual)]

    public class ScheduleSchedules : IExternalCommand
    {

        /// <summary>
        /// Set by Execute and read by the OK handler, which also uses it to open the resulting view
        /// after commit.
        /// </summary>
        UIDocument uidoc;
        /// <summary>
        /// Static so ScheduleNumberSheetComparer can reach the document without a constructor
        /// argument; each Execute overwrites it.
        /// </summary>
        public static Document doc { get; set; }
        /// <summary>
        /// Kept as a field so Ok_Click can read the form's grid, combo boxes, text box and check
        /// box.
        /// </summary>
        ScheduleSchedulesFrm f1;
        /// <summary>
        /// Name of the sheet parameter that holds the sheet number, taken from the form's combo
        /// box; read by both the list-filling loop and the comparer.
        /// </summary>
        public static string nameParSheet { get; set; }
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {           
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;

            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;

            string appNameMain = "LannoVo";
            // Accepted license values are 1, -1, 2 and 3; any other value shows the activation
            // form and ends the command as Failed.
            int licType = LicWorker.IsLicValid(appNameMain);
            if (Math.Abs(licType) != 1 && licType!=2 && licType!=3)
            {
                FActivateN f = new FActivateN(appNameMain);
                f.ShowDialog();
                f.Dispose();
                return Result.Failed;
            }
            // One usage record per run, dated today with a count of 1.
            StatPlugin sPlugin = new StatPlugin();
            sPlugin.dat = DateTime.Now.Date;
            sPlugin.cnt = 1;
            sPlugin.pluginname = "1.Общие: Ведомость спецификаций";
            DBStat.SaveStatPlugin(sPlugin);
            f1 = new ScheduleSchedulesFrm(doc);
            // The handler runs while the modal form is open, so all document work happens inside
            // ShowDialog; Execute reports Succeeded whatever the handler did.
            f1.btnOk.Click += new EventHandler(Ok_Click);
            f1.ShowDialog();
            return Result.Succeeded;
        }
        private void Ok_Click(object sender, EventArgs e)
        {
            nameParSheet = f1.cbx1.Text;
            List<Element> schedulessi = new List<Element>();
            List<String> schedulesheet = new List<String>();
            // Grid layout used here: column 0 is the schedule name, column 1 the title to print
            // (null means the row is not taken), and column 2 the sheet number.
            for (int i = 0; i < f1.dgv1.Rows.Count; i++)
            {
                if (f1.dgv1.Rows[i].Cells[1].Value != null)
                {
                    // A schedule not placed on any sheet yields null here and is dropped before
                    // sorting.
                    schedulessi.Add(GetScheduleSheetInstance(f1.dgv1.Rows[i].Cells[0].Value.ToString()));
                    if (f1.dgv1.Rows[i].Cells[2].Value != null)
                        schedulesheet.Add(f1.dgv1.Rows[i].Cells[2].Value.ToString());
                    else
                    {
                        // A missing sheet number only warns; the placement is still kept, and the
                        // empty string keeps schedulesheet aligned with the rows taken.
                        MessageBox.Show(TR.GT("Для спецификации ") + f1.dgv1.Rows[i].Cells[0].Value.ToString() + TR.GT(" не найден номер листа!"));
                        schedulesheet.Add("");
                    }
                }
            }
            // Nulls must go before Sort, because the comparer casts and dereferences every
            // element.
            schedulessi = schedulessi.Where(x => x != null).Select(x => x).ToList();
            // Sorts by the owner sheet's number parameter in natural order, so A9 comes before
            // A10.
            schedulessi.Sort(new ScheduleNumberSheetComparer());
            ViewSchedule scheduleView = null;
            TableSectionData sectionDataHeader = null;
            using (Transaction tr = new Transaction(doc))
            {
                tr.Start("LannoVo" + TR.GT(" Создание ведомости спецификаций"));
                // Unchecked means a new schedule named from tbx2; checked means the header of the
                // schedule picked in cbx3 is rebuilt.
                if (!f1.chbx1.Checked)
                {
                    //проверка отсутствия имени у спецификации и проверка не совпадении имени новой спецификации со старой
                    if (AllChecks.CheckEmptyStringWithMessage(f1.tbx2.Text, TR.GT("Не указано имя спецификации!")))
                        return;
                    // The condition handed over is whether no schedule with that name exists. A
                    // true result from either check returns, and leaving the using block disposes
                    // the started transaction without Commit, so nothing is kept.
                    if (AllChecks.CheckNull(HelpScheduleSchedules.GetSchedule(doc, f1.tbx2.Text) == null,
                            TR.GT("Спецификация с таким именем уже существует, укажите другое имя!")))
                        return;
                    // Passing InvalidElementId as the category creates a multi-category schedule.
                    scheduleView = ViewSchedule.CreateSchedule(doc, ElementId.InvalidElementId);   
                    scheduleView.Name = f1.tbx2.Text;
                    //Добавление поля всего в спецификацию
                    ScheduleField scheduleField = scheduleView.Definition.AddField(ScheduleFieldType.Instance, new ElementId(BuiltInParameter.ALL_MODEL_MARK));
                    //Выделяем все чтобы Всего не вывести в колонку спецификации
                    scheduleView.Definition.AddFilter(new ScheduleFilter(scheduleField.FieldId, ScheduleFilterType.GreaterThan,
                        Convert.ToString(TR.GT("Исключение всего из спеки!"))));
                    // Body column headings are hidden; the visible table is built in the header
                    // section instead.
                    scheduleView.Definition.ShowHeaders = false;
                    //Установка ширины колонки
                    var headerData = scheduleView.GetTableData().GetSectionData(SectionType.Body);
                    // Widths are in Revit internal feet; 0.607 ft is 185 mm, the sum of the three
                    // header column widths set in SetTwoRow.
                    headerData.SetColumnWidth(0, 0.60695538057742782);
                    //Объединение ячеек для заглавия таблицы
                    sectionDataHeader = scheduleView.GetTableData().GetSectionData(SectionType.Header);
                    // Taking the header as one row and one column, this reaches two rows and three
                    // columns: insert row 1 (2 rows), drop row 0 (1 row), insert row 1 again (2
                    // rows), then two column inserts (3 columns).
                    sectionDataHeader.InsertRow(1);
                    sectionDataHeader.RemoveRow(0);
                    sectionDataHeader.InsertRow(1);
                    sectionDataHeader.InsertColumn(1);
                    sectionDataHeader.InsertColumn(1);
                    // SetTwoRow fills row 1 before SetOneRow merges row 0 across columns 0 to 2;
                    // both rely on the 2×3 shape built just above.
                    SetTwoRow(sectionDataHeader);
                    SetOneRow(sectionDataHeader);
                }
                //если флажок не снят и выбрана существующая спецификация
                else
                {
                    scheduleView = HelpScheduleSchedules.GetSchedule(doc, f1.cbx3.Text) as ViewSchedule;
                    sectionDataHeader = scheduleView.GetTableData().GetSectionData(SectionType.Header);
                    // Rows are removed from the last one down so the indices still to remove stay
                    // valid. With 5 rows the loop removes rows 4, 3, 2 and 1 and keeps row 0;
                    // columns are trimmed the same way, leaving a single cell.
                    var rowNumber = sectionDataHeader.NumberOfRows;
                    if (rowNumber > 0)
                    {
                        for (int i = 0; i < rowNumber-1; i++)
                        {
                            sectionDataHeader.RemoveRow(rowNumber-(i+1));                           
                        }
                    }
                    var columnNumber = sectionDataHeader.NumberOfColumns;
                    if (columnNumber > 0)
                    {
                        for (int i = 0; i < columnNumber-1; i++)
                        {
                            sectionDataHeader.RemoveColumn(columnNumber-(i+1));
                        }
                    }
                    sectionDataHeader.RefreshData();
                    // Same reshaping as for a new schedule, so both branches end with the same 2×3
                    // header.
                    sectionDataHeader.InsertRow(1);
                    sectionDataHeader.RemoveRow(0);
                    sectionDataHeader.InsertRow(1);
                    sectionDataHeader.InsertColumn(1);
                    sectionDataHeader.InsertColumn(1);                   
                    SetTwoRow(sectionDataHeader);
                    SetOneRow(sectionDataHeader);
                }
                //Тут начинается заполнение списка
                sectionDataHeader = scheduleView.GetTableData().GetSectionData(SectionType.Header);
                // Rows 0 and 1 hold the title and the column headings, so list entries start at
                // row 2 and follow the sorted order.
                int index = 2;
                for (int i = 0; i < schedulessi.Count; i++)
                {
                    string title = GetScheduleTitle(schedulessi[i]);                                 
                    // The sheet number comes from the owner sheet's parameter named by
                    // nameParSheet, not from grid column 2; First throws if the sheet has no
                    // parameter of that name.
                    string numberSheet = doc.GetElement(((ScheduleSheetInstance)schedulessi[i]).OwnerViewId).GetParameters(nameParSheet).First().AsString();
                    sectionDataHeader.InsertRow(index);
                    //Стиль ячеек
                    var textOption = new TableCellStyle();
                    textOption.TextSize = 9.448937939375615;
                    textOption.FontName = "GOST Common";
                    textOption.FontHorizontalAlignment = HorizontalAlignmentStyle.Center;
                    textOption.FontVerticalAlignment = VerticalAlignmentStyle.Middle;
                    //Установка границ ячеек
                    var overrideOptions = new TableCellStyleOverrideOptions();
                    overrideOptions.FontSize = true;
                    overrideOptions.HorizontalAlignment = true;
                    overrideOptions.VerticalAlignment = true;
                    // Border flags stay false so these cells do not override the border line
                    // styles.
                    overrideOptions.BorderBottomLineStyle = false;
                    overrideOptions.BorderLeftLineStyle = false;
                    overrideOptions.BorderRightLineStyle = false;
                    overrideOptions.BorderTopLineStyle = false;
                    //Устанавливаем высоту строки
                    sectionDataHeader.SetRowHeight(index, 0.026246719160104987);
                    //Задаем стили ячейкам
                    textOption.SetCellStyleOverrideOptions(overrideOptions);
                    //Заносим значение в ячейки
                    sectionDataHeader.SetCellText(index, 0, numberSheet);
                    // The same style object is reused: centered for the sheet number, then
                    // switched to left alignment and applied again for the title; column 2 is left
                    // empty.
                    sectionDataHeader.SetCellStyle(index, 0, textOption);
                    textOption.FontHorizontalAlignment = HorizontalAlignmentStyle.Left;
                    textOption.SetCellStyleOverrideOptions(overrideOptions);
                    sectionDataHeader.SetCellText(index, 1, title);
                    sectionDataHeader.SetCellStyle(index, 1, textOption);
                    index++;
                }
                // A schema is created and an entity attached only when the lookup for this view
                // returns none.
                Schema schemeSchedule = HelpEntity.GetScheme(scheduleView, "StorageSchedule");
                if (schemeSchedule == null)
                    schemeSchedule = CreateScheduleEntity(scheduleView);
                tr.Commit();
                // The new or rebuilt schedule is opened once the transaction has committed.
                uidoc.ActiveView = scheduleView;
            }
        }
        /// <summary>
        /// Scans every schedule placement on sheets, skips title-block revision schedules, and
        /// compares the placed schedule's name. If the schedule sits on several sheets the last one
        /// found wins; null comes back when none matches.
        /// </summary>
        public Element GetScheduleSheetInstance(string name)
        {
            IList<Element> sheets =
                new FilteredElementCollector(doc)
                    .OfCategory(BuiltInCategory.OST_ScheduleGraphics)
                    .WhereElementIsNotElementType()
                    .ToElements();
            Element schedule = null;
            foreach (ScheduleSheetInstance sheet in sheets)
            {
                if (!sheet.IsTitleblockRevisionSchedule)
                {
                if(((ViewSchedule)doc.GetElement(sheet.ScheduleId)).Name == name)
                {
                    schedule = sheet;
                }
                }
            }
            return schedule;
        }
        /// <summary>
        /// Finds the grid row whose column 0 equals the placed schedule's name and returns its
        /// column 1 text. The last matching row wins, a null cell is swallowed by the empty catch,
        /// and an element that is not a placement gives an empty string.
        /// </summary>
        public string GetScheduleTitle(Element schedulessi)
        {
            string row = "";
            for (int i = 0; i < f1.dgv1.Rows.Count; i++)
            {                
                if (schedulessi is ScheduleSheetInstance)
                {
                    ScheduleSheetInstance scheduleSheetInstance = schedulessi as ScheduleSheetInstance;
                    Element scheduleSheet = doc.GetElement(scheduleSheetInstance.ScheduleId);
                    if (f1.dgv1.Rows[i].Cells[0].Value.ToString() == scheduleSheet.Name)
                    {
                        try
                        {
                        row = f1.dgv1.Rows[i].Cells[1].Value.ToString();
                        }
                        catch { }
                    }
                }
            }
            return row;
        }
        //Метод для создания объединенных ячеек в таблице
        private void SetTwoRow(TableSectionData sectionHeader)
        {
            //Стиль ячейки
            var textOption = new TableCellStyle();
            textOption.TextSize = 11.338725527250737;
            textOption.FontName = "GOST Common";
            textOption.FontHorizontalAlignment = HorizontalAlignmentStyle.Center;
            textOption.FontVerticalAlignment = VerticalAlignmentStyle.Middle;
            var overrideOptions = new TableCellStyleOverrideOptions();
            overrideOptions.FontSize = true;
            overrideOptions.HorizontalAlignment = true;
            overrideOptions.VerticalAlignment = true;
            overrideOptions.BorderBottomLineStyle = false;
            overrideOptions.BorderLeftLineStyle = false;
            overrideOptions.BorderRightLineStyle = false;
            overrideOptions.BorderTopLineStyle = false;
            // Lengths are internal feet: 0.0492, 0.4593 and 0.0984 ft are 15, 140 and 30 mm, and
            // the heading row is 15 mm high.
            sectionHeader.SetRowHeight(1, 0.049212598425196846);
            textOption.SetCellStyleOverrideOptions(overrideOptions);
            sectionHeader.SetColumnWidth(0, 0.049212598425196846);
            sectionHeader.SetCellText(1, 0, TR.GT("Лист"));
            sectionHeader.SetCellStyle(1,0, textOption);
            sectionHeader.SetColumnWidth(1, 0.45931758530183725);
            sectionHeader.SetCellText(1, 1, TR.GT("Наименование"));
            sectionHeader.SetCellStyle(1,1, textOption);
            sectionHeader.SetColumnWidth(2, 0.09842519685039369);
            sectionHeader.SetCellText(1, 2, TR.GT("Примечание"));
            sectionHeader.SetCellStyle(1,2,textOption);
        }
        /// <summary>
        /// The title row overrides the top, left and right borders, and its cell is merged across
        /// columns 0 to 2, so three columns must already exist.
        /// </summary>
        private void SetOneRow(TableSectionData sectionHeader)
        {
            //Стиль ячейки
            var textOption = new TableCellStyle();
            textOption.TextSize = 18.89787587875123;
            textOption.FontName = "GOST Common";
            textOption.FontHorizontalAlignment = HorizontalAlignmentStyle.Center;
            textOption.FontVerticalAlignment = VerticalAlignmentStyle.Middle;
            var overrideOptions = new TableCellStyleOverrideOptions();
            overrideOptions.FontSize = true;
            overrideOptions.HorizontalAlignment = true;
            overrideOptions.VerticalAlignment = true;
            overrideOptions.BorderBottomLineStyle = false;
            overrideOptions.BorderLeftLineStyle = true;
            overrideOptions.BorderRightLineStyle = true;
            overrideOptions.BorderTopLineStyle = true;
            sectionHeader.SetRowHeight(0, 0.049212598425196846);
            textOption.SetCellStyleOverrideOptions(overrideOptions);
            sectionHeader.SetCellText(0, 0, TR.GT("Ведомость спецификаций"));
            sectionHeader.SetCellStyle(0, 0, textOption);
            sectionHeader.MergeCells(new TableMergedCell(0,0,0,2));
        }
        // Создание схемы расширения, делаем запись каждая спецификация которую трогал плагин
        private Schema CreateScheduleEntity(Element Schedule)
        {
            // A new GUID on each call means each run that reaches this creates a distinct schema;
            // it is named StorageSchedule, the same string passed to HelpEntity.GetScheme before
            // this call.
            Guid guid = Guid.NewGuid();
            SchemaBuilder sb = new SchemaBuilder(guid);
            sb.SetReadAccessLevel(AccessLevel.Public);
            FieldBuilder fieldBuilder = sb.AddSimpleField("StorageSchedule", typeof(String));
            sb.SetSchemaName("StorageSchedule");
            Schema schemeSchedule = sb.Finish();
            Entity entitySchedule = new Entity(schemeSchedule);
            Field fieldSchedule = schemeSchedule.GetField("StorageSchedule");
            // The single string field gets a fixed value, and the entity is attached to the
            // schedule, marking it as one this command has written.
            entitySchedule.Set(fieldSchedule, "Да");
            Schedule.SetEntity(entitySchedule);
            return schemeSchedule;
        }
    }

    /// <summary>
    /// Orders schedule placements by the sheet number of their owner sheets in natural order: the
    /// text is split into digit and non-digit runs, and the runs are compared one by one.
    /// </summary>
    public class ScheduleNumberSheetComparer : IComparer<Element>
    {
        /// <summary>
        /// Maps each raw sheet-number string to its split parts, so each distinct string is split
        /// only once per comparer.
        /// </summary>
        private Dictionary<string, string[]> table;
        public ScheduleNumberSheetComparer()
        {
            table = new Dictionary<string, string[]>();
        }
        /// <summary>
        /// Not part of IComparer; after this call table is null, so Compare must not be called
        /// again.
        /// </summary>
        public void Dispose()
        {
            table.Clear();
            table = null;
        }
        /// <summary>
        /// Reads each placement's owner-sheet number through the static doc and nameParSheet, so
        /// Ok_Click must set both before sorting.
        /// </summary>
        public int Compare(Element x, Element y)
        {
            var parameterName = ScheduleSchedules.nameParSheet;
            Document doc = ScheduleSchedules.doc;
            //Compare positions
            if (doc.GetElement(((ScheduleSheetInstance)x).OwnerViewId).GetParameters(parameterName).First().AsString() ==
                doc.GetElement(((ScheduleSheetInstance)y).OwnerViewId).GetParameters(parameterName).First().AsString())
            {
                return 0;
            }
            string[] partLeft;
            if (!table.TryGetValue(doc.GetElement(((ScheduleSheetInstance)x).OwnerViewId).GetParameters(parameterName).First().AsString(), out partLeft))
            {
                // Spaces are removed and the text is split around digit runs; the capture group
                // keeps the digits, so A10 becomes [A, 10, ""].
                partLeft = System.Text.RegularExpressions.Regex.Split(doc.GetElement(((ScheduleSheetInstance)x).OwnerViewId).GetParameters(parameterName).First().AsString().Replace(" ", ""), @"([0-9]+)");
                table.Add(doc.GetElement(((ScheduleSheetInstance)x).OwnerViewId).GetParameters(parameterName).First().AsString(), partLeft);
            }
            string[] partRight;
            if (!table.TryGetValue(doc.GetElement(((ScheduleSheetInstance)y).OwnerViewId).GetParameters(parameterName).First().AsString(), out partRight))
            {
                partRight = System.Text.RegularExpressions.Regex.Split(doc.GetElement(((ScheduleSheetInstance)y).OwnerViewId).GetParameters(parameterName).First().AsString().Replace(" ", ""), @"([0-9]+)");
                table.Add(doc.GetElement(((ScheduleSheetInstance)y).OwnerViewId).GetParameters(parameterName).First().AsString(), partRight);
            }
            //Compare all parts
            //Цикл
            for (int i = 0; i < partLeft.Length && i < partRight.Length; i++)
            {
                if (partLeft[i] != partRight[i])
                {
                    // The first differing part decides: A9 against A10 reaches 9 and 10, both
                    // numeric, so A9 sorts first.
                    return PartCompare(partLeft[i], partRight[i]);
                }
            }
            // When all shared parts match, the string with more parts sorts first: A1 splits into
            // [A, 1, ""] and A into [A], so A1 comes before A.
            if (partRight.Length > partLeft.Length)
            {
                return 1;
            }
            else if (partLeft.Length > partRight.Length)
            {
                return -1;
            }
            return 0;
        }
        private static int PartCompare(string left, string right)
        {
            // Parts compare as numbers only when both parse as int; otherwise culture-sensitive
            // string comparison decides. So 010 and 10 compare equal here, and the tie then falls
            // to the part-count check.
            int x, y;
            if (!int.TryParse(left, out x))
            {
                return left.CompareTo(right);
            }
            if (!int.TryParse(right, out y))
            {
                return left.CompareTo(right);
            }
            return x.CompareTo(y);
        }
    }
}
