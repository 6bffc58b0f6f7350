/*
 * Writes an IFC check report onto one Excel worksheet: model and view names, a per-class summary
 * with a total row, lists of element ids with no IFC class or no parameter mapping, and a table of
 * unfilled parameters per class. A single row cursor, iRow, moves down the sheet, so each section
 * starts where the previous one ended and sections cannot be reordered without shifting every
 * later row. Nearly every cell goes through CreateMerge, which sets the value, merges the range,
 * and applies thin borders and alignment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;

namespace SolraTro
{
    public static class ExcelHelpIfc
    {
        public static void WriteInfoAboutCheck(List<CheckResultIfc> ListElemForWork, Excel.Worksheet xlSht, InfoAboutModelsForCheck model, List<SetIFCParameters> ListSetIFCParameters)
        {
            int iRow = 1;
            ExcelHelpIfc.CreateMerge(xlSht, 1, iRow, 1, iRow, TR.GT("Имя модели:") + model.nameModel, Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
            iRow++;
            ExcelHelpIfc.CreateMerge(xlSht, 1, iRow, 1, iRow, TR.GT("Имя вида:") + model.nameView, Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
            iRow++;
            // Columns 1–5 get width 50 and the text format "@", so joined id lists and numbers are
            // stored as text rather than reformatted by Excel.
            for (int j = 1; j < 6; j++)
            {
                xlSht.Columns[j].ColumnWidth = 50;
            }
            for (int j = 1; j < 6; j++)
            {
                xlSht.Columns[j].NumberFormat = "@";
            }
            ExcelHelpIfc.CreateMerge(xlSht, 1, iRow, 1, iRow, TR.GT("Имя класса IFC"), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
            ExcelHelpIfc.CreateMerge(xlSht, 2, iRow, 2, iRow, TR.GT("Кол-во элементов"), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
            ExcelHelpIfc.CreateMerge(xlSht, 3, iRow, 3, iRow, TR.GT("Процент заполнения параметров %"), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
            ExcelHelpIfc.CreateMerge(xlSht, 4, iRow, 4, iRow, TR.GT("Список параметров для класса IFC"), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
            ExcelHelpIfc.CreateMerge(xlSht, 5, iRow, 5, iRow, TR.GT("Список ID"), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
            iRow++;
            // Distinct keeps null or empty class names as one entry, and that entry gets the "no
            // class" label in column 1.
            List<String> allIfcClass = ListElemForWork.Select(x => x.ifcClassName).Distinct().ToList();
            allIfcClass.Sort(new NameComparer());
            foreach (string ifcClass in allIfcClass)
            {
                if (!string.IsNullOrEmpty(ifcClass))
                    ExcelHelpIfc.CreateMerge(xlSht, 1, iRow, 1, iRow, ifcClass, Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);
                else
                    ExcelHelpIfc.CreateMerge(xlSht, 1, iRow, 1, iRow, TR.GT("Без класса"), Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);
                // The count never is zero here because each class name was taken from this same
                // list.
                List<CheckResultIfc> ListMathElemForWork = ListElemForWork.Where(x => x.ifcClassName == ifcClass).Select(x => x).ToList();
                ExcelHelpIfc.CreateMerge(xlSht, 2, iRow, 2, iRow, Convert.ToString(ListMathElemForWork.Count), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
                // Column 3 is the average fill percent of the class, rounded to one decimal place,
                // e.g. elements at 100, 50 and 33.3 sum to 183.3 and give 61.1.
                double sumPercent = ListMathElemForWork.Select(x => x.percentFooled).ToList().Sum();
                double percent = Math.Round(sumPercent / ListMathElemForWork.Count, 1);
                ExcelHelpIfc.CreateMerge(xlSht, 3, iRow, 3, iRow, Convert.ToString(percent), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
                ExcelHelpIfc.CreateMerge(xlSht, 3, iRow, 3, iRow, Convert.ToString(percent), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
                // Elements without a class get no parameter list or id list, so columns 4 and 5
                // stay empty on that row.
                if (!string.IsNullOrEmpty(ifcClass))
                {
                    List<string> listClassNameRvt = new List<string>();
                    // Set names are matched without regard to case through ToUpper, and the
                    // parRevit values of every matching set are concatenated, so duplicates across
                    // sets are kept.
                    List<SetIFCParameters> listSetIFCParameters = ListSetIFCParameters.Where(x => x.nameClassIfc.ToUpper() == ifcClass.ToUpper()).Select(x => x).ToList();
                    foreach (SetIFCParameters PS in listSetIFCParameters)
                        listClassNameRvt.AddRange(PS.ListMappingIfcPar.Select(x => x.parRevit).ToList().ToArray());
                    ExcelHelpIfc.CreateMerge(xlSht, 4, iRow, 4, iRow, string.Join(",", listClassNameRvt), Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);
                    ExcelHelpIfc.CreateMerge(xlSht, 5, iRow, 5, iRow, string.Join(",", ListMathElemForWork.Select(x => x.id).ToList()), Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);
                }
                iRow++;
            }
            // The total row averages over all elements, including those without a class, rather
            // than averaging the per-class averages.
            ExcelHelpIfc.CreateMerge(xlSht, 1, iRow, 1, iRow, TR.GT("Итого"), Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);
            ExcelHelpIfc.CreateMerge(xlSht, 2, iRow, 2, iRow, Convert.ToString(ListElemForWork.Count), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
            double sum = ListElemForWork.Select(x => x.percentFooled).ToList().Sum();
            double sumper = Math.Round(sum / ListElemForWork.Count, 1);
            ExcelHelpIfc.CreateMerge(xlSht, 3, iRow, 3, iRow, Convert.ToString(sumper), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
            iRow++;

            // The ids of elements with a null or empty class go into one cell written directly
            // through Cells, so that cell gets no border or alignment.
            List<CheckResultIfc> classRoomWithoutClass = ListElemForWork.Where(x => String.IsNullOrEmpty(x.ifcClassName)).Select(x => x).ToList();
            if (classRoomWithoutClass.Count != 0)
            {
                // The two increments leave blank rows between the sections; the same pattern
                // recurs before each later section.
                iRow++;
                iRow++;
                ExcelHelpIfc.CreateMerge(xlSht, 1, iRow, 1, iRow, TR.GT("Id элементов, для которых не был найден IfcClass"), Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);
                iRow++;
                xlSht.Cells[iRow, 1] = string.Join(",", classRoomWithoutClass.Select(x => x.id).ToList());
            }
            // Elements that have a class but an empty AllParam are grouped per class name in
            // first-seen order, since this Distinct result is not sorted.
            List<CheckResultIfc> classRoomWithoutParamForClass = ListElemForWork.Where(x => x.AllParam.Count == 0 && !String.IsNullOrEmpty(x.ifcClassName)).Select(x => x).ToList();
            if (classRoomWithoutParamForClass.Count != 0)
            {
                iRow++;
                iRow++;
                List<string> allClassRvt = classRoomWithoutParamForClass.Select(x => x.ifcClassName).Distinct().ToList();
                ExcelHelpIfc.CreateMerge(xlSht, 1, iRow, 1, iRow, TR.GT("Id элементов, для которых не был найден мэппинг параметров"), Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);
                iRow++;
                foreach (string className in allClassRvt)
                {
                    List<CheckResultIfc> lisr = classRoomWithoutParamForClass.Where(x => x.ifcClassName == className).Select(x => x).ToList();
                    // Unlike the summary table, the class name here is passed through TR.GT before
                    // being written.
                    ExcelHelpIfc.CreateMerge(xlSht, 1, iRow, 1, iRow, TR.GT(className), Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);
                    ExcelHelpIfc.CreateMerge(xlSht, 2, iRow, 2, iRow, string.Join(",", lisr.Select(x => x.id).ToList()), Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);
                    iRow++;
                }
                iRow++;
            }

            iRow++;
            iRow++;
            ExcelHelpIfc.CreateMerge(xlSht, 1, iRow, 1, iRow, TR.GT("Вывод информации по незаполненности параметров"), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
            iRow++;
            ExcelHelpIfc.CreateMerge(xlSht, 1, iRow, 1, iRow, TR.GT("Имя класса IFC"), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
            ExcelHelpIfc.CreateMerge(xlSht, 2, iRow, 2, iRow, TR.GT("Имя параметра"), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
            ExcelHelpIfc.CreateMerge(xlSht, 3, iRow, 3, iRow, TR.GT("Кол-во элементов"), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
            ExcelHelpIfc.CreateMerge(xlSht, 4, iRow, 4, iRow, TR.GT("Id элементов"), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
            iRow++;
            // The comparison with 100 is exact, so any element below a full fill percent counts as
            // incomplete, including elements without a class, whose rows get an empty column 1.
            List<CheckResultIfc> incomplete = ListElemForWork.Where(x => x.percentFooled != 100).Select(x => x).ToList();
            allIfcClass = incomplete.Select(x => x.ifcClassName).Distinct().ToList();
            allIfcClass.Sort(new NameComparer());
            foreach (string ifcClass in allIfcClass)
            {
                List<CheckResultIfc> ListMathElemForWork = incomplete.Where(x => x.ifcClassName == ifcClass).Select(x => x).ToList();
                List<string> AllinfoabParfor1IfcClass = new List<string>();
                // The NotFilledParameters lists of the class are merged, de-duplicated and sorted,
                // and each parameter then gets one row. For example, element A missing X and Y and
                // element B missing Y give row X with count 1 (A) and row Y with count 2 (A, B).
                List<List<string>> InfoabParfor1IfcClass = ListMathElemForWork.Select(x => x.NotFilledParameters).ToList();
                foreach (List<string> li in InfoabParfor1IfcClass)
                    AllinfoabParfor1IfcClass.AddRange(li.ToArray());
                AllinfoabParfor1IfcClass = AllinfoabParfor1IfcClass.Distinct().ToList();
                AllinfoabParfor1IfcClass.Sort(new NameComparer());
                foreach (string par in AllinfoabParfor1IfcClass)
                {
                    List<CheckResultIfc> haveParams = ListMathElemForWork.Where(x => x.NotFilledParameters.Contains(par)).Select(x => x).ToList();
                    ExcelHelpIfc.CreateMerge(xlSht, 1, iRow, 1, iRow, ifcClass, Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);
                    ExcelHelpIfc.CreateMerge(xlSht, 2, iRow, 2, iRow, par, Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);
                    ExcelHelpIfc.CreateMerge(xlSht, 3, iRow, 3, iRow, Convert.ToString(haveParams.Count), Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);
                    ExcelHelpIfc.CreateMerge(xlSht, 4, iRow, 4, iRow, string.Join(",", haveParams.Select(x => x.id).ToList()), Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);
                    iRow++;
                }
            }
        }

        /// <summary>
        /// Builds the range from two corner cells, writes the value, merges, then styles it. The
        /// column comes before the row in the parameters, but Cells takes the row first. Every call
        /// in this file passes a single cell with wrap false, so the merge spans only that one
        /// cell.
        /// </summary>
        public static void CreateMerge(Excel.Worksheet xlSht, int column1, int row1, int column2, int row2, string value, Excel.XlHAlign xlHAlign, Excel.XlVAlign xlVAlign, bool wrap)
        {
            var range = xlSht.Range[xlSht.Cells[row1, column1], xlSht.Cells[row2, column2]];
            // The value is set before the merge, so after merging it shows in the merged area.
            range.Value2 = value;
            range.Merge(Type.Missing);
            if (wrap)
                range.WrapText = true;
            // Borders and alignment are applied to the whole range after the merge, so multi-cell
            // ranges would be outlined as one block.
            range.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
            range.Borders.Weight = Excel.XlBorderWeight.xlThin;
            range.HorizontalAlignment = xlHAlign;
            range.VerticalAlignment = xlVAlign;
        }
    }
}
