/*
 * Builds a dialog for choosing schedules placed on sheets and for keeping named sets of those
 * choices in the project. The constructor fills a checkable tree that follows the sheet browser
 * folders, with schedule placements under each sheet. Each change to a check rebuilds the grid
 * through Urdatedgv, and editing the grid's second column rewrites that schedule's header cell
 * inside a Revit transaction. Named sets live in one string field of an extensible storage entity
 * on the element returned by HelpEntity.GetBTP, in the form "name;sched1$sched2/".
 * btnSaveSet_Click, DeleteSet, UpdateListSchedSets and comboBox1_SelectedIndexChanged all parse or
 * rewrite that same string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace LannoVo
{
    public partial class ScheduleSchedulesFrm : BimForm
    {
        /// <summary>
        /// Key passed to the help video and instruction helpers so they open material for this
        /// command.
        /// </summary>
        readonly string namePlug = "Ведомость спецификаций";
        readonly Document doc;
        /// <summary>
        /// Schedule placements on sheets, collected once in the constructor and shared by the tree
        /// build and Urdatedgv; placements made while the form is open are not in it.
        /// </summary>
        readonly IList<Element> AllScheduleGraphics;

        #region Форма
        public Button btnOk;
        public TreeView tvw1;
        private Label label1;
        public DataGridView dgv1;
        private Label label2;
        private Label label3;
        public ComboBox cbx1;
        private DataGridViewTextBoxColumn dgv1cat1;
        private DataGridViewTextBoxColumn dgv1cat2;
        private DataGridViewTextBoxColumn dgv1cat3;
        public ComboBox cbx2;
        private Button btnDeleteSet;
        private Button btnSaveSets;
        public TextBox tbx1;
        private Label label7;
        private Label label6;
        private Label label4;
        public TextBox tbx2;
        private Label label5;
        public ComboBox cbx3;
        public CheckBox chbx1;
        private Button btnYouTube;
        private Button btnGuide;
        #endregion
        /// <summary>
        /// Order matters: InitializeComponent must create the controls before handlers are attached
        /// and lists filled, and doc must be set before any collector or helper call uses it.
        /// </summary>
        public ScheduleSchedulesFrm(Document _doc)
        {
            // Matches the ClientSize that the designer code gives the form.
            _designerSize = new System.Drawing.Size(800, 889);
            InitializeComponent();
            KeyDown += new KeyEventHandler((sender, e) => HelpForms.Form1_KeyDown(e, this));
            btnYouTube.Click += new EventHandler((sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1)));
            btnYouTube.MouseEnter += new EventHandler((sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube));
            btnYouTube.MouseLeave += new EventHandler((HelpForms.btnYouTube_MouseLeave));
            btnYouTube.Image = new System.Drawing.Bitmap(Properties.Resources.YouTube_Серый);
            // Attached in addition to the designer's tvw1_AfterCheck, so a check change runs both
            // this helper and the grid rebuild.
            tvw1.AfterCheck += new TreeViewEventHandler((sender, e) => HelpForms.treeView1_AfterCheck(sender, e));
            // The grid's third column reads the parameter named in cbx1, so changing it rebuilds
            // the grid.
            cbx1.SelectedIndexChanged += new EventHandler((sender, e) => Urdatedgv());
            // Argument 1 makes DeleteSet show a confirmation message; the save path passes 0 to
            // suppress it.
            btnDeleteSet.Click += new EventHandler((sender, e) => DeleteSet(1));

            Location = HelpForms.Position();
            btnGuide.MouseEnter += new EventHandler(HelpForms.btnGuide_MouseEnter);
            btnGuide.MouseLeave += new EventHandler(HelpForms.btnGuide_MouseLeave);
            btnGuide.Image = new System.Drawing.Bitmap(Properties.Resources.BS_info_grey_24);
            btnGuide.Click += new EventHandler((sender, e) => HelpForms.OpenInstruction(namePlug));
            TR.TranslateForm(this);
            doc = _doc;
            var Config = new GARDELIX.Config("");
            string name;
            // Both saved values are written back by FindChangeFrm_FormClosing under the same keys;
            // the second argument is the value used when nothing is stored yet.
            name = Config.Read("ScheduleSchedulesFrmcbx1", TR.GT("Номер листа"));
            tbx2.Text = Config.Read("ScheduleSchedulesFrmtbx2", TR.GT("Имя новой спецификации!"));
            var getParameters = new GetParameters();
            List<string> shetParameters = getParameters
                .GetUniqTextParametersSelectCategoriesInstance(doc, new List<BuiltInCategory>() { BuiltInCategory.OST_Sheets });
            shetParameters.Sort();
            cbx1.Items.AddRange(shetParameters.ToArray());
            // A saved parameter name is used only if a sheet in this project still has a text
            // parameter of that name; otherwise the label of the built-in sheet number parameter
            // is shown.
            if (shetParameters.Contains(name))
                cbx1.Text = name;
            else cbx1.Text = LabelUtils.GetLabelFor(BuiltInParameter.SHEET_NUMBER);

            IList<Element> sheets = new FilteredElementCollector(doc)
                .OfCategory(BuiltInCategory.OST_Sheets)
                .WhereElementIsNotElementType()
                .ToElements();

            AllScheduleGraphics = new FilteredElementCollector(_doc)
                .OfCategory(BuiltInCategory.OST_ScheduleGraphics)
                .WhereElementIsNotElementType()
                .ToElements();

            // Supplies each sheet's folder path in the project browser, so the tree can show the
            // same grouping.
            BrowserOrganization boSheet = BrowserOrganization.GetCurrentBrowserOrganizationForSheets(doc);


            foreach (var s in sheets)
            {
                if (s is ViewSheet)
                {
                    ViewSheet vs = s as ViewSheet;
                    TreeNode tn = null;
                    // Templates and placeholder sheets are skipped, so they get no node.
                    if (!vs.IsTemplate && !vs.IsPlaceholder)
                    {
                        List<FolderItemInfo> items = boSheet.GetFolderItems(vs.Id).ToList();

                        int j = 0;
                        // A sheet with no folder items gets its own root node named "number-name",
                        // for example "A101-Plan".
                        if (items.Count == 0)//листы в корне
                        {
                            TreeNode folder = new TreeNode(((ViewSheet)s).SheetNumber + "-" + s.Name);
                            tvw1.Nodes.Add(folder);
                            foreach (ScheduleSheetInstance scheduleSheetInstance in AllScheduleGraphics)
                            {
                                // Revision tables inside title blocks are also schedule placements
                                // and are left out here and in Urdatedgv.
                                if (!scheduleSheetInstance.IsTitleblockRevisionSchedule)
                                {
                                    if (scheduleSheetInstance.OwnerViewId == s.Id)
                                    {
                                        Element schedule = doc.GetElement(scheduleSheetInstance.ScheduleId);
                                        TreeNode GetSchedule = new TreeNode(schedule.Name);
                                       
                                        // Under a root sheet node, a schedule name already present
                                        // is not added again.
                                        if (!folder.Nodes.Cast<TreeNode>().ToList().Select(x => x.Text).ToList().Contains(GetSchedule.Text))     //Есть ли такой текст в наборах
                                            folder.Nodes.Add(GetSchedule);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Folder items are walked from the outermost level, and tn follows the
                            // path. For items ["Arch", "Plans"]: at j = 0 "Arch" is found or
                            // created at root; at j = 1 "Plans" is found or created under it;
                            // because 1 equals Count - 1, the sheet node is attached under
                            // "Plans".
                            foreach (FolderItemInfo fi in items)
                            {
                                string fi_txt = fi.Name;

                                if (j == 0) //0 прохождение через папки
                                {
                                    // Reusing an existing node makes sheets from the same folder
                                    // share one branch instead of making duplicate folders.
                                    if (HelpForms.FindNode(tvw1, fi_txt) != null)
                                        tn = HelpForms.FindNode(tvw1, fi_txt);
                                    else
                                    {
                                        tn = new TreeNode(fi_txt);
                                        tvw1.Nodes.Add(tn);
                                    }
                                }
                                else //Все вложенные папки папок
                                {
                                    if (HelpForms.FindNode(tn, fi_txt) != null)
                                        tn = HelpForms.FindNode(tn, fi_txt);
                                    else
                                    {
                                        TreeNode tn1 = new TreeNode(fi_txt);
                                        tn.Nodes.Add(tn1);
                                        tn = tn1;
                                    }
                                }

                                // The sheet node goes only under the deepest folder. Unlike the
                                // root branch, every placement is added here without checking for
                                // a repeated name.
                                if (j == items.Count - 1)
                                {
                                    TreeNode fivs = new TreeNode(((ViewSheet)s).SheetNumber + "-" + s.Name);
                                    tn.Nodes.Add(fivs);
                                    foreach (ScheduleSheetInstance scheduleSheetInstance in AllScheduleGraphics)
                                    {
                                        if (!scheduleSheetInstance.IsTitleblockRevisionSchedule)
                                        {
                                            if (scheduleSheetInstance.OwnerViewId == s.Id)
                                            {
                                                Element schedule = doc.GetElement(scheduleSheetInstance.ScheduleId);
                                                TreeNode GetSchedule = new TreeNode(schedule.Name);
                                                fivs.Nodes.Add(GetSchedule);
                                            }
                                        }
                                    }
                                }
                                j++;
                            }
                        }
                    }
                }
            }

            // Checkboxes are switched on after all nodes exist, and Sort orders every level
            // alphabetically by text.
            tvw1.CheckBoxes = true;
            tvw1.Sort();

            UpdateListSchedSets();
            // Setting Checked to false when it is already false raises no CheckedChanged event, so
            // the disabled state of cbx3 and label5 is set directly here, matching the unchecked
            // branch of chbx1_CheckedChanged.
            chbx1.Checked = false;
            cbx3.Enabled = false;
            label5.Enabled = false;

            IList<Element> ListSched = new FilteredElementCollector(doc)
               .OfCategory(BuiltInCategory.OST_Schedules)
               .WhereElementIsNotElementType()
               .ToElements();
            // Collects names of schedules that carry a StorageSchedule schema entity whose
            // StorageSchedule field holds "Да"; only these go into cbx3.
            List<string> SchedSToStoriging = new List<string>();
            foreach (var ls in ListSched)
            {
                IList<Guid> guids = ls.GetEntitySchemaGuids();
                Schema schema = null;
                if (guids.Count != 0)
                {
                    for (int i = 0; i < guids.Count; i++)
                    {
                        schema = Schema.Lookup(guids[i]);
                        if (schema.SchemaName == "StorageSchedule")
                        {
                            schema = Schema.Lookup(guids[i]);
                            Entity entity = ls.GetEntity(schema);
                            Field fpF = schema.GetField("StorageSchedule");
                            if (fpF != null)
                            {
                                string storageValue = entity.Get<string>(fpF);
                                if (storageValue == "Да")
                                    SchedSToStoriging.Add(ls.Name);

                            }
                        }
                    }
                }
            }
            SchedSToStoriging.Sort();
            cbx3.Items.AddRange(SchedSToStoriging.ToArray());
        }

        /// <summary>
        /// Stores the window position and the two inputs that the constructor reads back the next
        /// time the form opens.
        /// </summary>
        private void FindChangeFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            var Config = new GARDELIX.Config("");
            Config.Write("X", Location.X.ToString());
            Config.Write("Y", Location.Y.ToString());
            Config.Write("ScheduleSchedulesFrmcbx1", cbx1.Text);
            Config.Write("ScheduleSchedulesFrmtbx2", tbx2.Text);
        }
        /// <summary>
        /// Rebuilds the grid from scratch with one row per checked node for which GetSchedule
        /// returns an element; i counts only added rows, so it stays in step with the row indexes.
        /// Setting these cells raises dgv1_CellValueChanged, but there the header text equals the
        /// value just written, so no transaction starts.
        /// </summary>
        void Urdatedgv()
        {
            dgv1.Rows.Clear();
            int i = 0;

            foreach (TreeNode tn in HelpForms.GetAllNodes(tvw1))
            {
                if (tn.Checked)
                {
                    Element spc = HelpScheduleSchedules.GetSchedule(doc, tn.Text);
                    if (spc != null)
                    {
                        dgv1.Rows.Add();
                        dgv1.Rows[i].Cells[0].Value = tn.Text;
                        // Column 1 shows the schedule's header cell at row 0, column 0, which is
                        // the text dgv1_CellValueChanged writes back.
                        dgv1.Rows[i].Cells[1].Value = ((ViewSchedule)spc).GetCellText(SectionType.Header, 0, 0);
                        foreach (ScheduleSheetInstance scheduleSheetInstance in AllScheduleGraphics)
                        {
                            if (!scheduleSheetInstance.IsTitleblockRevisionSchedule)
                            {
                                // If one schedule is placed on several sheets, each match
                                // overwrites the cell, so the sheet found last in
                                // AllScheduleGraphics is shown.
                                if (scheduleSheetInstance.ScheduleId == spc.Id)
                                    dgv1.Rows[i].Cells[2].Value = doc.GetElement(scheduleSheetInstance.OwnerViewId)
                                        .GetParameters(cbx1.Text).First().AsString();
                            }
                        }
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Writes an edited title back to the schedule header; a negative row index is a header-row
        /// event and is ignored.
        /// </summary>
        private void dgv1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            int i = e.RowIndex;
            if (i < 0) return;
            string nameSpc = dgv1.Rows[i].Cells[0].Value.ToString();
            Element spc = HelpScheduleSchedules.GetSchedule(doc, nameSpc);
            TableData tableData = ((ViewSchedule)spc).GetTableData();
            TableSectionData sectionData = tableData.GetSectionData(SectionType.Header);
            // A transaction starts only when the cell holds a value that differs from the header
            // text, so rebuilding the grid and editing without a real change leave the document
            // untouched.
            if (dgv1.Rows[i].Cells[1].Value != null)
            {
                if (((ViewSchedule)spc).GetCellText(SectionType.Header, 0, 0) != dgv1.Rows[i].Cells[1].Value.ToString())//если изменили
                {
                    using (Transaction trans = new Transaction(doc))
                    {
                        trans.Start("LannoVo" + TR.GT(" Изменение имени спецификации"));
                        sectionData.SetCellText(0, 0, dgv1.Rows[i].Cells[1].Value.ToString());
                        trans.Commit();
                    }
                }
            }
        }

        /// <summary>
        /// Saves the checked schedules as a named set, first removing any stored set with the same
        /// name, so saving under an existing name replaces it.
        /// </summary>
        private void btnSaveSet_Click(object sender, EventArgs e)
        {
            // DeleteSet matches entries by cbx2.Text, so copying the new name there makes the
            // later DeleteSet(0) call remove the old entry of that name.
            cbx2.Text = tbx1.Text;
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("LannoVo" + TR.GT(" Запись набора спецификаций для ведомости спецификаций"));
                Element btp = HelpEntity.GetBTP(doc);
                if (btp != null)
                {
                    Schema schema = HelpEntity.GetScheme(btp, "StorageSchedule");
                    if (schema != null)
                    {
                        Entity entity0 = btp.GetEntity(schema);
                        Field field0 = schema.GetField("StoryScheduleSchedules");
                        string sets = entity0.Get<string>(field0);
                        string[] sets1 = sets.Split('/');
                        foreach (string s in sets1)
                        {
                            string[] set = s.Split(';');
                            string name = set[0];
                            if (name == tbx1.Text)
                            {
                                // DeleteSet opens its own transaction and Revit allows only one
                                // open transaction per document, so this one is committed first
                                // and restarted afterwards.
                                trans.Commit();
                                DeleteSet(0);
                                trans.Start("LannoVo" + TR.GT("Запись набора спецификаций для ведомости спецификаций"));
                            }
                        }
                    }
                    // When no entity exists yet it is created inside the open transaction before
                    // the field is read.
                    if (schema == null) schema = CreateEntity.CreateEntityBTP(btp);
                    Entity entity = btp.GetEntity(schema);
                    Field field = schema.GetField("StoryScheduleSchedules");
                    // Read again after any deletion above, so the new entry is appended to the
                    // reduced string.
                    string sets0 = entity.Get<string>(field);
                    string settt = "";
                    string schedules = "";
                    foreach (TreeNode tn in HelpForms.GetAllNodes(tvw1))
                    {
                        if (tn.Checked)
                        {
                            if (HelpScheduleSchedules.GetSchedule(doc, tn.Text) != null)
                            {
                                if (schedules == "") schedules = tn.Text;
                                else schedules = schedules + "$" + tn.Text;
                            }
                        }
                    }
                    // For sets0 "A;S1/", name "B" and checked schedules S2 and S3 this gives
                    // "A;S1/B;S2$S3/"; schedule names are joined with "$" in tree order.
                    settt = sets0 + tbx1.Text + ";" + schedules + "/";

                    entity.Set<string>(field, settt);
                    btp.SetEntity(entity);
                    MessageBox.Show(TR.GT("Набор ") + tbx1.Text + TR.GT(" сохранен в базе проекта"));
                    tbx1.Text = "";
                }
                trans.Commit();
                // Reloads cbx2 so the saved name appears in the list.
                UpdateListSchedSets();
            }
        }

        /// <summary>
        /// Refills cbx2 with set names from the stored string, creating the storage entity in its
        /// own transaction when the element has none yet. Splitting "A;S1/B;S2/" on "/" yields
        /// "A;S1", "B;S2" and a trailing empty piece; the empty name check drops that piece and any
        /// empty segment left by DeleteSet.
        /// </summary>
        void UpdateListSchedSets()
        {
            Element btp = HelpEntity.GetBTP(doc);
            if (btp != null)
            {
                cbx2.Items.Clear();
                Schema schema = HelpEntity.GetScheme(btp, "StorageSchedule");
                if (schema == null)
                {
                    using (Transaction trans = new Transaction(doc))
                    {
                        trans.Start("LannoVo" + TR.GT(" Запись"));
                        schema = CreateEntity.CreateEntityBTP(btp);
                        trans.Commit();
                    }
                }
                Entity entity = btp.GetEntity(schema);
                Field field = schema.GetField("StoryScheduleSchedules");
                string sets = entity.Get<string>(field);
                string[] sets1 = sets.Split('/');
                foreach (string s in sets1)
                {
                    string[] set = s.Split(';');
                    string name = set[0];
                    if (!string.IsNullOrEmpty(name))
                        cbx2.Items.Add(name);
                }
            }
        }

        /// <summary>
        /// Loads the set named in cbx2 into the tree. The designer's grid handler is detached
        /// first, so checking many nodes does not rebuild the grid once per node; the handler from
        /// the constructor stays attached.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender1, EventArgs e1)
        {
            tvw1.AfterCheck -= new TreeViewEventHandler(tvw1_AfterCheck);
            tvw1.CollapseAll();
            foreach (TreeNode tn in HelpForms.GetAllNodes(tvw1))
                tn.Checked = false;
            Element btp = HelpEntity.GetBTP(doc);
            if (btp != null)
            {
                Schema schema = HelpEntity.GetScheme(btp, "StorageSchedule");
                if (schema == null) schema = CreateEntity.CreateEntityBTP(btp);
                Entity entity0 = btp.GetEntity(schema);
                Field field0 = schema.GetField("StoryScheduleSchedules");
                string sets = entity0.Get<string>(field0);
                string[] sets1 = sets.Split('/');
                foreach (string s in sets1)
                {
                    string[] set = s.Split(';');
                    string name0 = set[0];
                    if (!string.IsNullOrEmpty(name0))
                    {
                        if (name0 == cbx2.Text)
                        {
                            // Nodes are matched by text, so a schedule placed on several sheets is
                            // checked under every sheet where it appears, and each checked node is
                            // expanded.
                            string[] schedules = set[1].Split('$');
                            foreach (string s01 in schedules)
                            {

                                foreach (TreeNode tn in HelpForms.GetAllNodes(tvw1))
                                {
                                    if (tn.Text == s01)
                                    {
                                        tn.Checked = true;
                                        HelpForms.exp(tn);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reattached only after all checks are set, followed by a single rebuild of the grid.
            tvw1.AfterCheck += new TreeViewEventHandler(tvw1_AfterCheck);
            Urdatedgv();
        }

        /// <summary>
        /// Double-clicking a row removes it by unchecking the first tree node with that schedule
        /// name.
        /// </summary>
        private void dgv1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            int i = e.RowIndex;
            if (i < 0) return;
            foreach (TreeNode tn in HelpForms.GetAllNodes(tvw1))
            {
                string text = dgv1.Rows[i].Cells[0].Value.ToString();
                if (tn.Text == text)
                {
                    tn.Checked = false;
                    // Unchecking raises tvw1_AfterCheck, which already rebuilds the grid, so row i
                    // may no longer hold this name; the loop stops at once.
                    break;
                }
            }
            Urdatedgv();
        }

        /// <summary>
        /// Exactly one of the two inputs is enabled: the new name box tbx2 when unchecked, or the
        /// list of existing schedules cbx3 when checked.
        /// </summary>
        private void chbx1_CheckedChanged(object sender, EventArgs e)
        {
            if (chbx1.Checked)
            {
                label5.Enabled = true;
                cbx3.Enabled = true;

                label4.Enabled = false;
                tbx2.Enabled = false;
            }
            else
            {
                label5.Enabled = false;
                cbx3.Enabled = false;

                label4.Enabled = true;
                tbx2.Enabled = true;
            }
        }

        /// <summary>
        /// Removes the entry named in cbx2 from the stored string and clears cbx2; message is 1 for
        /// the delete button and 0 when called from the save path. Replace removes the entry text
        /// but not its "/" separator, so "A;S1/B;S2/" without A becomes "/B;S2/", and readers skip
        /// the empty piece.
        /// </summary>
        void DeleteSet(int message)
        {
            using (Transaction trans = new Transaction(doc))
            {
                trans.Start("LannoVo" + TR.GT(" Удаление набора спецификаций"));
                Element btp = HelpEntity.GetBTP(doc);
                if (btp != null)
                {
                    Schema schema = HelpEntity.GetScheme(btp, "StorageSchedule");
                    if (schema == null) schema = CreateEntity.CreateEntityBTP(btp);
                    Entity entity0 = btp.GetEntity(schema);
                    Field field0 = schema.GetField("StoryScheduleSchedules");
                    string sets = entity0.Get<string>(field0);
                    string sets0 = sets;
                    string[] sets1 = sets.Split('/');
                    foreach (string s in sets1)
                    {
                        string[] set = s.Split(';');
                        string name0 = set[0];
                        if (!string.IsNullOrEmpty(name0))
                        {
                            if (name0 == cbx2.Text)
                                sets0 = sets.Replace(s, "");
                        }
                    }
                    entity0.Set<string>(field0, sets0);
                    btp.SetEntity(entity0);
                    if (message == 1) MessageBox.Show(TR.GT("Набор ") + cbx2.Text + TR.GT(" удален из базы проекта"));
                    cbx2.Text = "";
                }
                trans.Commit();
                // Runs after the commit so the refreshed list reflects the removal.
                UpdateListSchedSets();
            }
        }

        /// <summary>
        /// Keeps the grid in step with each check change in the tree.
        /// </summary>
        private void tvw1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            Urdatedgv();
        }
    }
}
