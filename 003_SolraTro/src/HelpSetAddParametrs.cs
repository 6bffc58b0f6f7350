/*
 * Keeps named sets of shared-parameter settings for a WinForms dialog in a Revit add-in, storing
 * them as one delimited string through Config and showing them in a DataGridView whose columns
 * hold a check mark, name, group, instance flag, value and value type. GetListInfoSetAddParameters
 * parses the stored string into InfoSetAddParameters objects, and SaveMethod writes the whole list
 * back. After each write, the save, delete and combo-box refresh methods rebuild the caller's list
 * by parsing the stored string again. The grid-filling methods set cells directly and put a marker
 * into the form's Name while they do this, because UpdateListSelectedItems, which keeps the
 * running list of selected parameters, returns at once while that marker is present.
 * Shared-parameter definitions come from the Revit shared parameter file, and a separate history
 * string can pre-check rows.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using GARDELIX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace SolraTro
{
    // ----------класс для хранения набора параметров--------------//
    public class InfoSetAddParameters
    {
        public string nameSet { get; set; } // имя набора спецификаций
        public List<InfoParameterAdd> ListInfoAddPar { get; set; } //  список параметров из набора

        /// <summary>
        /// Stores both references as given; the list is not copied, so later changes to the passed
        /// list show through this set.
        /// </summary>
        public InfoSetAddParameters(string nameSet, List<InfoParameterAdd> ListInfoAddPar)
        {
            this.nameSet = nameSet;
            this.ListInfoAddPar = ListInfoAddPar;
        }//InfoSetAddParameters
    }
    // ----------класс для работы в форме добавления общих параметров--------------

    public static class HelpSetAddParametrs
    {
        // ----------Получение списка настроек параметров--------------
        public static List<InfoSetAddParameters> GetListInfoSetAddParameters()
        {
            List<InfoSetAddParameters> ListInfoSetAddParameters = new List<InfoSetAddParameters>();

            Config config = new Config("");
            string data = config.Read("FrmAddSharedParametersSetParametersJournal", "");
            // Sets are separated by '@'. Inside each set the name comes before '/', parameters are
            // separated by '#', and fields by ';' in the order name, group, instance, value, type,
            // as SaveMethod writes them. An empty stored string splits into one empty piece, which
            // the name check skips, giving an empty list.
            string[] NabArr = data.Split('@');
            foreach (string nab in NabArr)
            {
                string nameNabor = nab.Split('/')[0];
                if (string.IsNullOrEmpty(nameNabor))
                {
                    continue;
                }
                List<InfoParameterAdd> l = new List<InfoParameterAdd>();
                string parData = nab.Split('/')[1];
                // SaveMethod ends every row with '#' and also joins rows with '#', so this split
                // yields empty pieces; e.g. "p1;G;True;5;T##p2;G;False;;#" gives "p1;G;True;5;T",
                // "", "p2;G;False;;" and "", and the empty pieces fail the length check below.
                string[] arParData = parData.Split('#');
                foreach (string par in arParData)
                {
                    string[] arRow = par.Split(';');

                    if (arRow.Length > 1)
                    {
                        string name = arRow[0];
                        string group = arRow[1];
                        string strInstanse = arRow[2];
                        bool instanse = false;
                        // The flag was written by concatenating a bool, so only the exact text
                        // "True" makes an instance parameter; anything else stays false.
                        if (strInstanse == "True")
                            instanse = true;
                        string valueParametr = "";
                        // Value and type are optional trailing fields; when they are missing they
                        // default to empty strings.
                        if (arRow.Length > 3)
                            valueParametr = arRow[3];

                        string parType = "";
                        if (arRow.Length > 4)
                            parType = arRow[4];

                        l.Add(new InfoParameterAdd(name, group, instanse, valueParametr, parType));
                    }//if
                }//parData
                // A set is added even when none of its pieces parsed into a parameter, leaving it
                // with an empty list.
                ListInfoSetAddParameters.Add(new InfoSetAddParameters(nameNabor, l));
            }//Data
            return ListInfoSetAddParameters;
        }//GetListInfoSetAddParameters

        // ----------Сохранение набора параметров через DataGridView--------------
        public static void SaveListInfoSetAddParameters(string newNabor, DataGridView dgv1, ref List<InfoSetAddParameters> ListInfoSetAddParameters,
            ComboBox cbx
            , List<InfoParameterAdd> ListInfoSelectedRow
            )
        {
            // Validation runs before anything changes: an empty name or an empty tracked selection
            // shows a message and leaves the list and storage untouched.
            if (newNabor == "")
            {
                MessageBox.Show(TR.GT("Имя набора параметров не введено"));
                return;
            }

            // The emptiness check uses the tracked selection list, not the grid, so parameters
            // selected earlier and now hidden by a filter still count.
            int RowCount = ListInfoSelectedRow.Count;

            if (RowCount == 0)
            {
                MessageBox.Show(TR.GT("Не были выбраны параметры для набора параметров"));
                return;
            }

            // Names match exactly and case-sensitively. On Yes the first set with this name is
            // removed so the new one replaces it; on No nothing is saved.
            if (ListInfoSetAddParameters.Where(x => x.nameSet == newNabor).Count() != 0)
            {
                var msgResult = MessageBox.Show(TR.GT("Набор ") + newNabor + TR.GT(" уже существует. Перезаписать?"), TR.GT("Сообщение"), MessageBoxButtons.YesNo);
                if (msgResult == DialogResult.Yes)
                {
                    var itemToRemove = ListInfoSetAddParameters.Where(x => x.nameSet == newNabor).Select(x => x).FirstOrDefault();
                    ListInfoSetAddParameters.Remove(itemToRemove);
                }
                if (msgResult == DialogResult.No)
                {
                    return;
                }
            }

            List<InfoParameterAdd> ListInfoAddPar = new List<InfoParameterAdd>();

            // получаем список выбранных параметров
            for (int y = 0; y < dgv1.RowCount; y++)
            {
                if (dgv1.Rows[y].Cells[0].Value != null)
                {
                    string chekname = dgv1.Rows[y].Cells[0].Value.ToString();
                    // Cell 0 is the check column, compared as text so a boxed true and the string
                    // "True" both count. Columns 1 to 5 are read as name, group, instance, value
                    // and type.
                    if (chekname == "True")
                    {
                        string name = dgv1.Rows[y].Cells[1].Value as string;
                        string group = dgv1.Rows[y].Cells[2].Value as string;
                        bool instanse = false;
                        string valueParametr = dgv1.Rows[y].Cells[4].Value as string;
                        if (dgv1.Rows[y].Cells[3].Value != null)
                            if (dgv1.Rows[y].Cells[3].Value.ToString() == "True")
                                instanse = true;
                        string parType = dgv1.Rows[y].Cells[5].Value as string;

                        // A value type is kept only when a value is present; a row with no value
                        // is saved with an empty type.
                        if (string.IsNullOrEmpty(valueParametr))
                            parType = "";

                        ListInfoAddPar.Add(new InfoParameterAdd(name, group, instanse, valueParametr, parType));
                    }//if            
                }
            }//for

            // Selected parameters whose rows are hidden by the filter are taken from the tracked
            // selection list.
            foreach (InfoParameterAdd sel in ListInfoSelectedRow)
            {
                // Rows are matched by name only. A selected parameter whose row is visible was
                // already handled by the grid loop, so it is added there only if its box is
                // checked.
                bool inGrid = dgv1.Rows.Cast<DataGridViewRow>().Any(r => (r.Cells[1].Value as string) == sel.name);
                if (!inGrid && !ListInfoAddPar.Any(x => x.name == sel.name))
                    ListInfoAddPar.Add(new InfoParameterAdd(sel.name, sel.group, sel.instanse, sel.value,
                        string.IsNullOrEmpty(sel.value) ? "" : sel.valueType));
            }

            // The new set goes to the end of the list, so an overwritten set moves from its old
            // position to last.
            InfoSetAddParameters InfoSetTempAddParameters = new InfoSetAddParameters(newNabor, ListInfoAddPar);
            ListInfoSetAddParameters.Add(InfoSetTempAddParameters);

            //Сохранение набора спецификации в базу
            SaveMethod(ListInfoSetAddParameters);
            MessageBox.Show(TR.GT("Набор ") + newNabor + TR.GT(" сохранен в базе проекта"));
            // Parses the stored string again into a fresh list and assigns it through ref, so the
            // caller's list becomes what was actually written, and the combo box is refilled from
            // it.
            UpdateListSchedSets(cbx, ref ListInfoSetAddParameters);
        }// SaveListInfoSetAddParameters

        //---------Сохранение набора параметров-------------//
        public static void SaveMethod(List<InfoSetAddParameters> ListInfoSetAddParameters)
        {
            // Builds the format GetListInfoSetAddParameters reads. Example: set "A" with p1 (group
            // G, instance, value 5, type T) and p2 (group G, not instance, no value or type)
            // becomes "A/p1;G;True;5;T##p2;G;False;;#"; the next set follows after '@'.
            string data = "";
            foreach (InfoSetAddParameters nab in ListInfoSetAddParameters)
            { 
                string nm = nab.nameSet;
                string parametrsSeParameters = "";
                foreach (InfoParameterAdd r in nab.ListInfoAddPar)
                { 
                    string name = r.name;
                    string gr = r.group;
                    bool inst = r.instanse;
                    string val = r.value;
                    string parType = r.valueType;
                    // The bool is concatenated as "True" or "False", the exact text the reader
                    // compares against; null fields become empty text.
                    string row = name + ";" + gr + ";" + inst + ";" + val + ";" + parType + "#";
                    if (string.IsNullOrEmpty(parametrsSeParameters))
                        parametrsSeParameters = row;
                    else
                        parametrsSeParameters = parametrsSeParameters + "#" + row;
                }               
                if (string.IsNullOrEmpty(data))
                    data = nm + "/" + parametrsSeParameters;
                else
                    data = data + "@" + nm + "/" + parametrsSeParameters;
            }
            Config config = new Config("");
            // The string is built from the full list passed in, so every set that should be kept
            // must be in that list.
            config.Write("FrmAddSharedParametersSetParametersJournal", data);
        }//SaveMethod

        //---------Обновление комбобокса со списком имен наборов-------------//
        public static void UpdateListSchedSets(ComboBox cbx, ref List<InfoSetAddParameters> ListInfoSetAddParameters)
        {
            // The list is read back from storage rather than taken from memory, so unsaved changes
            // to the caller's list are discarded here.
            ListInfoSetAddParameters = GetListInfoSetAddParameters();
            cbx.Items.Clear();
            // Combo-box items follow the stored order of the sets.
            cbx.Items.AddRange(ListInfoSetAddParameters.Select(x => x.nameSet).ToList().ToArray());
        }//UpdateListSchedSets

        //---------Удалить набор параметров-------------//
        public static void DeleteSet(string newNabor, ref List<InfoSetAddParameters> ListInfoSetAddParameters, ComboBox cbx)
        {
            // Only an empty name is rejected with a message; a name that matches no set is ignored
            // silently.
            if (newNabor == "")
            {
                MessageBox.Show(TR.GT("Имя набора спецификаций не введено"));
                return;
            }

            // Only the first set with this name is removed.
            var itemToRemove = ListInfoSetAddParameters.Where(x => x.nameSet == newNabor).Select(x => x).FirstOrDefault();
            if (itemToRemove != null)
            {
                ListInfoSetAddParameters.Remove(itemToRemove);
                // The shortened list is saved, then reloaded into the caller's list and the combo
                // box, and only after that is the combo text cleared.
                SaveMethod(ListInfoSetAddParameters);
                UpdateListSchedSets(cbx, ref ListInfoSetAddParameters);
                cbx.Text = "";
                MessageBox.Show(TR.GT("Набор ") + newNabor + TR.GT(" удален из базы проекта"));
            }
        }//DeleteSet

        //---------Обновление DataGridView-------------//
        public static void UpdateDGV(ComboBox cbxListSets, DataGridView dgv1, List<InfoSetAddParameters> ListInfoSetAddParameters, 
            Form form, ref List<InfoParameterAdd> ListInfoSelectedRow, Label label1)
        {

            string startname = form.Name;
            // While the form's Name holds this marker, UpdateListSelectedItems returns at once, so
            // cell writes during the fill cannot change the tracked selection.
            form.Name = "Стоп";
            // Every row is cleared first, so rows not in the chosen set end up unchecked with no
            // group, value or type.
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                dgv1.Rows[i].Cells[0].Value = false;
                dgv1.Rows[i].Cells[2].Value = null;
                dgv1.Rows[i].Cells[3].Value = false;
                dgv1.Rows[i].Cells[5].Value = null;
                dgv1.Rows[i].Cells[4].Value = null;
            }

            // The set is looked up by the combo box's current text. If none matches, the grid
            // stays cleared, and the recount at the end drops every visible row from the tracked
            // selection.
            InfoSetAddParameters infoNab = ListInfoSetAddParameters.Where(
                x => x.nameSet == cbxListSets.Text).Select(x => x).FirstOrDefault();

            if (infoNab != null)
            {
                foreach (InfoParameterAdd infoPar in infoNab.ListInfoAddPar)
                {
                    for (int i = 0; i < dgv1.Rows.Count; i++)
                    {
                        // Parameters of the set that have no row in the grid, for example because
                        // they are filtered out, are skipped silently.
                        if (infoPar.name == dgv1.Rows[i].Cells[1].Value.ToString())
                        {
                            dgv1.Rows[i].Cells[0].Value = true;

                            // Group and type are written only when they appear in the valid-name
                            // lists, so unknown stored text leaves those combo cells empty. The
                            // value is always written.
                            if (HelpAddParameters.validGroupsNames.Contains(infoPar.group))
                                dgv1.Rows[i].Cells[2].Value = infoPar.group;

                            if (infoPar.instanse)
                            {
                                dgv1.Rows[i].Cells[3].Value = true;
                            }
                            else
                            {
                                dgv1.Rows[i].Cells[3].Value = false;
                            }
                            dgv1.Rows[i].Cells[4].Value = infoPar.value;
                            if (HelpAddParameters.validTypesNames.Contains(infoPar.valueType))
                                dgv1.Rows[i].Cells[5].Value = infoPar.valueType;
                        }
                    }
                }
            }
            // The name is restored before the recount; otherwise UpdateListSelectedItems would see
            // the marker and do nothing.
            form.Name = startname;
            UpdateListSelectedItems(dgv1, ref ListInfoSelectedRow, form, label1);
        }//UpdateDGV

        //---------Очистить все выбранное-------------//
        public static void ClearAllSelect(DataGridView dgv1, Form form)
        {
            // Uses the same form-name marker as UpdateDGV. Unlike that method, it does not recount
            // the tracked selection afterwards, and it sets the value cell to an empty string
            // instead of null.
            string startname = form.Name;
            form.Name = "Стоп";
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                dgv1.Rows[i].Cells[0].Value = false;
                dgv1.Rows[i].Cells[2].Value = null;
                dgv1.Rows[i].Cells[3].Value = false;
                dgv1.Rows[i].Cells[4].Value = "";
                dgv1.Rows[i].Cells[5].Value = null;
            }
            form.Name = startname;
        }//ClearAllSelect

        //---------Скрыть неутвержденные-------------//
        public static void HideUnCheckPar(DataGridView dgv1, CheckBox checkBox1,
            List<string> AllSharedParametrsNames, List<InfoParameterAdd> ListInfoParameterAdd, string filterValue, Form form)
        {
            string startName = form.Name;
            form.Name = "Стоп";
            // When the box is checked, the grid is rebuilt from the given parameters only.
            // Otherwise it shows every shared parameter name and checks the rows already listed.
            // In both cases the filter is a case-sensitive substring match on the name.
            if (checkBox1.Checked)
            {
                dgv1.Rows.Clear();
                List<string> ListInfoParameterAddNames = ListInfoParameterAdd.Select(y => y.name).ToList();
                // Filtering AllSharedParametrsNames keeps its order, so rows appear in that order
                // rather than in selection order.
                List<string> ListAllChekParametrsNames = AllSharedParametrsNames.Where(
                    x => ListInfoParameterAddNames.Contains(x)).Select(x => x).ToList();

                int rowIndex = 0;

                if (!string.IsNullOrEmpty(filterValue))
                    ListAllChekParametrsNames = ListAllChekParametrsNames.Where(
                        x => x.Contains(filterValue)).Select(x => x).ToList();
                
                // A separate rowIndex is used because a row is added only on a match; if
                // ListInfoParameterAdd holds the same name twice, that name gets two rows.
                for (int i = 0; i < ListAllChekParametrsNames.Count; i++)
                {
                    for (int j = 0; j < ListInfoParameterAdd.Count; j++)
                    {
                        if (ListAllChekParametrsNames[i] == ListInfoParameterAdd[j].name)
                        {
                            dgv1.Rows.Add();
                            // Each new row gets its combo item lists before its group and type
                            // cells are written.
                            CreateCustomComboBoxDataSouce(rowIndex, HelpAddParameters.validGroupsNames,
                                HelpAddParameters.validTypesNames, dgv1);
                            dgv1.Rows[rowIndex].Cells[0].Value = true;
                            dgv1.Rows[rowIndex].Cells[1].Value = ListInfoParameterAdd[j].name;
                            // Unlike UpdateDGV, group and type are written here without checking
                            // them against the valid-name lists.
                            dgv1.Rows[rowIndex].Cells[2].Value = ListInfoParameterAdd[j].group;

                            bool currInstans = ListInfoParameterAdd[j].instanse;
                            // The instance cell is set only when the flag is true; otherwise it
                            // keeps the new row's default.
                            if (currInstans)
                                dgv1.Rows[rowIndex].Cells[3].Value = true;
                            dgv1.Rows[rowIndex].Cells[4].Value = ListInfoParameterAdd[j].value;
                            dgv1.Rows[rowIndex].Cells[5].Value = ListInfoParameterAdd[j].valueType;
                            rowIndex++;
                        }
                    }
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(filterValue))
                    AllSharedParametrsNames = AllSharedParametrsNames.Where(
                        x => x.Contains(filterValue)).Select(x => x).ToList();

                dgv1.Rows.Clear();
                // Every filtered name gets a row, so the row index equals the list index i.
                for (int i = 0; i < AllSharedParametrsNames.Count; i++)
                {
                    dgv1.Rows.Add();
                    dgv1.Rows[i].Cells[1].Value = AllSharedParametrsNames[i];
                    dgv1.Rows[i].Cells[0].Value = false;
                    CreateCustomComboBoxDataSouce(i, HelpAddParameters.validGroupsNames, 
                        HelpAddParameters.validTypesNames, dgv1);

                    // The first listed entry with this name supplies the row's settings.
                    InfoParameterAdd currPar = ListInfoParameterAdd.Where(x => x.name == 
                    AllSharedParametrsNames[i]).FirstOrDefault();

                    if(currPar != null)
                    {
                        dgv1.Rows[i].Cells[0].Value = true;
                        dgv1.Rows[i].Cells[2].Value = currPar.group;
                        bool currInstans = currPar.instanse;
                        if (currInstans)
                            dgv1.Rows[i].Cells[3].Value = true;
                        dgv1.Rows[i].Cells[4].Value = currPar.value;
                        dgv1.Rows[i].Cells[5].Value = currPar.valueType;
                    }
                }
            }
            // The name is restored only after the rebuild, so the tracked selection is not touched
            // while rows are recreated.
            form.Name = startName;
        }//HideUnCheckPar

        //---------Создание выпадающих списков--------------//
        public static void CreateCustomComboBoxDataSouce(int row, List<string> data, List<string> dataTypeValue, DataGridView dgv1)
        {
            // Gives this row's group and type cells their own BindingSource over the passed lists;
            // columns 2 and 5 are taken as combo-box cells.
            DataGridViewComboBoxCell cell1 = dgv1[2, row] as DataGridViewComboBoxCell;
            cell1.DataSource = new BindingSource(data, null);
            DataGridViewComboBoxCell cell2 = dgv1[5, row] as DataGridViewComboBoxCell;
            cell2.DataSource = new BindingSource(dataTypeValue, null);
        }//CreateCustomComboBoxDataSouce

        //---------Показать историю--------------//
        public static void SetHistoryDGW(DataGridView dgv1, List<string> AllSharedParametrsNames)
        {
            Config config = new Config("");
            // History uses its own key and separators: entries split by '#', fields by '@', in the
            // order name, group, instance, value, type.
            string DataHisrotyParameters = config.Read("FrmAddSharedParametersdgv1", "");

            string[] arPars = DataHisrotyParameters.Split('#');
            // The grid is rebuilt with one row per shared parameter name, in the given order, so
            // row i holds AllSharedParametrsNames[i].
            dgv1.Rows.Clear();

            // The drop-down shows a sorted copy of the groups, while the validity check below uses
            // the unsorted list, which has the same contents.
            List<string> sortGroup = new List<string>(HelpAddParameters.validGroupsNames);
            sortGroup.Sort();
            
            for (int i = 0; i < AllSharedParametrsNames.Count; i++)
            {
                dgv1.Rows.Add();
                dgv1.Rows[i].Cells[1].Value = AllSharedParametrsNames[i];
                dgv1.Rows[i].Cells[0].Value = false;
                CreateCustomComboBoxDataSouce(i, sortGroup, HelpAddParameters.validTypesNames, dgv1);

                // Every history entry is checked against every row. When several entries share a
                // name, later ones overwrite the cells set by earlier ones, but a true instance
                // flag is never reset.
                foreach (string arPar in arPars)
                {
                    string[] arValue = arPar.Split('@');

                    if (AllSharedParametrsNames[i] == arValue[0])
                    {
                        dgv1.Rows[i].Cells[0].Value = true;

                        if (HelpAddParameters.validGroupsNames.Contains(arValue[1]))
                            dgv1.Rows[i].Cells[2].Value = arValue[1];
                        
                        string parametrGroup = arValue[2];

                        if (parametrGroup == "True")
                        {
                            dgv1.Rows[i].Cells[3].Value = true;
                        }
                        // Value and type are optional trailing fields, and the type is shown only
                        // when it is a valid type name.
                        if (arValue.Length > 3)
                        {
                            string Value = arValue[3];
                            dgv1.Rows[i].Cells[4].Value = Value;
                        }                     
                        if (arValue.Length > 4)
                        {
                            string vt = arValue[4];
                            if (HelpAddParameters.validTypesNames.Contains(vt))
                                dgv1.Rows[i].Cells[5].Value = vt;
                        }
                    }
                }
            }
        }//SetHistoryDGW
        
        //---------Обработка событий DataGridView--------------//
        public static void DgvCurrentCellDirtyStateChanged(DataGridView dgv1, Label label1)
        {
            // Committing on every dirty change moves a check-box click into the cell's Value at
            // once instead of when the cell loses focus, so code reading Cells[...].Value sees the
            // new state.
            if (dgv1.IsCurrentCellDirty)
                dgv1.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }//dgv1_CurrentCellDirtyStateChanged

        //---------Получить перечень параметров из ФОП--------------//
        public static List<Autodesk.Revit.DB.Definition> GetParamatersFromFOP(Document doc, ref int error)
        {
            List<Definition> ParametersFromFOPAll = new List<Definition>();
            // OpenSharedParameterFile returns null when no shared parameter file is set for the
            // Revit application; the caller then gets an empty list with error set to 1.
            DefinitionFile definitionFile = doc.Application.OpenSharedParameterFile();
            if (definitionFile == null)
            {
                MessageBox.Show(TR.GT("Не подключен Файл общих параметров"));
                error = 1;
            }//if
            else
            {
                // Definitions are collected group by group in file order; a name present in two
                // groups appears twice.
                foreach (DefinitionGroup definitionGroup in definitionFile.Groups)
                {
                    foreach (Definition definition in definitionGroup.Definitions)
                    {
                        ParametersFromFOPAll.Add(definition);
                    }//definitionGroup
                }//definitionFile
            }//else            
            
            ParametersFromFOPAll.OrderBy(x => x.Name).ToList();
            return ParametersFromFOPAll;
        }//GetParamatersFromFOP

        //---------Обновить список выбранных--------------//
        public static void UpdateListSelectedItems(DataGridView dgv1, ref List<InfoParameterAdd> ListInfoSelectedRow, Form form, Label label1)
        {
            // если заполняется стартовая форма, тогда выходим
            if (form.Name == "Стоп")
                return;

            // Only rows currently in the grid are examined, so entries for filtered-out parameters
            // stay in the list unchanged.
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                // проверка галочки выбора параметра
                object isCheck = dgv1.Rows[i].Cells[0].Value;
                string namePar = dgv1.Rows[i].Cells[1].Value as string;
                // Rows with no check value or no name are skipped entirely.
                if (isCheck != null && namePar != null)
                {
                    // если отмечен иначе удаляем из списка имя параметра    
                    if (isCheck.ToString() == "True")
                    {
                        // если в списке параметров есть текущий параметр, удаляем его
                        if (ListInfoSelectedRow.Where(x => x.name == namePar).Count() != 0)
                            ListInfoSelectedRow = ListInfoSelectedRow
                                .Where(x => x.name != namePar)
                                .Select(x => x)
                                .ToList();

                        // Добавляем или обновляем значения параметра 
                        string valueGroup = dgv1.Rows[i].Cells[2].Value as string;
                        string valueParametr = "";
                        if (dgv1.Rows[i].Cells[4].Value != null)
                            valueParametr = dgv1.Rows[i].Cells[4].Value.ToString();

                        bool checkInInstanse = false;
                        if (dgv1.Rows[i].Cells[3].Value != null)
                        {
                            // Convert.ToBoolean accepts a boxed bool or the text "True"/"False"; a
                            // null cell leaves the flag false.
                            if (Convert.ToBoolean(dgv1.Rows[i].Cells[3].Value))
                                checkInInstanse = true;
                        }

                        string ValueType = "";
                        if (dgv1.Rows[i].Cells[5].Value != null)
                            ValueType = dgv1.Rows[i].Cells[5].Value.ToString();

                        // The row's old entry was removed just before, so the parameter never
                        // appears twice and moves to the end of the list with its current cell
                        // values.
                        ListInfoSelectedRow.Add(new InfoParameterAdd(namePar, valueGroup, checkInInstanse, valueParametr, ValueType));
                    }//if
                    else
                    {
                        // Unchecking removes every entry with this name. Each removal builds a new
                        // list and assigns it through ref, so the caller's variable sees the
                        // result.
                        if (ListInfoSelectedRow.Where(x => x.name == namePar).Count() != 0)
                            ListInfoSelectedRow = ListInfoSelectedRow.Where(x => x.name != namePar).Select(x => x).ToList();
                    }
                }//if == null
            }//for
            // The label shows the count of tracked selections, or empty text when nothing is
            // selected.
            if (ListInfoSelectedRow.Count != 0)
                label1.Text = TR.GT("Выбрано ") + Convert.ToString(ListInfoSelectedRow.Count) + TR.GT(" параметров.");
            else
                label1.Text = "";
        }//UpdateListSelectedItems

    }//HelpSetAddParametrs
}
