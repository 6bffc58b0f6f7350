/*
 * Builds a non-itemized generic-model schedule filtered to lintels, inside a sub-transaction, so
 * the caller must already have a transaction open. Two column parameter names come from saved
 * settings. If either is missing, or a schedule with the requested name exists, error is set to 1
 * and null is returned. The body gets three fields in ListNameParam order. The header section is
 * rebuilt into a merged title row over a caption row by SetOneRow and SetTwoRow. A hidden field is
 * appended last, with a level filter when one was asked for.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using GARDELIX;

namespace BriraRel
{
    public class ScheduleVedomostLintels
    {
        /// <summary>
        /// A new settings form is created each time the settings are missing.
        /// </summary>
        private static FrmArchSetting f3;
        private static Document doc;
        public static View CreateScheduleMain(Document _doc, string nameSchedule, ref int error, bool filterLevel, string nameLevel)
        {
            doc = _doc;
            Config conf = new Config("");

            string nameColumn5 = conf.Read("FrmSettingtp5cbx1", "");
            string nameColumn6 = conf.Read("FrmSettingtp5cbx2", "");


            // Both settings must be non-empty. Otherwise the settings form is opened on the page
            // that holds them before the method gives up.
            if (nameColumn5 == "" || nameColumn6 == "")
            {

                System.Windows.MessageBox.Show(TR.GT("Не выбраны параметры.") + TR.GT(" Выберите параметры в настройках и повторите запуск"));
                f3 = new FrmArchSetting(doc, "");
                f3.tabControl1.SelectTab("tabPage5");
                f3.ShowDialog();
                error = 1;
                return null;
            }

            IList<Element> exsitingSchedules =
              new FilteredElementCollector(doc)
              .OfCategory(BuiltInCategory.OST_Schedules)
              .WhereElementIsNotElementType()
              .ToElements();

            List<ViewSchedule> viewSchedules = new List<ViewSchedule>();
            // Counts schedules whose name equals nameSchedule, ignoring title-block revision
            // schedules. Any match blocks creation.
            int countViewSchedules = exsitingSchedules
              .Where(x => x is ViewSchedule && !((ViewSchedule)x).IsTitleblockRevisionSchedule && nameSchedule == x.Name).Count();


            if (countViewSchedules != 0)
            {
                System.Windows.MessageBox.Show(TR.GT("В проекте уже существует спецификация с именем ") + nameSchedule + TR.GT("! Задайте другое имя спецификации"));
                error = 1;
                return null;
            }

            // These three lists are parallel by index: column i uses ListNameParam[i],
            // listHiden[i] and listParamWight[i] in millimetres. Only the last column is hidden.
            List<string> ListNameParam = new List<string> { nameColumn5, "Изображение", nameColumn6 };
            List<bool> listHiden = new List<bool> { false, false, true };
            List<double> listParamWight = new List<double> { 20, 70, 20 };

            string nameBlock = TR.GT("Ведомость перемычек");

            using (SubTransaction t = new SubTransaction(doc))
            {
                t.Start();
                // The schedule is created for the generic model category, so only fields
                // schedulable for that category can be matched below.
                ViewSchedule viewSchedule = ViewSchedule.CreateSchedule(_doc, new ElementId(BuiltInCategory.OST_GenericModel));
                viewSchedule.Name = nameSchedule;
                // The built-in column headings are off; captions are written into the header
                // section instead.
                viewSchedule.Definition.ShowHeaders = false;
                // Non-itemized, so rows with equal values in the sort/group fields collapse into
                // one row.
                viewSchedule.Definition.IsItemized = false;

                _doc.Regenerate();
                TableSectionData sectionData = viewSchedule.GetTableData().GetSectionData(SectionType.Body);
                for (int i = 0; i < ListNameParam.Count; i++)
                {
                    string nameParam = ListNameParam[i];
                    double width = listParamWight[i];
                    bool hid = listHiden[i];

                    bool status = false;
                    ScheduleField field = null;

                    // For each wanted name, the first matching schedulable field is added and the
                    // scan stops. The "Изображение" entry is matched by parameter id rather than
                    // by name.
                    foreach (SchedulableField schedulableField in viewSchedule.Definition.GetSchedulableFields())
                    {
                        if (schedulableField.ParameterId.ToString() == "-1152385" && nameParam == "Изображение")
                        {
                            field = viewSchedule.Definition.AddField(schedulableField);
                            field.IsHidden = hid;
                            // Millimetres are divided by 304.8 into Revit's internal feet. For
                            // example, 70 mm gives about 0.23 ft.
                            field.GridColumnWidth = width / 304.8;
                            status = true;

                            // The first column is processed earlier, so this sort/group field
                            // follows the one for nameColumn5. Grouping is therefore by that
                            // column first, then by this one.
                            viewSchedule.Definition.AddSortGroupField(new ScheduleSortGroupField(field.FieldId));

                            break;
                        }
                        else if (schedulableField.GetName(_doc) == nameParam)
                        {
                            field = viewSchedule.Definition.AddField(schedulableField);
                            field.IsHidden = hid;
                            field.GridColumnWidth = width / 304.8;
                            status = true;

                            // The hidden column keeps only elements whose value contains lintel
                            // text. The Russian text is used when GetLan returns "RU", and the
                            // English one otherwise.
                            if (nameParam == nameColumn6)
                            {
                                string lan = new HT().GetLan();
                                if (lan == "RU")
                                    viewSchedule.Definition.AddFilter(new ScheduleFilter(field.FieldId, ScheduleFilterType.Contains, "Перемычка "));
                                else
                                    viewSchedule.Definition.AddFilter(new ScheduleFilter(field.FieldId, ScheduleFilterType.Contains, "Steel lintel"));
                            }
                            if (nameParam == nameColumn5)
                                viewSchedule.Definition.AddSortGroupField(new ScheduleSortGroupField(field.FieldId));
                            break;
                        }

                    }
                    // A wanted name with no matching field ends creation with a message and null.
                    if (!status)
                    {
                        System.Windows.MessageBox.Show(TR.GT("Не получилось добавить при создании спецификации параметр ") + nameParam + TR.GT("! Попробуйте сперва разместить какие-то перемычки в проекте."));
                        return null;
                    }
                }

                _doc.Regenerate();

                // Only visible columns are styled: nameColumn6 is left-aligned and the rest are
                // centred, all vertically middle.
                for (int j = 0; j < viewSchedule.Definition.GetFieldCount(); j++)
                {
                    if (!viewSchedule.Definition.GetField(j).IsHidden)
                    {
                        if (viewSchedule.Definition.GetField(j).GetName() == nameColumn6)
                        {
                            TableCellStyle cellStyle1 = viewSchedule.Definition.GetField(j).GetStyle();
                            cellStyle1.FontHorizontalAlignment = HorizontalAlignmentStyle.Left;
                            cellStyle1.FontVerticalAlignment = VerticalAlignmentStyle.Middle;
                            viewSchedule.Definition.GetField(j).SetStyle(cellStyle1);
                        }
                        else
                        {
                            TableCellStyle cellStyle1 = viewSchedule.Definition.GetField(j).GetStyle();
                            cellStyle1.FontHorizontalAlignment = HorizontalAlignmentStyle.Center;
                            cellStyle1.FontVerticalAlignment = VerticalAlignmentStyle.Middle;
                            viewSchedule.Definition.GetField(j).SetStyle(cellStyle1);
                        }
                    }
                }

                TableSectionData secdata = viewSchedule.GetTableData().GetSectionData(SectionType.Header);

                // Reshapes the header section so rows 0 and 1 exist for the helpers below. One
                // column is inserted so the two captions fill columns 0 and 1.
                secdata.InsertRow(1);
                secdata.RemoveRow(0);
                secdata.InsertRow(1);
                for (int i = 0; i < 1; i++)
                {
                    secdata.InsertColumn(1);
                }

                // The two captions match the two visible columns. SetTwoRow takes the leading
                // widths, so the header columns get 20 and 70 mm.
                List<string> listNamesTituls = new List<string> { TR.GT("Марка"), TR.GT("Схема сечения") };
                SetTwoRow(secdata, listParamWight, listNamesTituls);
                // lastCol 1 merges the title across both header columns.
                SetOneRow(secdata, nameBlock, 1);

                doc.Regenerate();
                if (filterLevel)
                {
                    // This is null when no level is named exactly nameLevel; then no field or
                    // filter is added.
                    ElementId LelevID = new FilteredElementCollector(doc)
                      .OfCategory(BuiltInCategory.OST_Levels)
                      .WhereElementIsNotElementType()
                      .ToElements()
                        .Where(x => x is Level && x.Name == nameLevel)
                      .Select(x => x.Id)
                      .FirstOrDefault();
                    var fields = viewSchedule.Definition
                  .GetSchedulableFields()
                  .Select(x => x)
                  .ToList();
                    if (LelevID != null)
                    {
                        foreach (SchedulableField ssf in viewSchedule.Definition.GetSchedulableFields())
                        {
                            if (ssf.ParameterId.ToString() == "-1002062")
                            {

                                ScheduleField sfield = viewSchedule.Definition.AddField(ssf);
                                sfield.IsHidden = true;
                                // Keeps only rows whose value in this hidden field equals the
                                // level's id.
                                viewSchedule.Definition.AddFilter(new ScheduleFilter(sfield.FieldId, ScheduleFilterType.Equal, LelevID));

                                break;

                            }
                        }

                    }

                }
                else
                {
                    // Without level filtering, the same hidden field is still appended,
                    // unfiltered.
                    foreach (SchedulableField ssf in viewSchedule.Definition.GetSchedulableFields())
                    {
                        if (ssf.ParameterId.ToString() == "-1002062")
                        {
                            ScheduleField sfield = viewSchedule.Definition.AddField(ssf);
                            sfield.IsHidden = true;
                            break;
                        }
                    }
                }
                // The enclosing transaction still has to be committed by the caller.
                t.Commit();

                return viewSchedule;
            }




        }
        /// <summary>
        /// Writes caption row 1, about 0.049 internal units high (5 / 101.6). Column i gets width
        /// ParametersWight[i] / 304.8, caption i and a shared centred style. ParametersWight needs
        /// at least as many entries as there are captions.
        /// </summary>
        private static void SetTwoRow(TableSectionData sectionHeader, List<double> ParametersWight, List<string> ParametersNameTituls)
        {
            TableCellStyle tableCellStyle5 = new TableCellStyle();
            tableCellStyle5.TextSize = 11.338725527250737;
            tableCellStyle5.FontName = "GOST Common";
            tableCellStyle5.FontHorizontalAlignment = HorizontalAlignmentStyle.Center;
            tableCellStyle5.FontVerticalAlignment = VerticalAlignmentStyle.Middle;
            TableCellStyleOverrideOptions tableOverrideOptions1 = new TableCellStyleOverrideOptions();
            tableOverrideOptions1.FontSize = true;
            tableOverrideOptions1.HorizontalAlignment = true;
            tableOverrideOptions1.VerticalAlignment = true;
            // Font size and both alignments are overridden. Border overrides are off, so cell
            // borders stay as they are.
            tableOverrideOptions1.BorderBottomLineStyle = false;
            tableOverrideOptions1.BorderLeftLineStyle = false;
            tableOverrideOptions1.BorderRightLineStyle = false;
            tableOverrideOptions1.BorderTopLineStyle = false;

            sectionHeader.SetRowHeight(1, 5 / 101.6);
            tableCellStyle5.SetCellStyleOverrideOptions(tableOverrideOptions1);

            for (int i = 0; i < ParametersNameTituls.Count; i++)
            {
                sectionHeader.SetColumnWidth(i, ParametersWight[i] / 304.8);
                sectionHeader.SetCellText(1, i, (ParametersNameTituls[i]));
                sectionHeader.SetCellStyle(1, i, tableCellStyle5);

            }

        }
        /// <summary>
        /// Writes title row 0 at the caption row's height and puts the title in cell 0,0 with a
        /// larger centred style. Cells 0 through lastCol of that row are then merged.
        /// </summary>
        private static void SetOneRow(TableSectionData sectionHeader, string name, int lastCol)
        {
            TableCellStyle tableCellStyle5 = new TableCellStyle();
            tableCellStyle5.TextSize = 18.89787587875123;
            tableCellStyle5.FontName = "GOST Common";
            tableCellStyle5.FontHorizontalAlignment = HorizontalAlignmentStyle.Center;
            tableCellStyle5.FontVerticalAlignment = VerticalAlignmentStyle.Middle;
            TableCellStyleOverrideOptions tableOverrideOptions1 = new TableCellStyleOverrideOptions();
            tableOverrideOptions1.FontSize = true;
            tableOverrideOptions1.HorizontalAlignment = true;
            tableOverrideOptions1.VerticalAlignment = true;
            tableOverrideOptions1.BorderBottomLineStyle = false;
            // Unlike the caption row, the left, right and top borders are overridden here too.
            tableOverrideOptions1.BorderLeftLineStyle = true;
            tableOverrideOptions1.BorderRightLineStyle = true;
            tableOverrideOptions1.BorderTopLineStyle = true;

            sectionHeader.SetRowHeight(0, 5 / 101.6);
            tableCellStyle5.SetCellStyleOverrideOptions(tableOverrideOptions1);
            sectionHeader.SetCellText(0, 0, name);
            sectionHeader.SetCellStyle(0, 0, tableCellStyle5);
            sectionHeader.MergeCells(new TableMergedCell(0, 0, 0, lastCol));

        }

    }
}
