/*
 * Describes which clash columns to export to Excel: for each, an export flag, a column name and a
 * column width. Defaults come from a fixed list. The settings are kept as one string under the
 * Config key "FrmExportToExcelClashSettings", and they move to and from a three-column
 * DataGridView. FillTableMain lays saved values over the defaults and shows the result in the
 * grid.
 */
using System.Collections.Generic;
using System.Linq;

namespace LannoVo;
/// <summary>
/// One row of the export settings; grid cells 0, 1 and 2 hold export, namePar and width in that
/// order.
/// </summary>
public class ClashExpExcelSetRow {
    public bool export { get; set; }
    public string namePar { get; set; }
    public double width { get; set; }
    public ClashExpExcelSetRow(bool export,string namePar,double width) {
        this.namePar = namePar;
        this.width = width;
        this.export = export;
    }
    /// <summary>
    /// Gives the built-in column list, with every column off and widths of 50 or 100; its order and
    /// names decide the rows FillTableMain shows.
    /// </summary>
    public static List<ClashExpExcelSetRow> ListDefault() {
        List<ClashExpExcelSetRow> ListInfo = new List<ClashExpExcelSetRow>();
        ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Номер"), 50));
        ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Номер Navis"), 50));
        ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Имя файла"), 100));
        ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Id1"), 50));
        ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Элемент1"), 100));
        ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Модель1"), 100));
        ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Id2"), 50));
        ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Элемент2"), 100));
        ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Модель2"), 100));
        ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Ответственный"), 100));
        ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Статус"), 50));
        ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Уровень"), 100));
        ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Размер"), 50));
        ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Допуск"), 50));
        ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Изображение"), 100));
        ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Статус обработанной коллизии"), 50));
        ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("История обработанной коллизии"), 100));
       ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Статус допустимой коллизии"), 50));

       ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("История допустимой коллизии"), 100));

       ListInfo.Add(new ClashExpExcelSetRow(false, TR.GT("Комментарии коллизии"), 100));

        return ListInfo;

    }
    /// <summary>
    /// Writes each row as flag###name###width and joins the rows with !!!; for example, two rows
    /// give "Да###A###50!!!Нет###B###100".
    /// </summary>
    public static void ExportInJournal(List<ClashExpExcelSetRow> ListSettings) {
        string strSave = "";
        foreach (ClashExpExcelSetRow item in ListSettings) {
            string oneString = "";
            if (item.export)
                oneString = "Да";
            else
                oneString = "Нет";
            oneString += "###" + item.namePar;
            // A width of zero or less is stored as 50, and the change is also made on the caller's
            // object.
            if (item.width <= 0)item.width = 50;
            oneString += "###" + item.width.ToString();
            if (string.IsNullOrEmpty(strSave))
                strSave = oneString;
            else
                strSave += "!!!" + oneString;
        }
        GARDELIX.Config conf = new GARDELIX.Config("");
        conf.Write("FrmExportToExcelClashSettings", strSave);
    }
    /// <summary>
    /// Parses the string that ExportInJournal writes; an empty or missing value gives an empty
    /// list.
    /// </summary>
    public static List<ClashExpExcelSetRow> GetInfoFromJournal() {
        List<ClashExpExcelSetRow> ListSettings = new List<ClashExpExcelSetRow>();
        GARDELIX.Config conf = new GARDELIX.Config("");
        string strRead =  conf.Read("FrmExportToExcelClashSettings","");
        string[]strRows= strRead.Split(new[] { "!!!" }, System.StringSplitOptions.None);
        foreach (string strRow in strRows) {
            if (string.IsNullOrEmpty(strRow))continue;
            string[] strCells = strRow.Split(new[] { "###" }, System.StringSplitOptions.None);
            // Rows with fewer than three parts are skipped, and any parts after the third are
            // ignored.
            if (strCells.Length < 3)continue;
            string strExport = strCells[0];
            bool export = false;
            // Only the exact text "Да" turns export on; any other text leaves it off.
            if (strExport == "Да")export = true;
            string namePar = strCells[1];
            string strWidth = strCells[2];
            double width = 0;
            // Text that cannot be parsed leaves width at 0, which then becomes 50; a negative
            // number is kept.
            double.TryParse(strWidth,out width);
            if(width ==0)width = 50;
            ListSettings.Add(new ClashExpExcelSetRow(export, namePar, width));
        }
        return ListSettings;
    }
    public static List<ClashExpExcelSetRow> GetInfoFromTable(System.Windows.Forms.DataGridView dgv) {
        // Commits any cell still being edited so that typed values are read.
        if (dgv.CurrentCell != null)dgv.EndEdit();
        List<ClashExpExcelSetRow> ListSettings = new List<ClashExpExcelSetRow>();
        foreach (System.Windows.Forms.DataGridViewRow dgvr in dgv.Rows) {
            // A null cell value converts to false.
            bool export = System.Convert.ToBoolean(dgvr.Cells[0].Value);
            string namePar = dgvr.Cells[1].Value?.ToString();
            string strWidth = dgvr.Cells[2].Value?.ToString();
            double width = 0;
            double.TryParse(strWidth, out width);
            if (width == 0)width = 50;
            ListSettings.Add(new ClashExpExcelSetRow(export, namePar, width));
        }
        return ListSettings;
    }

    /// <summary>
    /// Despite its name, this overload fills the grid: it clears every row, then adds one row per
    /// item in list order.
    /// </summary>
    public static void GetInfoFromTable( System.Windows.Forms.DataGridView dgv, List<ClashExpExcelSetRow> ListInfos) {
        dgv.Rows.Clear();
        foreach (var item in ListInfos) {
            dgv.Rows.Add(item.export, item.namePar, item.width);
        }
    }
    public static void FillTableMain (System.Windows.Forms.DataGridView dgv) {
        List<ClashExpExcelSetRow> ListDefault = ClashExpExcelSetRow.ListDefault();
        List<ClashExpExcelSetRow> ListReal = ClashExpExcelSetRow.GetInfoFromJournal();

        // A saved row is matched to a default by exact name, and the first match wins; for a
        // default named X, a saved "Да###X###80" sets it to on with width 80. Saved names with no
        // matching default are dropped, and defaults with no saved row keep their built-in values.
        foreach (var definfo in ListDefault) {
            var newinfo = ListReal
                .Where(x => x.namePar == definfo.namePar)
                .FirstOrDefault();

            if (newinfo != null) {
                definfo.export = newinfo.export;
                definfo.width = newinfo.width;
            }
        }
        ClashExpExcelSetRow.GetInfoFromTable(dgv, ListDefault);
    }

}
