// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.TableSectionData.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    // Заголовок спецификации - хранимая таблица; тело вычисляется по определению спецификации
    public class TableSectionData
    {
        readonly ViewSchedule schedule;
        readonly SectionType section;
        internal TableSectionData(ViewSchedule schedule, SectionType section) { this.schedule = schedule; this.section = section; }

        List<List<string>> Header => schedule.Header();
        bool IsBody => section == SectionType.Body;

        public int NumberOfRows => IsBody ? schedule.Body().Count : Header.Count;
        public int NumberOfColumns => IsBody ? schedule.Definition.fields.Count(f => !f.IsHidden) : Header.Count == 0 ? 0 : Header[0].Count;

        public string GetCellText(int nRow, int nCol) => IsBody ? schedule.Body()[nRow].Cells[nCol] : Header[nRow][nCol];
        public void SetCellText(int nRow, int nCol, string text) { if (!IsBody) Header[nRow][nCol] = text; }
        public void InsertRow(int nRow) { if (!IsBody) Header.Insert(nRow, Enumerable.Repeat("", NumberOfColumns).ToList()); }
        public void RemoveRow(int nRow) { if (!IsBody) Header.RemoveAt(nRow); }
        public bool CanRemoveRow(int nRow) => IsBody ? schedule.Body()[nRow].IsData : nRow < Header.Count;
        public void InsertColumn(int nCol) { if (!IsBody) foreach (List<string> r in Header) r.Insert(nCol, ""); }
        public void RemoveColumn(int nCol) { if (!IsBody) foreach (List<string> r in Header) r.RemoveAt(nCol); }
        public ElementId GetCellParamId(int nCol) => IsBody ? schedule.Definition.fields.Where(f => !f.IsHidden).ElementAt(nCol).ParameterId : ElementId.InvalidElementId;
        public ElementId GetCellParamId(int nRow, int nCol) => GetCellParamId(nCol);

        public double GetColumnWidth(int nCol) => schedule.columnWidths.TryGetValue(nCol, out double w) ? w : 0.1;
        public void SetColumnWidth(int nCol, double width) => schedule.columnWidths[nCol] = width;
        public void SetRowHeight(int nRow, double height) { }
        public void MergeCells(TableMergedCell mergedCell) { }
        public TableCellStyle GetTableCellStyle(int nRow, int nCol) => schedule.styles.TryGetValue(section + ":" + nRow + ":" + nCol, out TableCellStyle s) ? s : new TableCellStyle();
        public void SetCellStyle(int nRow, int nCol, TableCellStyle style) => schedule.styles[section + ":" + nRow + ":" + nCol] = style;
        public void SetCellStyle(TableCellStyle style) { for (int r = 0; r < NumberOfRows; r++) for (int c = 0; c < NumberOfColumns; c++) SetCellStyle(r, c, style); }
        public void RefreshData() { }
    }
}
