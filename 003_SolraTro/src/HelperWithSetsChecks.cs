/*
 * Manages named sets of checks that are stored in the XML file in the folder path. Each set is a
 * list of filter-name and condition-name pairs. A ComboBox lists the set names, and a DataGridView
 * edits the pairs of one set, with column 0 for the filter and column 1 for the condition, each
 * shown as a combobox cell. Every method reloads the whole model from the file and, where it
 * changes something, writes the whole model back, so nothing is kept between calls. GetElements
 * runs one pair against a Revit document: it applies the named filter, caches the result under the
 * filter's name, and then applies the named condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SolraTro
{
    public class HelperWithSetsChecks
    {
        /// <summary>
        /// Refills the set-name combobox from the file. The previous text is kept if that name
        /// still exists; otherwise the first name is chosen. With no sets, the items are cleared
        /// but Text is left as it was.
        /// </summary>
        public static void FillComboboxSetsChecks(ComboBox combobox, string path)
        {
            string selectedItem = combobox.Text;
            ModelChecksDorriTia allInfo = WorkWithXML.GetModelChecksDorriTia(path);
            combobox.Items.Clear();
            if (allInfo.ListChecks.Count > 0)
            {
                List<string> listNamesSets = allInfo.ListChecks.Select(x => x.nameCheck).ToList();
                // The names are sorted with NameComparer, not the default string order. The choice
                // of the first name below depends on this order.
                listNamesSets.Sort(new NameComparer());
                combobox.Items.AddRange(listNamesSets.ToArray());
                if (listNamesSets.Contains(selectedItem))
                    combobox.Text = selectedItem;
                else
                if (listNamesSets.Count > 0)
                    combobox.Text = listNamesSets[0];
            }
            // The box is resized even when it ends up empty, so its width always follows the
            // current list.
            HelpForms.AutoSizeCombobox(combobox);
        }

        /// <summary>
        /// Removes the named set after a Yes/No confirmation. An unknown name or an empty file does
        /// nothing and shows no message.
        /// </summary>
        public static void DeleteSetChecksFromXML(string path, string nameCheck, ComboBox cbx, DataGridView dgv)
        {
            ModelChecksDorriTia allInfo = WorkWithXML.GetModelChecksDorriTia(path);
            if (allInfo.ListChecks.Count > 0)
            {
                CheckInfo checkInfo = allInfo.ListChecks.Where(x => x.nameCheck == nameCheck).FirstOrDefault();
                if (checkInfo != null)
                {
                    if (MessageBox.Show(TR.GT("Вы действительно хотите набор проверок ") + nameCheck + "?", TR.GT("Сообщение"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        allInfo.ListChecks.Remove(checkInfo);
                        WorkWithXML.SaveXML(path, allInfo);
                        // After the save, the combobox is refilled and cleared. SelectSetChecks is
                        // called with an empty name, which empties the grid without showing a
                        // not-found message.
                        FillComboboxSetsChecks(cbx, path);
                        cbx.Text = "";
                        SelectSetChecks("", dgv, path);
                        MessageBox.Show(TR.GT("Набор проверок ") + nameCheck + TR.GT(" был удален из XML!"));
                    }
                }

            }
        }

        /// <summary>
        /// Creates, copies or renames a set through FrmAddNewSetChecks, whose text box starts with
        /// nameSet. When copy is false and a set named nameSet exists, the entered name renames it.
        /// Otherwise a new set is added, holding the copied pairs in copy mode and no pairs when
        /// not copying.
        /// </summary>
        public static void AddNewSetChecksInXML(string path, ComboBox cbx, string nameSet, bool copy)
        {
            ModelChecksDorriTia allInfo = WorkWithXML.GetModelChecksDorriTia(path);
            List<MappngCheck> ListMappngChecks = new List<MappngCheck>();
            if (copy)
            {
                CheckInfo checkInfoCopy = allInfo.ListChecks.Where(x => x.nameCheck == nameSet).FirstOrDefault();
                if (checkInfoCopy != null)
                    ListMappngChecks = checkInfoCopy.ListMappngChecks;
                nameSet += "_копия1";
            }
            FrmAddNewSetChecks frmAddNewSetChecks = new FrmAddNewSetChecks(nameSet);
            frmAddNewSetChecks.ShowDialog();
            // go stays false when the dialog is closed without confirming, and then nothing is
            // changed.
            if (!frmAddNewSetChecks.go)
                return;
            string nameCheck = frmAddNewSetChecks.tbxNameCheck.Text;
            if (string.IsNullOrEmpty(nameCheck))
            {
                MessageBox.Show(TR.GT("Не введено имя проверки!"));
                return;
            }
            if (allInfo.ListChecks.Count > 0)
            {
                CheckInfo checkInfo = allInfo.ListChecks.Where(x => x.nameCheck == nameCheck).FirstOrDefault();
                // The replace prompt appears only when the entered name belongs to another set.
                // Example: nameSet "A", copy false, the user types "B", and "B" exists: after Yes,
                // "B" is removed and saved, and then "A" is renamed to "B" below. If the user
                // keeps "A" unchanged, there is no prompt, and "A" is renamed to itself.
                if (checkInfo != null && (copy || nameCheck != nameSet))
                {
                    if (MessageBox.Show(TR.GT("Набор проверок ") + nameCheck + TR.GT(" уже существует. Вы действительно хотите его заменить?"), TR.GT("Сообщение"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        allInfo.ListChecks.Remove(checkInfo);
                        WorkWithXML.SaveXML(path, allInfo);
                    }
                    else
                        return;
                }
            }
            // In copy mode nameSet already carries the "_копия1" suffix. The rename branch is
            // skipped in copy mode, so the copy is always added as a new set.
            if (!copy && !string.IsNullOrEmpty(nameSet))
            {
                CheckInfo checkInfoEx = allInfo.ListChecks.Where(x => x.nameCheck == nameSet).FirstOrDefault();
                if (checkInfoEx != null)
                {
                    checkInfoEx.nameCheck = nameCheck;
                    WorkWithXML.SaveXML(path, allInfo);
                    FillComboboxSetsChecks(cbx, path);
                    MessageBox.Show(TR.GT("Набор проверок ") + nameSet + TR.GT(" был переименован в " + nameCheck));
                    return;
                }
            }

            // Reached for a new name with an empty nameSet, for any copy, or when nameSet names no
            // existing set. The combobox is refilled and then pointed at the new name.
            CheckInfo checkInfo_ = new CheckInfo();
            checkInfo_.ListMappngChecks = ListMappngChecks;
            checkInfo_.nameCheck = nameCheck;
            allInfo.ListChecks.Add(checkInfo_);
            WorkWithXML.SaveXML(path, allInfo);
            FillComboboxSetsChecks(cbx, path);
            cbx.Text = nameCheck;
            MessageBox.Show(TR.GT("Набор проверок ") + nameCheck + TR.GT(" был добавлен в XML!"));
        }

        /// <summary>
        /// Replaces the named set's pairs with the current grid contents. The set must already
        /// exist in the file; otherwise the not-found message is shown and nothing is written.
        /// </summary>
        public static void SaveSetChecksInXML(string path, string nameCheck, DataGridView dgv)
        {
            ModelChecksDorriTia allInfo = WorkWithXML.GetModelChecksDorriTia(path);

            // When the file has no sets at all, nothing is saved and the not-found message is
            // shown.
            if (allInfo.ListChecks.Count > 0)
            {
                CheckInfo checkInfo = allInfo.ListChecks.Where(x => x.nameCheck == nameCheck).FirstOrDefault();
                if (checkInfo == null)
                {
                    MessageBox.Show(TR.GT("Набор проверок ") + nameCheck + TR.GT(" не был найден в XML! Сперва создайте его!"));
                    return;
                }
                List<MappngCheck> ListMappngChecks = new List<MappngCheck>();
                for (int i = 0; i < dgv.RowCount; i++)
                {
                    try
                    {
                        // Cells are read with "as string", so an empty cell gives a null name. A
                        // row whose reading throws is left out of the saved list.
                        string nameFilter = dgv.Rows[i].Cells[0].Value as string;
                        string nameCondition = dgv.Rows[i].Cells[1].Value as string;
                        ListMappngChecks.Add(new MappngCheck(nameFilter, nameCondition));
                    }
                    catch
                    {
                    }
                }
                // The whole list is replaced, so rows deleted from the grid also disappear from
                // the file.
                checkInfo.ListMappngChecks = ListMappngChecks;
                WorkWithXML.SaveXML(path, allInfo);
            }
            else
            {
                MessageBox.Show(TR.GT("Набор проверок ") + nameCheck + TR.GT(" не был найден в XML! Сперва создайте его!"));
                return;
            }
            MessageBox.Show(TR.GT("Набор проверок ") + nameCheck + TR.GT(" был сохранен в XML!"));
        }

        /// <summary>
        /// Loads the pairs of the named set into the grid. The grid is cleared first, so it is
        /// always left empty when the name is empty, when the file has no sets, or when the name is
        /// not found.
        /// </summary>
        public static void SelectSetChecks(string nameCheck, DataGridView dgv, string path)
        {
            dgv.Rows.Clear();

            ModelChecksDorriTia allInfo = WorkWithXML.GetModelChecksDorriTia(path);

            List<string> listNamesFilters = allInfo.ListFilters.Select(x => x.name).ToList();
            listNamesFilters.Sort();
            List<string> listNamesCond = allInfo.ListConditions.Select(x => x.name).ToList();
            listNamesCond.Sort();

            if (allInfo.ListChecks.Count > 0)
            {
                CheckInfo check = allInfo.ListChecks.Where(x => x.nameCheck == nameCheck).FirstOrDefault();
                // An empty name is treated as "no set selected" and leaves the grid empty without
                // a message. Only a non-empty name that matches no set shows the not-found
                // message.
                if (check == null || string.IsNullOrEmpty(nameCheck))
                {
                    if (check == null && !string.IsNullOrEmpty(nameCheck))
                    {
                        MessageBox.Show(TR.GT("Набор проверок ") + nameCheck + TR.GT(" не был найден в XML! Сперва создайте его!"));
                        return;
                    }
                }
                else
                {
                    int i = 0;
                    foreach (MappngCheck mappngCheck in check.ListMappngChecks)
                    {
                        string nameFilter = mappngCheck.nameFilter;
                        string nameCondition = mappngCheck.nameCondition;
                        // Pairs whose filter or condition name no longer exists in the file are
                        // skipped. i counts only the rows actually added, so it always matches the
                        // index of the last added row.
                        if (listNamesFilters.Contains(nameFilter) && listNamesCond.Contains(nameCondition))
                        {
                            dgv.Rows.Add();
                            // Each cell gets its combobox list before its value is set, so the
                            // value is one of the names offered in that cell.
                            HelpForms.CreateCustomComboBoxDataSouce(0, i, listNamesFilters, dgv);
                            dgv.Rows[i].Cells[0].Value = nameFilter;
                            HelpForms.CreateCustomComboBoxDataSouce(1, i, listNamesCond, dgv);
                            dgv.Rows[i].Cells[1].Value = nameCondition;
                            i++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends an empty row whose two combobox cells offer all filter names and all condition
        /// names. The row is added only when at least one filter and at least one condition exist.
        /// </summary>
        public static void AddNewRow(DataGridView dgv, string path)
        {
            ModelChecksDorriTia allInfo = WorkWithXML.GetModelChecksDorriTia(path);
            List<string> listNamesFilters = allInfo.ListFilters.Select(x => x.name).ToList();
            listNamesFilters.Sort();
            List<string> listNamesCond = allInfo.ListConditions.Select(x => x.name).ToList();
            listNamesCond.Sort();

            if (listNamesFilters.Count > 0 && listNamesCond.Count > 0)
            {
                int index = dgv.Rows.Add();
                HelpForms.CreateCustomComboBoxDataSouce(0, index, listNamesFilters, dgv);
                HelpForms.CreateCustomComboBoxDataSouce(1, index, listNamesCond, dgv);
            }
            else
            {
                MessageBox.Show(TR.GT("Сперва создайте как минимум один фильтр и одно условие!"));
            }
        }

        public static void DeleteRow(DataGridView dgv, string path)
        {
            List<DataGridViewRow> ListDelitingRow = dgv.SelectedRows.Cast<DataGridViewRow>().ToList();
            List<int> ListIndexDelitingRow = ListDelitingRow.Select(x => x.Index).ToList();
            // Selected rows are removed from the highest index down, so each removal leaves the
            // indices still waiting untouched. Example: with rows 1 and 3 selected, 3 is removed
            // first and then 1. Removing 1 first would move the old row 3 to index 2.
            ListIndexDelitingRow.Sort();
            ListIndexDelitingRow.Reverse();
            foreach (int index in ListIndexDelitingRow)
                dgv.Rows.RemoveAt(index);
        }

        /// <summary>
        /// Runs one filter and condition pair. It returns the elements for which FilterElements,
        /// given goodCond, keeps the condition's result. ListElemsGood is set to the elements the
        /// filter found, even when the condition is missing. A missing filter, a missing condition,
        /// or, when messages is true, an empty result gives an empty list and a message box.
        /// </summary>
        public static List<Autodesk.Revit.DB.Element> GetElements(bool allModel, MappngCheck mappngCheck, Autodesk.Revit.DB.Document doc, string path, bool goodCond,
            string nameView, ref List<CashCheck> ListCash, bool messages, out List<Autodesk.Revit.DB.Element> ListElemsGood, bool showProgBar)
        {
            ListElemsGood = new List<Autodesk.Revit.DB.Element>();
            ModelChecksDorriTia allInfo = WorkWithXML.GetModelChecksDorriTia(path);
            var filter = allInfo.ListFilters.Where(x => x.name == mappngCheck.nameFilter).ToList().FirstOrDefault();
            if (filter != null)
            {
                FilterElementsHelper filterElementsHelper = new FilterElementsHelper();

                // ListCash is kept by the caller across calls, so later pairs that use the same
                // filter name reuse the element list found the first time and do not query the
                // document again.
                CashCheck cashcheck = ListCash.Where(x => x.filter.name == filter.name).FirstOrDefault();

                if (cashcheck != null)
                    ListElemsGood = cashcheck.ListElByfilter;
                else
                {
                    ListElemsGood = filterElementsHelper.GetElementsByFilter(allModel, filter, doc, true, nameView, showProgBar);
                    ListCash.Add(new CashCheck(filter, ListElemsGood));
                }

                // With messages false, an empty filter result is not reported and the condition is
                // still applied to it.
                if (ListElemsGood.Count == 0 & messages)
                {
                    MessageBox.Show(TR.GT("По фильтру ") + mappngCheck.nameFilter + TR.GT(" не было найдено ни одного элемента!"));
                    return new List<Autodesk.Revit.DB.Element>();
                }

                var cond = allInfo.ListConditions.Where(x => x.name == mappngCheck.nameCondition).ToList().FirstOrDefault();
                // The missing-condition message is shown whatever the messages flag is.
                if (cond == null)
                {
                    MessageBox.Show(TR.GT("Условие ") + mappngCheck.nameCondition + TR.GT(" не было найдено в XML!"));
                    return new List<Autodesk.Revit.DB.Element>();
                }
                List<Autodesk.Revit.DB.Element> FilterElements = filterElementsHelper.FilterElements(ListElemsGood, cond, goodCond, TR.GT("Проверка условия - ") + cond.name, showProgBar, doc);
                if (FilterElements.Count == 0 & messages)
                {
                    MessageBox.Show(TR.GT("По условию ") + mappngCheck.nameCondition + TR.GT(" не было найдено ни одного элемента!"));
                    return new List<Autodesk.Revit.DB.Element>();
                }
                else
                    return FilterElements;
            }
            else
            {
                MessageBox.Show(TR.GT("Фильтр ") + mappngCheck.nameFilter + TR.GT(" не был найден в XML!"));
                return new List<Autodesk.Revit.DB.Element>();
            }
        }

        /// <summary>
        /// Rebuilds every row's combobox lists after filters or conditions have changed, keeping
        /// each row's names where they still exist. A name that was removed leaves its cell empty.
        /// If either list is empty, the grid is left unchanged.
        /// </summary>
        public static void UpdateFiltersAndConds(DataGridView dgv, string path)
        {
            ModelChecksDorriTia allInfo = WorkWithXML.GetModelChecksDorriTia(path);

            List<string> listNamesFilters = allInfo.ListFilters.Select(x => x.name).ToList();
            listNamesFilters.Sort();
            List<string> listNamesCond = allInfo.ListConditions.Select(x => x.name).ToList();
            listNamesCond.Sort();

            if (listNamesFilters.Count > 0 && listNamesCond.Count > 0)
            {
                List<DataGridViewRow> ListDataGridViewRow = dgv.Rows.Cast<DataGridViewRow>().ToList();
                foreach (DataGridViewRow row in ListDataGridViewRow)
                {
                    string filer = row.Cells[0].Value as string;
                    string cond = row.Cells[1].Value as string;
                    // The values are emptied before the lists are replaced, so no cell holds a
                    // name that may be missing from its new list. The old names are restored only
                    // after checking that they still exist.
                    row.Cells[0].Value = "";
                    row.Cells[1].Value = "";

                    HelpForms.CreateCustomComboBoxDataSouce(0, row.Index, listNamesFilters, dgv);
                    HelpForms.CreateCustomComboBoxDataSouce(1, row.Index, listNamesCond, dgv);

                    if (listNamesFilters.Contains(filer))
                        row.Cells[0].Value = filer;
                    if (listNamesCond.Contains(cond))
                        row.Cells[1].Value = cond;
                }
            }
        }
    }
}
