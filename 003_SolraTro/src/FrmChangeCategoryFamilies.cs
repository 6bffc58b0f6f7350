/*
 * Lists editable model-category families in a grid with their current category and a combo box for
 * a replacement category, taking them either from the open Revit document or from .rfa files in a
 * chosen folder. The constructor wires the control events, fills the bulk category picker and
 * starts in project mode. The radio pair switches between UpdateFamiliesInProject and the folder
 * path, where UpdateListFiles fills the checked list and the arrow button calls
 * UpdateFamiliesFolder. Both loaders clear the grid and build parallel name and category-name
 * lists, then fill rows by index, so the two lists must keep the same length and order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using SolraTro.Properties;
using GARDELIX;
using Document = Autodesk.Revit.DB.Document;

namespace SolraTro
{
    /// <summary>
    ///     Форма для изменения категории у семейств
    /// </summary>
    public partial class FrmChangeCategoryFamilies : BimForm
    {
        /// <summary>
        ///     Конструктор формы
        /// </summary>
        /// <param name="doc">Документ, семейства которого отображаются в форме</param>
        public FrmChangeCategoryFamilies(Document doc, UIDocument uidoc)
        {
            // Must run first, because every handler below attaches to controls that
            // InitializeComponent creates.
            InitializeComponent();

            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new Bitmap(Resources.YouTube_Серый);

            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);

            TR.TranslateForm(this);
            Location = HelpForms.Position();

            btnSelect.Click += (sender, e) => HelpForms.btnSelectFolder(tbx1);

            checkBox2.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(checkBox2, cbx1);
            checkBox3.CheckedChanged += (sender, e) => UpdateListFiles();
            tbx1.TextChanged += (sender, e) => UpdateListFiles();
            btnUpdate.Click += (sender, e) => UpdateFamiliesFolder();

            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            btnGuide.Image = new Bitmap(Resources.BS_info_grey_24);


            // The documents are stored before the radio button is checked, because checking it
            // raises rbtFamiliesInProject_CheckedChanged, which reads _uidoc and _doc to fill the
            // grid.
            _doc = doc;
            _uidoc = uidoc;

            var allBiksCat = HelpAddParameters.GetListBuiltInCategory(_doc);
            allBiksCat.Sort();
            cbxAllCats.Items.AddRange(allBiksCat.ToArray());

            // The designer leaves this button unchecked, so setting it raises CheckedChanged and
            // loads the grid for the first time; the disabling lines after it repeat what the
            // handler already did.
            rbtFamiliesInProject.Checked = true;
            rbtFamiliesInFolder.Checked = false;
            tbx1.Enabled = false;
            btnSelect.Enabled = false;
            cbx1.Enabled = false;
            checkBox2.Enabled = false;
            checkBox3.Enabled = false;
        }


        private void FrmAddSharedParameters_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Writes the window position under keys X and Y on every close, whatever the dialog
            // result.
            Config config = new Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
        }


        /// <summary>
        /// Refills the checked list with .rfa file names from the folder typed in tbx1, on every
        /// text change and on each toggle of the subfolder box. When the folder does not exist, the
        /// list is left empty. Only bare file names are shown, so same-named files from different
        /// subfolders appear as identical entries.
        /// </summary>
        private void UpdateListFiles()
        {
            cbx1.Items.Clear();
            var transactionFiles = new List<string>();
            if (Directory.Exists(tbx1.Text))
            {
                if (checkBox3.Checked)
                    transactionFiles = Directory.GetFiles(tbx1.Text, "*.rfa", SearchOption.AllDirectories)
                        .ToList();
                else
                    transactionFiles = Directory.GetFiles(tbx1.Text, "*.rfa", SearchOption.TopDirectoryOnly)
                        .ToList();
                var lstFiles = transactionFiles.Select(x => Path.GetFileName(x)).ToList();
                lstFiles.Sort();
                cbx1.Items.AddRange(lstFiles.ToArray());
                // Newly added items start unchecked, so the select-all box is reset to match them.
                checkBox2.Checked = false;
            }
        }

        /// <summary>
        /// Folder controls are enabled only while the project button is unchecked; leaving project
        /// mode clears the grid so project rows never mix with folder rows.
        /// </summary>
        private void rbtFamiliesInProject_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtFamiliesInProject.Checked)
            {
                tbx1.Enabled = false;
                btnSelect.Enabled = false;
                cbx1.Enabled = false;
                checkBox2.Enabled = false;
                checkBox3.Enabled = false;
                UpdateFamiliesInProject();
            }
            else
            {
                tbx1.Enabled = true;
                btnSelect.Enabled = true;
                cbx1.Enabled = true;
                checkBox2.Enabled = true;
                checkBox3.Enabled = true;
                dgv1.Rows.Clear();
            }
        }

        /// <summary>
        /// With a non-empty Revit selection, each selected element's type, if it is a FamilySymbol,
        /// yields its Family, kept once per family id when editable and of model category. With no
        /// selection, every Family element in the document is collected instead.
        /// </summary>
        private void UpdateFamiliesInProject()
        {
            dgv1.Rows.Clear();
            var lstFamilies = new List<string>();
            var lstFamiliesBIC = new List<string>();
            var selection = _uidoc.Selection;
            var selectedIds = selection.GetElementIds();
            var listElements = new List<Element>();
            var selFamilies = new List<ElementId>();
            var listCats = HelpAddParameters.GetListBuiltInCategory(_doc);
            listCats.Sort();
            if (selectedIds.Count > 0)
                foreach (var selId in selectedIds)
                {
                    var el = _doc.GetElement(selId);
                    // Elements without a type give an invalid type id, GetElement then returns
                    // null, and the element is skipped.
                    if (_doc.GetElement(el.GetTypeId()) != null)
                    {
                        var elType = _doc.GetElement(el.GetTypeId());
                        if (elType is FamilySymbol symbol)
                        {
                            var f = symbol.Family;
                            if (f.FamilyCategory != null && f.IsEditable &&
                                f.FamilyCategory.CategoryType == CategoryType.Model)
                            {
                                if (!selFamilies.Contains(f.Id))
                                {
                                    listElements.Add(f);
                                    selFamilies.Add(f.Id);
                                }
                            }
                        }
                    }
                }
            else
                listElements = new FilteredElementCollector(_doc).OfClass(typeof(Family)).WhereElementIsNotElementType()
                    .ToElements().ToList();

            // A family name is added once for each entry of HelpAddParameters.ListBIC whose
            // category id equals the family's category; families whose category is not in that
            // list are dropped.
            foreach (var el in listElements)
                if (el is Family family)
                    if (family.FamilyCategory != null && family.IsEditable &&
                        family.FamilyCategory.CategoryType == CategoryType.Model)
                        foreach (var bic in HelpAddParameters.ListBIC)
                        {
                            var c = Category.GetCategory(_doc, bic);
                            if (c.Id == family.FamilyCategory.Id) lstFamilies.Add(family.Name);
                        }

            // Names are sorted before category names are gathered, so the pass below walks the
            // sorted names and appends categories in the same order, keeping both lists aligned
            // row by row.
            lstFamilies.Sort();

            // For each sorted name, the first family with that name supplies the name of the first
            // matching ListBIC category; the add flag ends both loops after that match so each
            // name contributes one entry. For example, names Chair_A and Door_B give a category
            // list whose first entry is Chair_A's category and whose second is Door_B's.
            foreach (var s in lstFamilies)
            {
                var add = false;
                foreach (var el in listElements)
                    if (el is Family family)
                    {
                        if (family.Name == s)
                        {
                            if (family.FamilyCategory != null && family.IsEditable &&
                                family.FamilyCategory.CategoryType == CategoryType.Model)
                                foreach (var bic in HelpAddParameters.ListBIC)
                                {
                                    var c = Category.GetCategory(_doc, bic);
                                    if (c.Id == family.FamilyCategory.Id)
                                    {
                                        lstFamiliesBIC.Add(c.Name);
                                        add = true;
                                        break;
                                    }
                                }

                            if (add)
                                break;
                        }
                    }
            }


            // Rows are addressed by i rather than idRow, which holds because the grid was cleared
            // at the start and rows are appended in order. Column 2 gets a combo box listing the
            // sorted category names.
            for (var i = 0; i < lstFamilies.Count; i++)
            {
                var idRow = dgv1.Rows.Add();
                dgv1.Rows[i].Cells[0].Value = lstFamilies[i];
                dgv1.Rows[i].Cells[1].Value = lstFamiliesBIC[i];
                HelpForms.CreateCustomComboBoxDataSouce(2, i, listCats, dgv1);
            }
        }


        /// <summary>
        /// Enumerates the folder again with the same rules as UpdateListFiles, so
        /// transactionNames[j] and transactionFiles[j] refer to the same file and checked names can
        /// be mapped back to full paths.
        /// </summary>
        private void UpdateFamiliesFolder()
        {
            dgv1.Rows.Clear();
            var lstFamilies = new List<string>();
            var lstFamiliesBIC = new List<string>();
            var transactionFiles = new List<string>();
            var transactionNames = new List<string>();

            if (Directory.Exists(tbx1.Text))
            {
                if (checkBox3.Checked)
                    transactionFiles = Directory.GetFiles(tbx1.Text, "*.rfa", SearchOption.AllDirectories)
                        .ToList();
                else
                    transactionFiles = Directory.GetFiles(tbx1.Text, "*.rfa", SearchOption.TopDirectoryOnly)
                        .ToList();

                foreach (var f in transactionFiles)
                {
                    var n = Path.GetFileName(f);
                    transactionNames.Add(n);
                }
            }

            var selectedItemsB = cbx1.CheckedItems;
            foreach (var i in selectedItemsB)
            {
                var s = i as string;
                for (var j = 0; j < transactionNames.Count; j++)
                {
                    var n = transactionNames[j];
                    var fullPath = transactionFiles[j];
                    if (n == s)
                    {
                        // Each matching file is opened in the Revit application only to read its
                        // title and its owner family's category, then closed without saving. A
                        // name found in several subfolders opens every copy, and each becomes its
                        // own row.
                        var doc = _doc.Application.OpenDocumentFile(fullPath);
                        lstFamilies.Add(doc.Title);
                        lstFamiliesBIC.Add(doc.OwnerFamily.FamilyCategory.Name);
                        doc.Close(false);
                    }
                }
            }

            var listCats = HelpAddParameters.GetListBuiltInCategory(_doc);
            listCats.Sort();

            for (var i = 0; i < lstFamilies.Count; i++)
            {
                var idRow = dgv1.Rows.Add();
                dgv1.Rows[i].Cells[0].Value = lstFamilies[i];
                dgv1.Rows[i].Cells[1].Value = lstFamiliesBIC[i];
                HelpForms.CreateCustomComboBoxDataSouce(2, i, listCats, dgv1);
            }
        }
        /// <summary>
        /// Copies the picked category into the Fop column of every selected row, using
        /// SelectedValue when set and falling back to SelectedItem.
        /// </summary>
        private void cbxAllCats_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxAllCats.SelectedValue == null && cbxAllCats.SelectedItem == null)
                return;
            var text = cbxAllCats.SelectedValue ?? cbxAllCats.SelectedItem;
            foreach (DataGridViewRow row in dgv1.SelectedRows)
            {
                if (row.IsNewRow) continue;
                var cell = row.Cells["Fop"];
                if (cell is DataGridViewComboBoxCell comboCell)
                {
                    // A combo box cell shows only values present in its items, so for cells
                    // without a DataSource the value is added to their items before it is
                    // assigned.
                    if (!comboCell.Items.Contains(text) &&
                        comboCell.DataSource == null)
                        comboCell.Items.Add(text);
                    cell.Value = text;
                }
            }

            // With EditOnEnter a cell may already be in edit mode; RefreshEdit reloads that cell's
            // editor so the new value shows at once.
            dgv1.RefreshEdit();
        }
    }
}
