/*
 * Lets the user build or edit a tree of filter or condition rows in a TreeListView and save it
 * under a name into the XML file of model checks. The constructor sets up four columns, the tree
 * getters and a single root row, either a new default row or the row passed in. Three cell-edit
 * handlers run in order: Starting puts in a combo box for the Condition cell of condition rows,
 * Finishing keeps the chosen text in uslovie, and Finished writes it to the row. Saving reloads
 * the XML, swaps the entry under the old name for the root row, updates checks that used the old
 * name, writes the file and refreshes the parent form.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using BrightIdeasSoftware;
using GARDELIX;
using Color = System.Drawing.Color;
using ComboBox = System.Windows.Forms.ComboBox;
using Document = Autodesk.Revit.DB.Document;
using Element = Autodesk.Revit.DB.Element;
using MessageBox = System.Windows.Forms.MessageBox;
#endregion

namespace SolraTro
{
    public partial class FrmCreateFilters : BimForm
    {
        private string namePlug = "Выгрузка Lookup";
        /// <summary>
        /// Tree roots; the constructor always puts exactly one row here, and saving only uses
        /// element 0.
        /// </summary>
        public List<RowFilterClass> ListRowFilterClass;
        /// <summary>
        /// Kept at edit start and put back in CellEditFinished after a combo box was used as the
        /// editor.
        /// </summary>
        public Control oldControl;//нужна для отката до комбобокса при закрытии его
        public string pathXML;//путь к файлу xml с параметрами
        /// <summary>
        /// Shared between the two finish handlers: CellEditFinishing sets it and CellEditFinished
        /// copies it into the row.
        /// </summary>
        public string uslovie = "";
        /// <summary>
        /// 1 works with ListFilters and 2 with ListConditions; for any other value saving touches
        /// neither list but still writes the XML and closes.
        /// </summary>
        public int typeWork;
        public FrmModelCheck frmModelCheck;
        public UIApplication uiapp;
        #region Конструктор формы
        /// <summary>
        /// With oldRowFilterClass null a new tree is started; otherwise that same object is shown
        /// and edited in place, and with copy set its name is cleared so saving treats it as a new
        /// entry.
        /// </summary>
        public FrmCreateFilters(string _pathXML, RowFilterClass oldRowFilterClass, int _typeWork, bool copy, FrmModelCheck _frmModelCheck, UIApplication _uiapp)
        {
            InitializeComponent();

            this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            
            //получить текст из интерфейса для текущего языка
            TR.TranslateForm(this);

            Location = HelpForms.Position();
            pathXML = _pathXML;
            typeWork = _typeWork;
            frmModelCheck = _frmModelCheck;
            uiapp = _uiapp;


            #region Создание колонок для TreeView
            // The second argument is the aspect name, the RowFilterClass member shown in the
            // column; the edit handlers compare it with "Condition".
            OLVColumn column1 = new OLVColumn("Фильтр", "Filter");
            column1.TextAlign = HorizontalAlignment.Left;
            column1.Width = 100;
            treeListView.Columns.Add(column1);

            OLVColumn column2 = new OLVColumn("Имя параметра", "NamePar");
            column2.TextAlign = HorizontalAlignment.Center;
            column2.Width = 200;
            treeListView.Columns.Add(column2);

            OLVColumn column3 = new OLVColumn("Условие", "Condition");
            column3.TextAlign = HorizontalAlignment.Center;
            column3.Width = 100;
            treeListView.Columns.Add(column3);

            OLVColumn column4 = new OLVColumn("Значение", "Value");
            column4.TextAlign = HorizontalAlignment.Center;
            column4.Width = 100;
            treeListView.Columns.Add(column4);

            #endregion

            //контекстное меню для TreeView
            treeListView.MouseUp += (sender, e) => ContexMenuHelper.TreeListView_MouseUp(sender, e, treeListView, this);
            //вызов формы для выбора параметра
            treeListView.MouseDoubleClick += (sender, e) => ContexMenuHelper.TreeListView_MouseDoubleClick(sender, e, treeListView);

            //для развертывания дерева в параметрах колонки
            treeListView.ChildrenGetter = model =>
            {
                // Rows with null Children are shown as leaves instead of failing.
                RowFilterClass row = model as RowFilterClass;
                return row.Children ?? new List<RowFilterClass>();
            };
            // The expand arrow appears only for rows with at least one child.
            treeListView.CanExpandGetter = model =>
            {
                RowFilterClass row = model as RowFilterClass;
                return row.Children != null && row.Children.Count > 0;
            };

            ListRowFilterClass = new List<RowFilterClass>();
            //Начало создания фильтра/условия, если старого нет то это создание нового, иначе это копия старого
            if (oldRowFilterClass == null)
            {
                // A new tree starts with a single "И" group row of type filterAnd.
                var r = new RowFilterClass("И", "", "", "", TypeRowFilter.filterAnd);
                ListRowFilterClass.Add(r);//Дефолтный фильтр/условие начинается с И
            }
            else
            {
                // The caller's object becomes the root, so edits made in the tree change it even
                // if the form is closed without saving.
                ListRowFilterClass.Add(oldRowFilterClass);
                // An edited row keeps its name; a copy gets the name with "_копия1" added.
                if (!copy)
                    tbxNameFilter.Text = oldRowFilterClass.name;
                else
                    tbxNameFilter.Text = oldRowFilterClass.name + "_копия1";
            }
            //Если это будет копия то старое имя убирается здесь, так как новое имя выше прописывается
            if (copy && oldRowFilterClass != null)
                oldRowFilterClass.name = null;

            treeListView.Roots = ListRowFilterClass;
            // Opens every level from the single root so the whole tree is visible at once.
            ContexMenuHelper.ExpandAllNodes(ListRowFilterClass[0], treeListView);
            //Таймер будет каждые 10 сек сбрасывать таймер родительской формы проверок
            Timer timer1 = new Timer
            {
                Interval = 10000 //10 sec
            };
            // Every 10000 ms passes the parent form's document to HelpForms.timer_MessageAlive.
            timer1.Tick += (sender, e) => HelpForms.timer_MessageAlive(frmModelCheck.doc, this);
            timer1.Start();
            // The timer stops on close, starts again whenever the form becomes visible, and is
            // disposed with the form.
            FormClosed += (sender, e) => timer1.Stop();
            VisibleChanged += (sender, e) => { if (Visible) timer1.Start(); };
            Disposed += (sender, e) => timer1.Dispose();
            frmModelCheck.Show();
            frmModelCheck.Visible = true;//иначе она будет недоступна
        }
        #endregion
        /// <summary>
        /// Saves the window position as X and Y through Config when the form closes.
        /// </summary>
        private void FrmExportImportExcel_FormClosing(object sender, FormClosingEventArgs e)
        {
            Config config;
            config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
        }

        //редактирование условия
        private void treeListView1_CellEditStarting(object sender, CellEditEventArgs e)
        {
            // Stored before any cancel so CellEditFinished always has the default editor to
            // restore.
            oldControl = e.Control;
            //Нельзя редактировать фильтр и значение
            if (((RowFilterClass)e.ListViewItem.RowObject).typeRowFilter != TypeRowFilter.condition)
            {
                // Rows that are not of type condition cannot be edited in any column.
                e.Cancel = true;
                return;
            }

            //для условия
            if (!(e.Column.AspectName == "Condition" && ((RowFilterClass)e.ListViewItem.RowObject).typeRowFilter == TypeRowFilter.condition))
                return;

            // For the Condition cell the default editor is replaced by a drop-down list of the
            // keys of Conditions.dict; setting SelectedIndex to 0 needs at least one key.
            ComboBox combo = new ComboBox();
            combo.Bounds = e.CellBounds;
            combo.Font = ((ObjectListView)sender).Font;
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Items.AddRange(Conditions.dict.Keys.ToList().ToArray());
            combo.SelectedIndex = 0;
            e.Control = combo;
        }

        private void treeListView_CellEditFinishing(object sender, CellEditEventArgs e)
        {
            if (e.Control is ComboBox)
            {
                // Only combo box edits are recorded; the selected key text is kept for
                // CellEditFinished.
                uslovie = ((ComboBox)e.Control).SelectedItem.ToString();
            }
        }

        //В случае изменения
        private void treeListView_CellEditFinished(object sender, CellEditEventArgs e)
        {
            if (e.Control is ComboBox)
            {
                // Puts the default editor back in place of the combo box.
                e.Control = oldControl;
                if (e.Column.AspectName == "Condition" &&
                    ((RowFilterClass)e.ListViewItem.RowObject).typeRowFilter == TypeRowFilter.condition)
                {
                    ((RowFilterClass)e.ListViewItem.RowObject).Condition = uslovie;
                    // Redraws the changed row, then hands the form to
                    // HelpRowFilterTreeView.UpdateTree.
                    treeListView.RefreshObject(e.ListViewItem.RowObject);
                    HelpRowFilterTreeView.UpdateTree(this);
                }
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            string nameFilter = tbxNameFilter.Text;

            // An empty name stops saving, with a message worded for a filter or a condition by
            // typeWork.
            if (string.IsNullOrEmpty(nameFilter))
            {
                if (typeWork ==  1)
                    MessageBox.Show(TR.GT("Не указано имя для фильтра!"));
                if (typeWork == 2)
                    MessageBox.Show(TR.GT("Не указано имя для условия!"));
                return;
            }

            if (ListRowFilterClass.Count == 0)
            {
                if (typeWork == 1)
                    MessageBox.Show(TR.GT("Не создано дерево для фильтра!"));
                if (typeWork == 2)
                    MessageBox.Show(TR.GT("Не создано дерево для условия!"));
                return;
            }

            // Only the root row is saved; its children go with it.
            var rowFilterClass = ListRowFilterClass[0];

            // The XML is loaded fresh on each click, so the lists below are those on disk.
            ModelChecksDorriTia modelChecksDorriTia = WorkWithXML.GetModelChecksDorriTia(pathXML);

            RowFilterClass oldFilter = null;//копия существующего фильтра/условия, чтобы в очереди переименовать его в старое имя
            int oldIndex = -1;

            // A non-null name means an existing entry is edited; copies had their name cleared in
            // the constructor.
            if (rowFilterClass.name != null)//Когда редактируем существующий фильтр/условие
            {
                //Фильтр можно с тем же именем можно перехватывать только здесь, а не для копии
                if (typeWork == 1)
                {
                    // If no entry has that name, oldFilter stays null and oldIndex is -1.
                    oldFilter = modelChecksDorriTia.ListFilters.Where(x => x.name == rowFilterClass.name).FirstOrDefault();
                    oldIndex = modelChecksDorriTia.ListFilters.IndexOf(oldFilter);
                    if (oldFilter != null)
                        modelChecksDorriTia.ListFilters.Remove(oldFilter);
                }

                //Условие можно с тем же именем можно перехватывать только здесь, а не для копии
                if (typeWork == 2)
                {
                    oldFilter = modelChecksDorriTia.ListConditions.Where(x => x.name == rowFilterClass.name).FirstOrDefault();
                    oldIndex = modelChecksDorriTia.ListConditions.IndexOf(oldFilter);
                    if (oldFilter != null)
                        modelChecksDorriTia.ListConditions.Remove(oldFilter);
                }

                WorkWithXML.SaveXML(pathXML, modelChecksDorriTia);//для того чтобы при отмене сохранения, имя фильтра/условия не переименовалось из-за строк выше
            }

            // The new name is set before the clash check and reset to the old one if the user
            // refuses to replace.
            rowFilterClass.name = nameFilter;

            //проверки перехватов имен
            if (typeWork == 1)//фильтр
            {
                // Example: entry "A" renamed to "B" while "B" exists; Yes removes "B", No puts "A"
                // back at its old index, saves and stops.
                var el = modelChecksDorriTia.ListFilters.Where(x => x.name == nameFilter).FirstOrDefault();
                if (el != null)
                {
                    if (MessageBox.Show(TR.GT("Фильтр " + nameFilter + " уже есть в XML файле. Заменить?"), TR.GT("Сообщение"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                        modelChecksDorriTia.ListFilters.Remove(el);
                    else
                    {
                        if (oldFilter != null)
                        {
                            // Putting the entry back at oldIndex keeps the order of the list in
                            // the file.
                            modelChecksDorriTia.ListFilters.Insert(oldIndex, oldFilter);
                            WorkWithXML.SaveXML(pathXML, modelChecksDorriTia);
                            rowFilterClass.name = oldFilter.name;
                        }
                        return;
                    }
                }
                // The saved row is appended, so an edited entry ends up last in the list.
                modelChecksDorriTia.ListFilters.Add(rowFilterClass);
            }
            if (typeWork == 2)//условие
            {
                var el = modelChecksDorriTia.ListConditions.Where(x => x.name == nameFilter).FirstOrDefault();
                if (el != null)
                {
                    if (MessageBox.Show(TR.GT("Условие " + nameFilter + " уже есть в XML файле. Заменить?"), TR.GT("Сообщение"), MessageBoxButtons.YesNo) == DialogResult.Yes)
                        modelChecksDorriTia.ListConditions.Remove(el);
                    else
                    {
                        if (oldFilter != null)
                        {
                            modelChecksDorriTia.ListConditions.Insert(oldIndex, oldFilter);
                            WorkWithXML.SaveXML(pathXML, modelChecksDorriTia);
                            rowFilterClass.name = oldFilter.name;
                        }
                        return;
                    }
                }
                modelChecksDorriTia.ListConditions.Add(rowFilterClass);
            }
            
            if (oldFilter != null)
            {
                //Перед записью новой схемы также надо заменить имена в старых фильтрах присвоить новые, что в этот момент нового типа переименование (было тип -> 1 стало Тип -> 1_копия), а у старых проверок имя переименованного фильтра попрежнему тип -> 1)
                if (oldFilter.name != nameFilter)//Если имя фильтра было изменено
                {
                    // Each mapping in every check that names the old entry gets the new name, so
                    // renaming does not leave checks pointing to a missing filter or condition.
                    var oldChecks = modelChecksDorriTia.ListChecks;//проверить у всех проверок, возможно есть записи с этим фильтром/условием
                    foreach (var check in oldChecks)
                    {
                        foreach (var check2 in check.ListMappngChecks)
                        {
                            if (typeWork == 1)//фильтр
                            {
                                if (check2.nameFilter == oldFilter.name)
                                    check2.nameFilter = nameFilter;
                            }
                            if (typeWork == 2)//условие
                            {
                                if (check2.nameCondition == oldFilter.name)
                                    check2.nameCondition = nameFilter;
                            }
                        }
                    }
                }
            }

            // The file is written once more with all changes, then the parent form reloads from it
            // before this form closes.
            WorkWithXML.SaveXML(pathXML, modelChecksDorriTia);
            frmModelCheck.UpdateInfoFromXML();
            Close();

            //Обновление фильтров и условий, без перезагрузки формы
            HelperWithSetsChecks.UpdateFiltersAndConds(frmModelCheck.dgv1, frmModelCheck.pathToFolder.Text);
        }
		
        /// <summary>
        /// Grows the tree list by the amount the form grew past 762 by 423; for example a width of
        /// 862 gives x = 100 and a list width of 822.
        /// </summary>
        private void Form_Resize(object sender, EventArgs e)
        {
            int x = this.Width - 762;
            int y = this.Height - 423;
            this.treeListView.Size = new Size(722 + x, 328 + y);
        }		
    }
}
