/*
 * Dialog that lets the user choose which Revit elements get a height written, which 3D view and
 * host categories to search, which reference point to measure from, and which length parameters
 * receive the floor and ceiling distances. The constructor restores every choice from the GARDELIX
 * config and lists the project's non-template 3D views. It then either builds a category/name tree
 * of candidate elements or, when elements were preselected, hides the tree and shows their count.
 * GetParameters turns the current selection into ListSelectedElems and refills both parameter
 * combo boxes; it reruns when the user checks tree nodes or the select-all box. Closing the form
 * writes every choice back to the same config keys.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;

namespace MelreRa
{
    public partial class FrmHeightFromFloor : BimForm
    {
        Document doc;
        UIDocument uidoc;
        /// <summary>
        /// Key passed to the help helpers to pick the video link and the instruction for this tool.
        /// </summary>
        string namePlug = "Высота от пола";
        List<ElementId> listForSelect;
        /// <summary>
        /// Wrappers for the elements the command will process; replaced on each GetParameters call,
        /// so it reflects the latest tree checks or the preselection.
        /// </summary>
        public List<ElementInfoHeightFromFloor> ListSelectedElems;
        /// <summary>
        /// Elements chosen before the form opened; an empty list switches the form into tree mode.
        /// </summary>
        public List<Element> ListSelectedElements;


        public FrmHeightFromFloor(Document _doc, UIDocument _uidoc , List<Element> _ListSelectedElements)
        {
            _designerSize = new System.Drawing.Size(922, 539);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            // This handler is added alongside tvw1_AfterCheck, which the designer already wires.
            tvw1.AfterCheck += (sender, e) => HelpForms.treeView1_AfterCheck(sender, e);


            //кнопки
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += new EventHandler(HelpForms.btnYouTube_MouseLeave);
            btnYouTube.Image = new System.Drawing.Bitmap(Properties.Resources.YouTube_Серый);
            btnGuide.MouseEnter += new EventHandler(HelpForms.btnGuide_MouseEnter);
            btnGuide.MouseLeave += new EventHandler(HelpForms.btnGuide_MouseLeave);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            btnGuide.Image = new System.Drawing.Bitmap(Properties.Resources._BS_info_grey_24);

            // Wired before the config reads below, so checking these boxes from saved settings
            // fires EnableControls and re-enables the matching combo box.
            chbxCalcLengthToFloor.CheckedChanged += (sender, e) => EnableControls ();
            chbxCalcLengthToCeiling.CheckedChanged += (sender, e) => EnableControls ();

            ListSelectedElems = new List<ElementInfoHeightFromFloor> ();

            Location = HelpForms.Position();
            TR.TranslateForm(this);

            doc = _doc;
            uidoc = _uidoc;
            ListSelectedElements = _ListSelectedElements;

            GARDELIX.Config config = new GARDELIX.Config("");

            //по умолчанию запись в параметры не выбрано
            cbx1.Enabled = false; //начинаем с отключенных кнопок
            this.label2.Enabled = false;
            cbx2.Enabled = false; //начинаем с отключенных кнопок
            this.label1.Enabled = false;


            //Чтение с конфиг
            string savechbx1 = config.Read("FrmContexSelectchbx1", "Да");
            // Only the exact value "Да" checks the box; any other stored text, including a blank,
            // leaves it unchecked. The same rule holds for each checkbox below.
            if (savechbx1 == "Да")
            {
                chbx1.Checked = true;
            }
            else
            {
                chbx1.Checked = false;
            }

            //Чтение с конфиг
            string savechbx2 = config.Read("FrmContexSelectchbx2", "Да");
            if (savechbx2 == "Да")
            {
                chbx2.Checked = true;
            }
            else
            {
                chbx2.Checked = false;
            }

            //Чтение с конфиг
            string savechbx3 = config.Read("FrmContexSelectchbx3", "Да");
            if (savechbx3 == "Да")
            {

                chbx3.Checked = true;
            }
            else
            {
                chbx3.Checked = false;
            }

            //Чтение с конфиг
            string savechbx4 = config.Read("FrmContexSelectchbx4", "Да");
            if (savechbx4 == "Да")
            {

                chbx4.Checked = true;
            }
            else
            {
                chbx4.Checked = false;
            }

            //Чтение с конфиг
            string savechbxAutoCalculate = config.Read("FrmContexSelectchbxAutoCalculate", "Да");
            if (savechbxAutoCalculate == "Да")
            {

                chbxAutoCalculate.Checked = true;
            }
            else
            {
                chbxAutoCalculate.Checked = false;
            }

            //Чтение с конфиг
            string savechbxCalcLengthToFloor = config.Read("FrmContexSelectchbxCalcLengthToFloor", "Да");
            if (savechbxCalcLengthToFloor == "Да")
            {

                chbxCalcLengthToFloor.Checked = true;
            }
            else
            {
                chbxCalcLengthToFloor.Checked = false;
            }

            //Чтение с конфиг
            string savechbxCalcLengthToCeiling = config.Read("FrmContexSelectchbxCalcLengthToCeiling", "Нет");
            // Unlike the other boxes, the ceiling distance defaults to unchecked when no value is
            // stored.
            if (savechbxCalcLengthToCeiling == "Да")
            {

                chbxCalcLengthToCeiling.Checked = true;
            }
            else
            {
                chbxCalcLengthToCeiling.Checked = false;
            }

            //combox 3
            List<string> val1 = new FilteredElementCollector(doc).OfClass(typeof(View3D)).WhereElementIsNotElementType().ToElements()
                    .Where(x => x is View3D && !((View3D)x).IsTemplate)
                    .Select(x => x.Name)
                    .ToList();
            // View names come from a collector over View3D instances with templates removed, then
            // sorted with NameComparer.
            val1.Sort(new NameComparer());

            if (val1.Count != 0)
            {
                this.cbx3.Items.AddRange(val1.ToArray());
                string savecbx3 = config.Read("FrmContexSelectcbx3", "");
                // A remembered view is restored only if it still exists; for example, saved "X"
                // with views ["A","B"] falls back to "A".
                if (val1.Contains(savecbx3))
                    cbx3.Text = savecbx3;
                else
                    cbx3.Text = val1[0];

            }
            else
            {
                System.Windows.Forms.MessageBox.Show(TR.GT ("В проекте не было найдено 3D видов!"));
                // Returning here skips everything below: the parameter combo boxes, reference
                // point, tree and GetParameters are left unset, though the form itself is still
                // constructed.
                return;
            }



            //Автоширина combobox        
            HelpForms.AutoSizeCombobox(cbx3);


            //Чтение с конфиг
            this.cbx1.Text = config.Read("FrmContexSelectcbx1", "");

            //Чтение с конфиг
            this.cbx2.Text = config.Read("FrmContexSelectcbx2", "");

            //Чтение с конфиг
            string val2 = config.Read("FrmContexSelectPoint", "1");
            // Values "1" to "4" map to the four reference-point options in order; any other value
            // leaves none of them checked.
            if (val2 == "1")
            {
                rbtPointVstavki.Checked = true;
            }
            if (val2 == "2")
            {
                rbtPointVerh.Checked = true;
            }
            if (val2 == "3")
            {
                rbtPointNiz.Checked = true;
            }
            if (val2 == "4")
            {
                rbtPointVerhANdNiz.Checked = true;
            }

            // With no preselection the tree is built from the whole model; otherwise the tree is
            // hidden and only the element count is shown.
            if (ListSelectedElements.Count == 0)
                UpdateDataGrid();
            else
            {
                tvw1.Visible = false;
                lblCountElems.Visible = true;
                lblCountElems.Text = TR.GT("Кол-во выбранных элементов ") + ListSelectedElements.Count.ToString() + TR.GT(" шт.");
            }

            string savedTree = new GARDELIX.Config("").Read("FrmContexSelectsavedtree", "");

            // The saved check state is applied after the tree is filled so it can find matching
            // nodes.
            HelperSleevesForm.LoadTreeViewState(tvw1, savedTree);


            // Runs once at the end so the parameter lists match the restored selection.
            GetParameters();

        }

        /// <summary>
        /// Builds the two-level tree: category names at the root, element names under them.
        /// Candidates are family instances placed by a point in model categories plus every MEP
        /// curve; wrappers whose name is null are dropped. Each leaf's Tag holds the list of
        /// wrappers sharing that category and name, which GetSelectedElements later collects.
        /// </summary>
        private void UpdateDataGrid()
        {
            List<ElementInfoHeightFromFloor> dates = new List<ElementInfoHeightFromFloor>();
            List<FamilyInstance> fams = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements()
                .Where(x => x is FamilyInstance && ((FamilyInstance)x).Location != null && ((FamilyInstance)x).Location is LocationPoint && x.Category != null && x.Category.CategoryType == CategoryType.Model)
                .Select(x => (FamilyInstance)x)
                    .ToList();
            dates = fams.Select(x => new ElementInfoHeightFromFloor(x)).Where(x => x.name != null).ToList();

            List<MEPCurve> mEPCurves = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements()
                    .Where(x => x is MEPCurve)
                    .Select(x => (MEPCurve)x)
                    .ToList();

            dates.AddRange(mEPCurves.Select(x => new ElementInfoHeightFromFloor(x)).Where(x => x.name != null).ToArray());

            List<string> nameCats = dates.Select(x => x.nameCat).Distinct().ToList();
            nameCats.Sort(new NameComparer());

            foreach (string cat in nameCats)
            {
                TreeNode node = new TreeNode(cat);
                tvw1.Nodes.Add(node);
                // Grouping by category first and then by name means elements with the same name in
                // different categories end up on separate leaves, while same-named elements in one
                // category share a leaf.
                List<ElementInfoHeightFromFloor> datesOfCat = dates.Where(x => x.nameCat == cat).ToList();
                List<string> names = datesOfCat.Select(x => x.name).Distinct().ToList();
                names.Sort();
                foreach (string name in names)
                {
                    TreeNode nodeCat = new TreeNode(name);
                    List<ElementInfoHeightFromFloor> elementInfoCat = datesOfCat.Where(x => x.name == name).ToList();

                    nodeCat.Tag = elementInfoCat;
                    node.Nodes.Add(nodeCat);
                }
                tvw1.CheckBoxes = true;
                tvw1.AfterCheck += new TreeViewEventHandler(tvw1_AfterCheck);
            }
            tvw1.CheckBoxes = true;
            // TreeView.Sort reorders nodes by their text, so the final order follows the tree's
            // own sorting rather than NameComparer.
            tvw1.Sort();
        }
        /// <summary>
        /// Persists the form's position and every setting under the keys the constructor reads,
        /// storing checkboxes as "Да" or "Нет".
        /// </summary>
        private void ContexSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            config.Write("FrmContexSelectcbx3", cbx3.Text);

            if (chbx1.Checked)
            {
                config.Write("FrmContexSelectchbx1", "Да");
            }
            else
            {
                config.Write("FrmContexSelectchbx1", "Нет");
            }

            if (chbx2.Checked)
            {
                config.Write("FrmContexSelectchbx2", "Да");
            }
            else
            {
                config.Write("FrmContexSelectchbx2", "Нет");
            }

            if (chbx3.Checked)
            {
                config.Write("FrmContexSelectchbx3", "Да");
            }
            else
            {
                config.Write("FrmContexSelectchbx3", "Нет");
            }

            if (chbx4.Checked)
            {
                config.Write("FrmContexSelectchbx4", "Да");
            }
            else
            {
                config.Write("FrmContexSelectchbx4", "Нет");
            }

            if (chbxAutoCalculate.Checked)
            {
                config.Write("FrmContexSelectchbxAutoCalculate", "Да");
            }
            else
            {
                config.Write("FrmContexSelectchbxAutoCalculate", "Нет");
            }

            if (chbxCalcLengthToFloor.Checked)
            {
                config.Write("FrmContexSelectchbxCalcLengthToFloor", "Да");
            }
            else
            {
                config.Write("FrmContexSelectchbxCalcLengthToFloor", "Нет");
            }

            if (chbxCalcLengthToCeiling.Checked)
            {
                config.Write("FrmContexSelectchbxCalcLengthToCeiling", "Да");
            }
            else
            {
                config.Write("FrmContexSelectchbxCalcLengthToCeiling", "Нет");
            }
            

            config.Write("FrmContexSelectcbx1", cbx1.Text);
            config.Write("FrmContexSelectcbx2", cbx2.Text);

            // If no reference-point button is checked, nothing is written and the previously
            // stored value is kept.
            if (rbtPointVstavki.Checked)
            {
                config.Write("FrmContexSelectPoint", "1");
            }
            if (rbtPointVerh.Checked)
            {
                config.Write("FrmContexSelectPoint", "2");
            }
            if (rbtPointNiz.Checked)
            {
                config.Write("FrmContexSelectPoint", "3");
            }
            if (rbtPointVerhANdNiz.Checked)
            {
                config.Write("FrmContexSelectPoint", "4");
            }

            // Saved last, after the tree reflects the user's final checks.
            string treeState = HelperSleevesForm.SaveTreeViewState(tvw1);
            config.Write("FrmContexSelectsavedtree", treeState);
        }
        /// <summary>
        /// Nodes checked from code report TreeViewAction.Unknown, so only user clicks recompute the
        /// parameters; this avoids one GetParameters call per node when the tree is changed in
        /// bulk.
        /// </summary>
        private void tvw1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action != TreeViewAction.Unknown) GetParameters();
        }
        /// <summary>
        /// Only top-level nodes are set here; the resulting AfterCheck events come from code, so
        /// tvw1_AfterCheck ignores them and GetParameters runs once after the loop.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            TreeNodeCollection nodes = tvw1.Nodes;
            foreach (TreeNode item in nodes) item.Checked = checkBox1.Checked;
            GetParameters();
        }
        /// <summary>
        /// Rebuilds ListSelectedElems, then refills both parameter combo boxes with the unique
        /// length parameters of the non-MEP-curve elements' family types, keeping each combo's
        /// current text only if that parameter is still offered.
        /// </summary>
        private void GetParameters()
        {
            if (ListSelectedElements.Count == 0)
                ListSelectedElems = GetSelectedElements();
            else
                ListSelectedElems = ListSelectedElements.Select(x => new ElementInfoHeightFromFloor(x)).ToList();
            // Text is captured before Items.Clear so a still-valid choice survives the refill.
            string text1 = cbx1.Text;
            string text2 = cbx2.Text;
            cbx1.Items.Clear();
            cbx2.Items.Clear();

            // MEP curves are excluded here; they are passed to the settings dialog behind
            // btnSetting instead.
            List<string> parametrs = new GetAnything().GetUniqLengthParametersSelectFamilyTypes(doc, ListSelectedElems.Where(x => x.mepCurve == false).Select(x => x.el.Id).ToList(), false);
            parametrs.Sort(new NameComparer());
            this.cbx1.Items.AddRange(parametrs.ToArray());
            this.cbx2.Items.AddRange(parametrs.ToArray());

            HelpForms.AutoSizeCombobox(cbx1);
            HelpForms.AutoSizeCombobox(cbx2);

            if (!parametrs.Contains(text1)) cbx1.Text = "";
            if (!parametrs.Contains(text2)) cbx2.Text = "";

            // The settings button is shown only when the selection contains at least one MEP
            // curve.
            int countMepCurves = ListSelectedElems.Where(x => x.mepCurve == true).Count();
            if (countMepCurves == 0) btnSetting.Visible = false;
            else btnSetting.Visible = true;
        }

        /// <summary>
        /// Enables each parameter combo box and its label only while the matching distance checkbox
        /// is checked.
        /// </summary>
        public void EnableControls()
        {
            if (chbxCalcLengthToFloor.Checked)
            {
                cbx1.Enabled = true;
                label2.Enabled = true;
            }
            else
            {
                cbx1.Enabled = false;
                label2.Enabled = false;
            }

            if (chbxCalcLengthToCeiling.Checked)
            {
                cbx2.Enabled = true;
                label1.Enabled = true;
            }
            else
            {
                cbx2.Enabled = false;
                label1.Enabled = false;
            }
        }

        /// <summary>
        /// Collects the wrappers from every checked node that carries a Tag; only leaf nodes built
        /// by UpdateDataGrid have one, so checked category nodes contribute nothing themselves.
        /// </summary>
        public List<ElementInfoHeightFromFloor> GetSelectedElements()
        {
            //создаем список в который добавляются выделенные элементы
            List<ElementInfoHeightFromFloor> elements = new List<ElementInfoHeightFromFloor>();

            //создаем массив выделенных элементов из дерева
            List<TreeNode> selectedNodes = HelpForms.GetAllNodes(tvw1).Where(x => x.Checked && x.Tag != null).ToList();

            //заполняем массив выделенными элементами из дерева
            foreach (TreeNode item in selectedNodes)
            {
                // Relies on every tagged node holding a List of ElementInfoHeightFromFloor, as
                // UpdateDataGrid sets it.
                List<ElementInfoHeightFromFloor> el = item.Tag as List<ElementInfoHeightFromFloor>;
                elements.AddRange(el.ToArray());
            }

            //возвращаем список выделенных элементов
            return elements;
        }

        /// <summary>
        /// Opens the settings dialog for only the MEP curves in the current selection; with none,
        /// it shows a message instead.
        /// </summary>
        private void btnSetting_Click(object sender, EventArgs e)
        {
            List<ElementId> ListMepCurves = ListSelectedElems.Where(x => x.mepCurve == true).Select(x => x.el.Id).ToList();
            if (ListMepCurves.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Не выбрана ни одна коммуникация!"));
            }
            else
            {
                HeightFromFloorSetting setting = new HeightFromFloorSetting(doc, ListSelectedElems.Where(x => x.mepCurve == true).Select(x => x.el.Id).ToList());
                setting.ShowDialog();
            }
        }
    }
}
