/*
 * Maps the parameters of an open family document to shared parameters from the application's
 * shared parameter file, then adds the chosen shared parameters to the family and loads it into
 * the project. The constructor collects every shared parameter definition in name order and checks
 * the first radio button, which fills the grid through UpdateDGV. Each grid row is one
 * non-ElementId family parameter with its current value and a combo box of same-typed shared
 * parameters, preselected from mappings saved in the config under the form's name. The OK button
 * saves or renames the family, runs AddParameters and loads the result into the project. Closing
 * writes the form position and the chosen mappings back to the config and closes the family
 * document without saving.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LannoVo
{
    public partial class FrmAddFamiliesDorriTia : BimForm
    {
        #region  Данные

        /// <summary>
        /// Family document being edited; UpdateDGV and AddParameters read it, and it is closed
        /// without saving when the form closes.
        /// </summary>
        private Document _doc;
        /// <summary>
        /// Project document that the finished family is loaded into.
        /// </summary>
        private Document _projectDoc;

        // Список общих параметров Revit
        List<string> AllSharedParametrsNames;
        /// <summary>
        /// Shared parameter definitions in name order; each row's combo list and the config lookup
        /// draw only on this list.
        /// </summary>
        List<Definition> AllSharedParametrs;

        // Список старых параметров
        List<string> OldParametersNames;
        /// <summary>
        /// OldParametersNames, OldParametersValues and OldParameters are parallel lists: index m in
        /// each describes grid row m.
        /// </summary>
        List<string> OldParametersValues;
        List<ForgeTypeId> OldParameters;

        /// <summary>
        /// Semicolon-separated parameter names shown when the recommended-parameters button is
        /// checked.
        /// </summary>
        string _bsParameters;
        #endregion 

        #region Конструктор

        // Конструктор
        public FrmAddFamiliesDorriTia(Document projectDoc, Document familydoc, string bsParameters)
        {
            // InitializeComponent must run first, because the lines below set texts and the
            // checked state on its controls.
            InitializeComponent();
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(Form1_KeyDown);

            this._doc = familydoc;
            this._projectDoc = projectDoc;

            _bsParameters = bsParameters;


            // Translate runs before the early return below, so the labels are set even when no
            // shared parameter file is connected.
            Translate();

            AllSharedParametrsNames = new List<string>();
            AllSharedParametrs = new List<Definition>();

            // Параметры из файлов общих параметров
            List<Definition> AllParametrs = new List<Definition>();

            // Параметры старые
            DefinitionFile sharedParameterFile = _doc.Application.OpenSharedParameterFile();
            // Without a shared parameter file the constructor stops here, so no radio button is
            // checked, the grid stays empty and the name box keeps its designer text.
            if (sharedParameterFile == null)
            {
                MessageBox.Show(TR.GT("Не подключен файл общих параметров. Подключите его к проекту."));
                return;
            }
            foreach (DefinitionGroup dG in sharedParameterFile.Groups)
            {
                foreach (Definition item in dG.Definitions)
                {
                    AllSharedParametrsNames.Add(item.Name);
                    AllParametrs.Add(item);
                }
            }
            // Sorting the names and then gathering the definitions for each name puts
            // AllSharedParametrs in name order, which the combo lists rely on.
            AllSharedParametrsNames.Sort();
            foreach (var item in AllSharedParametrsNames)
            {
                foreach (var item1 in AllParametrs)
                {
                    if (item == item1.Name)
                    {
                        AllSharedParametrs.Add(item1);
                    }
                }
            }

            // Setting Checked raises CheckedChanged, which calls UpdateDGV; it must come after
            // AllSharedParametrs is filled, because every combo list is built from it.
            rbt1.Checked = true;

            // Defaults the new family name to the current document title; btnOk_Click compares
            // this text with the file name.
            tbxNameFamily.Text = _doc.Title;
        }


        #region Интерфейс

        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape closes it even while a grid cell has focus.
            if (e.KeyData == Keys.Escape)
            {
                Close();
            }
        }
        private void FindChangeFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            #region TopMost
            GARDELIX.Config conf = new GARDELIX.Config("");
            conf.Write("X", Location.X.ToString());
            conf.Write("Y", Location.Y.ToString());
            #endregion TopMost

            #region Записываем настройки
            // The config value holds entries "familyParam;sharedParam" joined by '!'. For example,
            // "Width;W1!Height;H1" with row Width set to W2 becomes "Width;W2!Height;H1", and a
            // new row Depth set to D1 is appended as "!Depth;D1".
            string fr = conf.Read("FrmAddFamiliesDorriTia", "");
            string[] frs = fr.Split('!');
            int rowCount = dgv1.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                var cell0 = dgv1.Rows[i].Cells[0].Value as string;
                // EditedFormattedValue also catches a combo choice that is still being edited and
                // not yet committed to Value.
                var cell = dgv1.Rows[i].Cells[2].EditedFormattedValue.ToString();
                // Rows left at "Нет" or empty are skipped, so a mapping saved earlier for that
                // parameter stays in the config.
                if (!string.IsNullOrEmpty(cell) && cell != "Нет")
                {
                    bool flag = false;
                    foreach (var item in frs)
                    {
                        var s = item.Split(';');
                        if (s.Length == 2)
                        {
                            string fr_s1 = s[0];
                            string fr_s2 = s[1];
                            if (fr_s1 == cell0)
                            {
                                fr = fr.Replace(fr_s1 + ";" + fr_s2, cell0 + ";" + cell);
                                flag = true;
                                break;
                            }
                        }
                    }
                    if (!flag)
                    {
                        if (fr == "")
                        {
                            fr = cell0 + ";" + cell;
                        }
                        else
                        {
                            fr += "!" + cell0 + ";" + cell;
                        }
                    }
                }
            }
            conf.Write("FrmAddFamiliesDorriTia", fr);
            #endregion
            // Closes the family document without saving; after OK, the saved file already holds
            // the changes.
            _doc.Close(false);
        }

        //Выгрузить данные о семействе в ДГВ
        private void UpdateDGV()
        {
            // The grid and the three parallel lists are rebuilt from scratch on every call, so
            // switching radio buttons never leaves old rows behind.
            dgv1.Rows.Clear();
            OldParametersNames = new List<string>();
            OldParametersValues = new List<string>();
            OldParameters = new List<ForgeTypeId>();

            FamilyParameterSet parametrs = _doc.FamilyManager.Parameters;

            if (rbt1.Checked)
            {
                // In recommended mode the outer loop runs over the listed names, so rows follow
                // the order of _bsParameters, and a listed name the family lacks produces no row.
                string[] bsP = _bsParameters.Split(';');

                if (bsP.Length > 0)
                {
                    foreach (var bsParameter in bsP)
                    {
                        foreach (FamilyParameter oldparameter in parametrs)
                        {
                            // ElementId parameters are left out in both modes, so they never get a
                            // row.
                            if (oldparameter.StorageType != StorageType.ElementId)
                            {
                                if (oldparameter.Definition.Name == bsParameter)
                                {
                                    OldParametersNames.Add(bsParameter);

                                    // Non-string values use AsValueString, which gives the display
                                    // text; text parameters use AsString.
                                    if (oldparameter.StorageType != StorageType.String)
                                    {
                                        OldParametersValues.Add(_doc.FamilyManager.CurrentType.AsValueString(oldparameter));
                                    }
                                    else
                                    {
                                        OldParametersValues.Add(_doc.FamilyManager.CurrentType.AsString(oldparameter));
                                    }


                                    // The data type is stored so that only shared parameters of
                                    // the same type are offered for this row.
                                    OldParameters.Add(oldparameter.Definition.GetDataType());
                                }
                            }
                        }
                    }
                }
            }

            if (rbt2.Checked)
            {
                // Наполняем таблицу всеми параметрами
                foreach (FamilyParameter familyParam in parametrs)
                {
                    if (familyParam.StorageType != StorageType.ElementId)
                    {
                        OldParametersNames.Add(familyParam.Definition.Name);
                        if (familyParam.StorageType != StorageType.String)
                        {
                            OldParametersValues.Add(_doc.FamilyManager.CurrentType.AsValueString(familyParam));
                        }
                        else
                        {
                            OldParametersValues.Add(_doc.FamilyManager.CurrentType.AsString(familyParam));
                        }

                        OldParameters.Add(familyParam.Definition.GetDataType());
                    }

                }
            }


            // All rows are added first so that the loop below can address each one by index.
            for (int i1 = 0; i1 < OldParametersNames.Count; i1++)
            {
                dgv1.Rows.Add();
            }
            // сопоставление существующих параметров
            for (int m = 0; m < OldParametersNames.Count; m++)
            {
                dgv1.Rows[m].Cells[0].Value = OldParametersNames[m];
                dgv1.Rows[m].Cells[1].Value = OldParametersValues[m];
                var mt = OldParameters[m];
                // Shared parameters of the same data type as the family parameter, sorted, with
                // "Нет" at index 0 as the no-mapping choice.
                List<string> lines = new List<string>();
                foreach (var item in AllSharedParametrs)
                {
                    if (item.GetDataType() == mt)
                    {
                        lines.Add(item.Name);
                    }
                }

                lines.Sort();
                lines.Insert(0, "Нет");
                // Each row gets its own data source, because the combo lists differ from row to
                // row.
                CreateCustomComboBoxDataSouce(m, lines);
            }

            //подстановка из конфига
            GARDELIX.Config conf = new GARDELIX.Config("");
            for (int i = 0; i < dgv1.RowCount; i++)
            {
                // Text is the fallback type when the row name is not found, though every row name
                // comes from OldParametersNames.
                ForgeTypeId id = SpecTypeId.String.Text;
                string name_param_family = dgv1.Rows[i].Cells[0].EditedFormattedValue.ToString();
                for (int j = 0; j < OldParametersNames.Count; j++)
                {
                    var name = OldParametersNames[j];
                    var id3 = OldParameters[j];
                    if (name == name_param_family)
                    {
                        id = id3;
                        break ;
                    }
                }

                string frs = conf.Read("FrmAddFamiliesDorriTia", "");
                string[] fr_s = frs.Split('!');
                List<string> fopParams = new List<string>();
                foreach (var fop_param in AllSharedParametrs)
                {
                    if (fop_param.GetDataType() == id)
                    {
                        fopParams.Add(fop_param.Name);
                    }
                }

                foreach (string item in fr_s)
                {
                    var s = item.Split(';');
                    if (s.Length == 2)
                    {
                        string fr_s1 = s[0];
                        string fr_s2 = s[1];




                        // A saved mapping is applied only when its shared parameter is in this
                        // row's same-typed list, so the cell never gets a value its combo list
                        // lacks.
                        if (fr_s1 == name_param_family)
                        {
                            if (fopParams.Contains(fr_s2))
                            {
                                dgv1.Rows[i].Cells[2].Value = fr_s2;
                            }
                        }
                    }

                }

            }



        }



        /// <summary>
        /// Binds the row's column-2 combo cell to its own list; the column-level data source is
        /// left unused.
        /// </summary>
        private void CreateCustomComboBoxDataSouce(int row, List<string> data)
        {
            DataGridViewComboBoxCell cell = dgv1[2, row] as DataGridViewComboBoxCell;
            cell.DataSource = new BindingSource(data, null);
        }


        /// <summary>
        /// Both radio buttons are wired to this handler, so a switch fires it for the one being
        /// unchecked and the one being checked, and the grid is rebuilt each time.
        /// </summary>
        private void rbt1_CheckedChanged(object sender, EventArgs e)
        {
            UpdateDGV();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            var old = _doc.PathName;
            FileInfo fileInfo = new FileInfo(_doc.PathName);
            string fileName = fileInfo.Name;
            string directoryName = Path.GetDirectoryName(_doc.PathName);
            // The typed name is compared with the file name including the extension,
            // case-sensitively. Any difference saves a copy under the new name in the same folder,
            // then deletes the old file unless only the letter case differs, so only the renamed
            // family remains.
            if (fileName != tbxNameFamily.Text + ".rfa")
            {
                SaveAsOptions options = new SaveAsOptions();
                options.OverwriteExistingFile = true;
                _doc.SaveAs(directoryName + "\\" + tbxNameFamily.Text + ".rfa", options);
                if (!string.Equals(fileName, tbxNameFamily.Text + ".rfa", StringComparison.OrdinalIgnoreCase))
                    File.Delete(old);
            }
            else
            {
                _doc.Save();
            }

            // AddParameters runs after the rename, so the parameters go into the document now
            // saved under the new name.
            AddParameters(_doc, null);

            _doc.Save();
            // The family is saved before loading, so the project receives the updated version.
            var newfamily = _doc.LoadFamily(_projectDoc, new FamilyLoadOptions());

            MessageBox.Show(TR.GT("Семейство ") + tbxNameFamily.Text + TR.GT(" загружено в проект!"));

        }


        // Добавление параметров в семейство из файла общих параметров
        private void AddParameters(Document familydoc, Document ParentFamilydoc)
        {



            // Nested families are handled first, depth-first, each opened, updated, loaded back
            // into its host and closed, so changes reach the host before the host is loaded
            // further up.
            FilteredElementCollector collector = new FilteredElementCollector(familydoc);
            IList<Element> families = collector.OfClass(typeof(Family)).ToElements();

            // Рекурсивный вложенность семейств
            foreach (Element item in families)
            {
                Family fam = item as Family;
                try
                {
                    // Only editable, non-annotation nested families whose FAMILY_SHARED parameter
                    // is 1 are opened.
                    if (fam.IsEditable && fam.FamilyCategory.CategoryType != CategoryType.Annotation && fam.get_Parameter(BuiltInParameter.FAMILY_SHARED).AsInteger() == 1)
                    {

                        // Nested families are matched by name against the same top-level grid
                        // rows, so one choice applies at every level.
                        Document doc = familydoc.EditFamily(fam);
                        AddParameters(doc, ParentFamilydoc);
                        doc.LoadFamily(familydoc, new FamilyLoadOptions());
                        doc.Close();
                    }

                }
                catch 
                {
                }

            }

            // Основное семейство

            FamilyParameterSet familyParameters = familydoc.FamilyManager.Parameters;
            // Any failure while opening or reloading one nested family is swallowed, so the other
            // nested families are still processed.
            foreach (FamilyParameter item in familyParameters)
            {
                string item_name = item.Definition.Name;
                for (int row = 0; row < dgv1.RowCount; row++)
                {
                    // The first grid row whose name equals this parameter decides the mapping; the
                    // break at the end stops the search after it.
                    string dgv_name = dgv1.Rows[row].Cells[0].Value as string;
                    object value = dgv1.Rows[row].Cells[2].Value;
                    if (dgv_name == item_name)
                    {
                        if (value != null && !string.IsNullOrEmpty(value.ToString()) && value.ToString() != "Нет")
                        {
                            // Entry IsInstance
                            bool IsInstance = item.IsInstance;
                            // Entry Group
                            ForgeTypeId group = item.Definition.GetGroupTypeId();
                            // Entry GroupName Group
                            ForgeTypeId groupName = item.Definition.GetGroupTypeId();
                            // Entry Name
                            string ExternalDefinitionName = item.Definition.Name;
                            string ExternalDefinitionValue = value as string;

                            ExternalDefinition externalDefintion = null;

                            // Searches every group for a definition with the chosen name; if
                            // several groups hold it, the last match found is used.
                            DefinitionFile sharedParameterFile = familydoc.Application.OpenSharedParameterFile();
                            foreach (DefinitionGroup dG in sharedParameterFile.Groups)
                            {
                                foreach (var item1 in dG.Definitions)
                                {
                                    if (item1.Name == ExternalDefinitionValue)
                                    {
                                        externalDefintion = dG.Definitions[ExternalDefinitionValue] as ExternalDefinition;
                                    }
                                }
                            }

                            // Each added parameter gets its own transaction; a failed add shows a
                            // message and the transaction is still committed.
                            using (Transaction transaction = new Transaction(familydoc))
                            {
                                transaction.Start("LannoVo" + TR.GT(" Добавление нового параметра и запись формулы"));
                                if (externalDefintion != null)
                                {
                                    try
                                    {
                                        // The shared parameter copies the original's group and its
                                        // instance-or-type setting, and AddFormula then links its
                                        // value to the original by name.
                                        FamilyParameter fp = familydoc.FamilyManager.AddParameter(externalDefintion, group, IsInstance);
                                        AddFormula(familydoc, fp, ExternalDefinitionName);
                                    }
                                    catch
                                    {
                                        MessageBox.Show(TR.GT("Не удалось добавить в семейство ") + familydoc.Title + TR.GT(" параметр ") + ExternalDefinitionValue);
                                    }
                                }
                                transaction.Commit();
                            }
                            break;
                        }
                    }
                }

            }
        }



        /// <summary>
        /// Links the new parameter to another parameter through a formula; it is called inside an
        /// open transaction.
        /// </summary>
        public void AddFormula(Document doc, FamilyParameter item, string formula)
        {
            doc.Regenerate();
            FamilyManager familyManager = doc.FamilyManager;
            FamilyType familyType = familyManager.CurrentType;
            FamilyTypeSet familyTypes = familyManager.Types;
            // With no types, or a current type named by a single space, a type named after the
            // document title is created and made current before the formula is set.
            if (familyTypes.IsEmpty || familyType.Name == " ")
            {
                FamilyType familyType1 = familyManager.NewType(doc.Title);
                familyManager.CurrentType = familyType1;
                doc.Regenerate();
            }

            if (item.CanAssignFormula)
            {
                // A name such as "Width" gives the formula "[Width]"; an empty name gives "1".
                if (formula == "")
                    familyManager.SetFormula(item, "1");
                else
                    familyManager.SetFormula(item, "[" + formula + "]");

                // A formula starting with "1" can only come from the empty-name case, so that
                // placeholder is removed again and the parameter ends with no formula.
                if (item.Formula != null && item.Formula.ToString().StartsWith("1"))
                    familyManager.SetFormula(item, null);
            }
        }

        #endregion

        #region Вспомогательные функции

        /// <summary>
        /// 805×575 is the form's minimum size and 770×415 the grid's designer size, so the grid
        /// grows by exactly the form's growth. For example, Width 905 gives w_1 = 100, a grid 870
        /// wide and column 0 at (870 − 300) / 2 = 285.
        /// </summary>
        private void FrmAddFamiliesDorriTia_Resize(object sender, EventArgs e)
        {
            int w_1 = Width - 805;
            int h_1 = Height - 575;

            dgv1.Size = new Size(770 + w_1, 415 + h_1);
            dgv1.Columns[0].Width = (770 + w_1 - 300) / 2;

        }

        #endregion


        // ПЕРЕВОД
        private void Translate()
        {
            // Replaces the designer's fixed texts with the results of TR.GT for each key.
            TypeBlackWall.HeaderText = TR.GT("Параметр семейства");
            value.HeaderText = TR.GT("Значение");
            Fop.HeaderText = TR.GT("Параметр из ФОПа");
            btnOk.Text = TR.GT("Готово");
            rbt1.Text = TR.GT("Показать рекомендуемые праметры");
            rbt2.Text = TR.GT("Показать все параметры");
            label1.Text = TR.GT("Укажите имя семейства");
            this.Text = TR.GT("Мэппинг параметров");
            
        }
        #endregion
    }
}
