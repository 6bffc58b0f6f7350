/*
 * A Revit dialog that collects the choices for building per-system views and schedules. It fills
 * its lists from the caller's arguments and the document's categories, and restores earlier
 * choices from a GARDELIX.Config key-value store. The constructor wires the handlers, restores
 * saved text and flags, and builds one grid row per category with a combobox of matching
 * schedules. EnableControls switches inputs on and off for the three system-source radio buttons
 * and the workset checkbox. On close, FrmCreateSections_FormClosing writes every choice back under
 * the same keys. The checked grid rows go into one string that btnOldSelect_Click later parses to
 * restore them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace MelreRa
{
    /// <summary>
    /// This dialog collects the choices for creating views and schedules per system. Its public
    /// controls are read by the caller after the dialog closes, and its values persist through
    /// GARDELIX.Config.
    /// </summary>
    public class FrmCreateViewsSystem : BimForm
    {
        /// <summary>
        /// InitializeComponent gives this button DialogResult.OK, so a click closes the dialog with
        /// that result and no extra handler.
        /// </summary>
        public Button btnOk;
        /// <summary>
        /// Levels to build plans on; the cbxAllLevels checkbox toggles all of them through
        /// HelpForms.cbx1_CheckedChanged.
        /// </summary>
        public CheckedListBox cbxl1;
        Label label1;
        Label label7;
        public CheckBox cbxAllLevels;
        /// <summary>
        /// rbt1, rbt2 and rbt3 share groupBox1, so WinForms lets only one be checked; they pick
        /// system types, system names or a hand-typed value in tbx3.
        /// </summary>
        public RadioButton rbt1;
        Label label2;
        public RadioButton rbt2;
        GroupBox groupBox1;
        GroupBox groupBox2;
        public CheckBox chbx1;
        /// <summary>
        /// Three columns: a selection checkbox, the category name, and a per-row combobox of source
        /// schedules.
        /// </summary>
        public DataGridView dgv1;
        GroupBox groupBox3;
        DataGridViewCheckBoxColumn dgv1cbx1;
        DataGridViewTextBoxColumn dgv1cat1;
        DataGridViewComboBoxColumn dgv1sched1;
        Label label4;
        public TextBox tbx2;
        Label label3;
        public TextBox tbx1;
        public ComboBox cbx3;
        Label label8;
        Label label9;
        public ComboBox cbx4;
        public TextBox tbx5;
        Label label10;
        public TextBox tbx6;
        Label label11;
        public ComboBox cbx5;
        GroupBox groupBox4;
        Label label12;
        Label label13;
        public ComboBox cbxGroupViews1;
        public ComboBox cbxGroupViews2;
        public RadioButton rbt3;
        public TextBox tbx3;
        GroupBox groupBox5;
        public ComboBox cbx8;
        /// <summary>
        /// System types; the checked names are saved joined by "###" and restored by exact match.
        /// </summary>
        public CheckedListBox cbxl2;
        public CheckBox chbx2;
        GroupBox groupBox6;
        Label label5;
        /// <summary>
        /// Worksets; this list is only enabled while chbx2 is checked.
        /// </summary>
        public CheckedListBox cbxl3;
        GroupBox groupBox7;
        GroupBox groupBox9;
        GroupBox groupBox8;
        Button btnYouTube;
        GroupBox groupBox11;
        Label label6;
        Label label14;
        public ComboBox cbxGroupSchedule1;
        public ComboBox cbxGroupSchedule2;
        GroupBox groupBox10;
        public CheckedListBox chlbxNameSystems;
        public CheckBox chbxSeparateSystems;
        public CheckBox chbxSeparateSystemsTypes;
        public Button btnUpdate;
        Button btnGuide;

        /// <summary>
        /// Key passed to the help video lookup and to HelpForms.OpenInstruction.
        /// </summary>
        string namePlug = "Проект по системе";

        private System.ComponentModel.IContainer components = null;

        public FrmCreateViewsSystem(Autodesk.Revit.DB.Document doc, List<string> AllSystemNames, List<string> AllTypeSystemNames, List<string> AllLevels, List<string> AllCategoryNames, List<Autodesk.Revit.DB.ViewSchedule> AllSchedules, List<string> PlanTypeNames,
                                    List<string> ThreeDTypeNames, List<string> AllSharedParametrsNames, InfoGroupingFolder infoGroupingFolderPlans1, InfoGroupingFolder infoGroupingFolderPlans2,
                                    InfoGroupingFolder infoGroupingFolderSchedules1, InfoGroupingFolder infoGroupingFolderSchedules2, List<string> ListWorksetNames)
        {
            // Matches the ClientSize that InitializeComponent assigns, 942 by 793.
            _designerSize = new System.Drawing.Size(942, 793);
            InitializeComponent();

            this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            // Replaces the image InitializeComponent set on btnYouTube.
            btnYouTube.Image = new System.Drawing.Bitmap(MelreRa.Properties.Resources.YouTube_Серый);

            cbxAllLevels.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(cbxAllLevels, cbxl1);


            // Each handler calls EnableControls, which rebuilds the enabled state from the current
            // checks, so the order of events does not matter.
            rbt1.CheckedChanged += (sender, e) => EnableControls();
            rbt2.CheckedChanged += (sender, e) => EnableControls();
            rbt3.CheckedChanged += (sender, e) => EnableControls();
            chbx2.CheckedChanged += (sender, e) => EnableControls();

            btnUpdate.MouseEnter += HelpForms.btn_MouseEnter;
            btnUpdate.MouseLeave += HelpForms.btn_MouseLeave;
            ToolTip toolTip = new ToolTip();
            toolTip.SetToolTip(btnUpdate, TR.GT("Восстановить предыдущий выбор спецификаций"));

            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            // Replaces the image InitializeComponent set on btnGuide.
            btnGuide.Image = new System.Drawing.Bitmap(MelreRa.Properties.Resources._BS_info_grey_24);

            GARDELIX.Config config = new GARDELIX.Config("");
            this.Location = HelpForms.Position();
            TR.TranslateForm(this);

            //инициализация из config

            string StartTbx1Text = config.Read("FrmCreateViewsSystemtbx1", "");
            // A missing key yields an empty box, because "" is the default.
            tbx1.Text = StartTbx1Text;

            string StartTbx2Text = config.Read("FrmCreateViewsSystemtbx2", "");
            tbx2.Text = StartTbx2Text;

            string StartTbx3Text = config.Read("FrmCreateViewsSystemtbx3", "");
            tbx3.Text = StartTbx3Text;

            string StartTbx5Text = config.Read("FrmCreateViewsSystemtbx5", "");
            tbx5.Text = StartTbx5Text;

            string StartTbx6Text = config.Read("FrmCreateViewsSystemtbx6", "");
            tbx6.Text = StartTbx6Text;


            string StartTbx7Text = config.Read("FrmCreateViewsSystemcbxGroupSchedule1", "");
            cbxGroupSchedule1.Text = StartTbx7Text;

            string StartTbx8Text = config.Read("FrmCreateViewsSystemcbxGroupSchedule2", "");
            cbxGroupSchedule2.Text = StartTbx8Text;

            string StartTbx9Text = config.Read("FrmCreateViewsSystemcbxGroupViews1", "");
            cbxGroupViews1.Text = StartTbx9Text;

            string StartTbx10Text = config.Read("FrmCreateViewsSystemcbxGroupViews2", "");
            cbxGroupViews2.Text = StartTbx10Text;


            // cbxl3 starts disabled because chbx2 starts unchecked, and EnableControls only runs
            // when a check changes.
            cbxl3.Enabled = false;
            // With the default "Да", a first run starts in system-type mode.
            string selected_radio = config.Read("FrmCreateViewsSystemrbt1", "Да");

            // Setting a radio button's Checked raises CheckedChanged, which runs EnableControls
            // for the new mode as well as the explicit lines below.
            if (selected_radio == "Да")
            {
                rbt1.Checked = true;
                rbt2.Checked = false;

                cbxl2.Enabled = true;
                chlbxNameSystems.Enabled = false;
            }
            else
            {
                rbt1.Checked = false;
                rbt2.Checked = true;
            }
            cbxl2.Items.AddRange(AllTypeSystemNames.ToArray());
            // Splitting "A###B" gives {"A","B"}; an empty saved value gives {""}, which matches no
            // named item.
            string[] selectedSystemsTypes = config.Read("FrmCreateViewsSystemSelectedSystemsTypes", "").Split(new string[] { "###" }, StringSplitOptions.None);
            for (int i = 0; i < cbxl2.Items.Count; i++)
            {
                var item = cbxl2.Items[i];
                // Contains here is the LINQ exact, case-sensitive string comparison against each
                // item's text.
                if (selectedSystemsTypes.Contains(item.ToString()))
                    cbxl2.SetItemChecked(i, true);
            }

            chlbxNameSystems.Items.AddRange(AllSystemNames.ToArray());

            if (AllSystemNames.Count != 0)
            {
                // Saved under this key by the closing handler as the checked system names joined
                // by "###".
                string[] selectedSystems = config.Read("FrmCreateViewsSystemcbx2", "").Split(new string[] { "###" }, StringSplitOptions.None);
                for (int i = 0; i < chlbxNameSystems.Items.Count; i++)
                {
                    var item = chlbxNameSystems.Items[i];
                    if (selectedSystems.Contains(item.ToString()))
                        chlbxNameSystems.SetItemChecked(i, true);
                }
            }
            cbxl1.Items.AddRange(AllLevels.ToArray());
            cbxl3.Items.AddRange(ListWorksetNames.ToArray());

            // chbx1, the 3D view option, is checked unless the stored value is something other
            // than "Да".
            string selected_radio2 = config.Read("FrmCreateViewsSystemcbx1", "Да");
            if (selected_radio2 == "Да")
            {
                chbx1.Checked = true;
            }
            else
            {
                chbx1.Checked = false;
            }


            //Заполнение DataGridView от категорий
            for (int i = 0; i < AllCategoryNames.Count; i++)
            {
                // Rows are added in the order of AllCategoryNames, so row i always belongs to
                // AllCategoryNames[i]; AllowUserToAddRows is off, so no extra row shifts the
                // indices.
                dgv1.Rows.Add();
                dgv1.Rows[i].Cells[1].Value = AllCategoryNames[i].ToString();
                //Список из спек к категории 
                List<string> scheduleNames = new List<string>();
                // The category id is looked up by display name; if several categories share a
                // name, the last one found wins.
                Autodesk.Revit.DB.ElementId cat = null;
                foreach (Autodesk.Revit.DB.Category categ in doc.Settings.Categories)
                {
                    if (categ.Name == AllCategoryNames[i].ToString())
                        cat = categ.Id;
                }

                foreach (Autodesk.Revit.DB.ViewSchedule sch in AllSchedules)
                {
                    Autodesk.Revit.DB.ElementId schCat = sch.Definition.CategoryId;
                    // Schedules whose definition category is ElementId -1, Revit's invalid id, are
                    // offered in every row as well as those of the row's own category.
                    if (schCat == cat || schCat == new Autodesk.Revit.DB.ElementId(-1L))
                        scheduleNames.Add(sch.Name);
                }
                // Sorted with NameComparer before loading, so each combobox lists names in that
                // order.
                scheduleNames.Sort(new NameComparer());

                //поиск combobox по координатам
                DataGridViewComboBoxCell comboboxCell = (DataGridViewComboBoxCell)dgv1[2, i];
                // Items are set per cell, not on the column, so each row offers only its own
                // schedules.
                comboboxCell.Items.Clear();
                comboboxCell.Items.AddRange(scheduleNames.ToArray());

            }



            cbx3.Items.AddRange(PlanTypeNames.ToArray());
            HelpForms.AutoSizeCombobox(cbx3);
            // Preselects the first plan type only when the list is not empty; otherwise the box
            // stays blank.
            if (PlanTypeNames.Count != 0) cbx3.SelectedItem = PlanTypeNames[0];

            cbx4.Items.AddRange(ThreeDTypeNames.ToArray());
            HelpForms.AutoSizeCombobox(cbx4);
            if (ThreeDTypeNames.Count != 0) cbx4.SelectedItem = ThreeDTypeNames[0];


            // The text is assigned before the items are added. The box uses the default DropDown
            // style, so the text stays even if it is not one of the items.
            string selected_text_lcx = config.Read("FrmSettingIOStp1cbx1Text", "");
            cbx5.Text = selected_text_lcx;
            cbx5.Items.AddRange(AllSharedParametrsNames.ToArray());
            HelpForms.AutoSizeCombobox(cbx5);

            string selected_text_lcx8 = config.Read("FrmSettingIOStp1cbx4Text", "");
            cbx8.Text = selected_text_lcx8;
            cbx8.Items.AddRange(AllSharedParametrsNames.ToArray());
            HelpForms.AutoSizeCombobox(cbx8);


            // Plan grouping boxes are filled only when the first grouping level has a parameter
            // name. The second level also needs its own name, or it is disabled.
            if (!String.IsNullOrEmpty(infoGroupingFolderPlans1.nameParar))
            {
                cbxGroupViews1.Items.AddRange(infoGroupingFolderPlans1.values.ToArray());
                HelpForms.AutoSizeCombobox(cbxGroupViews1);

                cbxGroupViews2.Items.AddRange(infoGroupingFolderPlans2.values.ToArray());
                HelpForms.AutoSizeCombobox(cbxGroupViews2);

                string nameGroup = config.Read("FrmCreateViewsSystemcbxGroupViews1", "");
                // The saved group name is reassigned only when it is one of the offered grouping
                // values.
                if (infoGroupingFolderPlans1.values.Contains(nameGroup))
                    cbxGroupViews1.Text = nameGroup;

                if (!String.IsNullOrEmpty(infoGroupingFolderPlans2.nameParar))
                {
                    nameGroup = config.Read("FrmCreateViewsSystemcbxGroupViews2", "");
                    if (infoGroupingFolderPlans2.values.Contains(nameGroup))
                        cbxGroupViews2.Text = nameGroup;
                }
                else cbxGroupViews2.Enabled = false;
            }
            else
            {
                cbxGroupViews1.Enabled = false;
                cbxGroupViews2.Enabled = false;
            }

            // The same rule as for plan grouping, applied to the schedule grouping boxes.
            if (!String.IsNullOrEmpty(infoGroupingFolderSchedules1.nameParar))
            {
                cbxGroupSchedule1.Items.AddRange(infoGroupingFolderSchedules1.values.ToArray());
                HelpForms.AutoSizeCombobox(cbxGroupSchedule1);

                cbxGroupSchedule2.Items.AddRange(infoGroupingFolderSchedules2.values.ToArray());
                HelpForms.AutoSizeCombobox(cbxGroupSchedule2);

                string nameGroup = config.Read("FrmCreateViewsSystemcbxGroupSchedule1", "");
                if (infoGroupingFolderSchedules1.values.Contains(nameGroup))
                    cbxGroupSchedule1.Text = nameGroup;

                if (!String.IsNullOrEmpty(infoGroupingFolderSchedules2.nameParar))
                {
                    nameGroup = config.Read("FrmCreateViewsSystemcbxGroupSchedule2", "");
                    if (infoGroupingFolderSchedules2.values.Contains(nameGroup))
                        cbxGroupSchedule2.Text = nameGroup;
                }
                else cbxGroupSchedule2.Enabled = false;
            }
            else
            {
                cbxGroupSchedule1.Enabled = false;
                cbxGroupSchedule2.Enabled = false;
            }

            // Only the exact value "Да" checks these boxes; a missing key leaves them unchecked.
            if (config.Read("FrmCreateViewsSystemchbxSeparateSystems", "") == "Да") chbxSeparateSystems.Checked = true;
            if (config.Read("FrmCreateViewsSystemchbxSeparateSystemsTypes", "") == "Да") chbxSeparateSystemsTypes.Checked = true;

        }

        /// <summary>
        /// Runs on every close, OK or not, so the choices are kept even when the dialog is
        /// cancelled. The window position is stored under X and Y.
        /// </summary>
        void FrmCreateSections_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", this.Location.X.ToString());
            config.Write("Y", this.Location.Y.ToString());


            // запись настроек 

            if (rbt1.Checked) config.Write("FrmCreateViewsSystemrbt1", "Да");
            else
            {
                config.Write("FrmCreateViewsSystemrbt1", "Нет");
            }

            // The 3D view flag is stored as "Да" or "Нет", the same values the constructor
            // compares against.
            if (chbx1.Checked) config.Write("FrmCreateViewsSystemcbx1", "Да");
            else
            {
                config.Write("FrmCreateViewsSystemcbx1", "Нет");
            }

            // Stored by text, so a value typed by hand that is not in the list is kept as well.
            config.Write("FrmCreateViewsSystemcbx5", cbx5.Text);
            config.Write("FrmCreateViewsSystemcbx8", cbx8.Text);

            config.Write("FrmCreateViewsSystemtbx1", tbx1.Text);
            config.Write("FrmCreateViewsSystemtbx2", tbx2.Text);
            config.Write("FrmCreateViewsSystemtbx3", tbx3.Text);
            config.Write("FrmCreateViewsSystemtbx5", tbx5.Text);
            config.Write("FrmCreateViewsSystemtbx6", tbx6.Text);

            //Имена выбранных групп параметров
            config.Write("FrmCreateViewsSystemcbxGroupSchedule1", cbxGroupSchedule1.Text);
            config.Write("FrmCreateViewsSystemcbxGroupSchedule2", cbxGroupSchedule2.Text);
            config.Write("FrmCreateViewsSystemcbxGroupViews1", cbxGroupViews1.Text);
            config.Write("FrmCreateViewsSystemcbxGroupViews2", cbxGroupViews2.Text);




            // Получение ноебходимой таблицы
            string str = "";
            string[] mass = str.Split('!');
            // Each checked row becomes "category;schedule", and rows are joined by "!". For
            // example, two checked rows A/S1 and B/S2 give "A;S1!B;S2".
            int rowCount = dgv1.Rows.Count;
            for (int i = 0; i < rowCount; i++)
            {
                // The checkbox cell stays null until the user touches it; a checked cell's bool
                // turns into "True" through ToString.
                if (dgv1.Rows[i].Cells[0].Value != null)
                {
                    string value = dgv1.Rows[i].Cells[0].Value.ToString();
                    if (value == "True")
                    {
                        string category = dgv1.Rows[i].Cells[1].Value as string;
                        // EditedFormattedValue is read so that a combobox choice still in edit
                        // mode is captured (the grid uses EditOnEnter).
                        string schedule = dgv1.Rows[i].Cells[2].EditedFormattedValue.ToString();
                        if (str == "") str = category + ";" + schedule;
                        else str = str + "!" + category + ";" + schedule;
                    }
                }
            }
            config.Write("FrmCreateViewsSystemStory", str);

            // Cast<string> works because every item was added from a string list; "###" matches
            // the separator the constructor splits on.
            config.Write("FrmCreateViewsSystemcbx2", string.Join("###", chlbxNameSystems.CheckedItems.Cast<string>().ToArray()));
            config.Write("FrmCreateViewsSystemSelectedSystemsTypes", string.Join("###", cbxl2.CheckedItems.Cast<string>().ToArray()));

            // Stored as "Да" or "Нет"; the constructor checks these boxes only for "Да".
            if (chbxSeparateSystems.Checked) config.Write("FrmCreateViewsSystemchbxSeparateSystems", "Да");
            else config.Write("FrmCreateViewsSystemchbxSeparateSystems", "Нет");

            if (chbxSeparateSystemsTypes.Checked) config.Write("FrmCreateViewsSystemchbxSeparateSystemsTypes", "Да");
            else config.Write("FrmCreateViewsSystemchbxSeparateSystemsTypes", "Нет");
        }

        /// <summary>
        /// Each radio branch enables its own inputs and disables those of the other modes. With no
        /// radio checked, the system controls keep their current state. The workset list then
        /// follows chbx2 alone.
        /// </summary>
        private void EnableControls()
        {
            if (rbt1.Checked)
            {
                cbxl2.Enabled = true;
                chbxSeparateSystemsTypes.Enabled = true;
                chlbxNameSystems.Enabled = false;
                chbxSeparateSystems.Enabled = false;
                tbx3.Enabled = false;
            }
            if (rbt2.Checked)
            {
                chlbxNameSystems.Enabled = true;
                chbxSeparateSystems.Enabled = true;
                cbxl2.Enabled = false;
                chbxSeparateSystemsTypes.Enabled = false;
                tbx3.Enabled = false; ;
            }
            if (rbt3.Checked)
            {
                chlbxNameSystems.Enabled = false;
                chbxSeparateSystems.Enabled = false;
                cbxl2.Enabled = false;
                chbxSeparateSystemsTypes.Enabled = false;
                tbx3.Enabled = true;
            }

            if (chbx2.Checked) cbxl3.Enabled = true;
            if (!chbx2.Checked) cbxl3.Enabled = false;
        }
        /// <summary>
        /// Restores the grid from the string written on close. For each row, every
        /// "category;schedule" pair whose category equals the row's name sets the schedule cell and
        /// checks the row. Pairs that do not split into exactly two parts are skipped, for example
        /// a name containing ';'. When several pairs name the same category, the last one wins.
        /// Rows with no match are left as they are.
        /// </summary>
        private void btnOldSelect_Click(object sender, EventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");

            for (int i = 0; i < dgv1.RowCount; i++)
            {
                // The category cell was filled by the constructor, so its text is the exact name
                // that was saved.
                string category = dgv1.Rows[i].Cells[1].EditedFormattedValue.ToString();
                string str = config.Read("FrmCreateViewsSystemStory", "");
                string[] mass = str.Split('!');
                foreach (string s in mass)
                {
                    if (s.Split(';').Length == 2)
                    {
                        string tip = s.Split(';')[0];
                        string param = s.Split(';')[1];
                        if (tip == category)
                        {
                            // The value is written directly into the combobox cell, so it must
                            // equal one of that cell's items to show as a choice.
                            dgv1.Rows[i].Cells[2].Value = param;//сopy param in combobox
                            dgv1.Rows[i].Cells[0].Value = true;//checked
                        }

                    }
                }


            }
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer component container when the form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out all controls. Here it wires only btnUpdate.Click and FormClosing;
        /// the constructor attaches the other handlers after this returns.
        /// </summary>
        private void InitializeComponent()
        {
            btnOk = new Button();
            cbxl1 = new CheckedListBox();
            label1 = new Label();
            label7 = new Label();
            cbxAllLevels = new CheckBox();
            rbt1 = new RadioButton();
            label2 = new Label();
            rbt2 = new RadioButton();
            groupBox1 = new GroupBox();
            chbxSeparateSystemsTypes = new CheckBox();
            chbxSeparateSystems = new CheckBox();
            chlbxNameSystems = new CheckedListBox();
            rbt3 = new RadioButton();
            cbxl2 = new CheckedListBox();
            tbx3 = new TextBox();
            chbx1 = new CheckBox();
            groupBox2 = new GroupBox();
            groupBox9 = new GroupBox();
            label8 = new Label();
            label9 = new Label();
            cbx3 = new ComboBox();
            cbx4 = new ComboBox();
            groupBox8 = new GroupBox();
            label10 = new Label();
            tbx5 = new TextBox();
            label11 = new Label();
            tbx6 = new TextBox();
            groupBox7 = new GroupBox();
            label3 = new Label();
            tbx1 = new TextBox();
            label4 = new Label();
            tbx2 = new TextBox();
            groupBox5 = new GroupBox();
            cbx8 = new ComboBox();
            groupBox11 = new GroupBox();
            label6 = new Label();
            label14 = new Label();
            cbxGroupSchedule1 = new ComboBox();
            cbxGroupSchedule2 = new ComboBox();
            groupBox10 = new GroupBox();
            label13 = new Label();
            label12 = new Label();
            cbxGroupViews1 = new ComboBox();
            cbxGroupViews2 = new ComboBox();
            groupBox4 = new GroupBox();
            cbx5 = new ComboBox();
            dgv1 = new DataGridView();
            dgv1cbx1 = new DataGridViewCheckBoxColumn();
            dgv1cat1 = new DataGridViewTextBoxColumn();
            dgv1sched1 = new DataGridViewComboBoxColumn();
            groupBox3 = new GroupBox();
            chbx2 = new CheckBox();
            groupBox6 = new GroupBox();
            label5 = new Label();
            cbxl3 = new CheckedListBox();
            btnUpdate = new Button();
            btnYouTube = new Button();
            btnGuide = new Button();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox9.SuspendLayout();
            groupBox8.SuspendLayout();
            groupBox7.SuspendLayout();
            groupBox5.SuspendLayout();
            groupBox11.SuspendLayout();
            groupBox10.SuspendLayout();
            groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgv1).BeginInit();
            groupBox3.SuspendLayout();
            groupBox6.SuspendLayout();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            btnOk.Location = new System.Drawing.Point(845, 755);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(90, 30);
            btnOk.TabIndex = 5;
            btnOk.Text = "Готово";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // cbxl1
            // 
            cbxl1.CheckOnClick = true;
            cbxl1.FormattingEnabled = true;
            cbxl1.HorizontalScrollbar = true;
            cbxl1.Location = new System.Drawing.Point(12, 47);
            cbxl1.Name = "cbxl1";
            cbxl1.Size = new System.Drawing.Size(253, 166);
            cbxl1.TabIndex = 7;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(9, 24);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(166, 15);
            label1.TabIndex = 8;
            label1.Text = "Уровни для создания планов";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new System.Drawing.Point(12, 48);
            label7.MaximumSize = new System.Drawing.Size(150, 0);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(143, 15);
            label7.TabIndex = 11;
            label7.Text = "Выберите типы системы";
            // 
            // cbxAllLevels
            // 
            cbxAllLevels.AutoSize = true;
            cbxAllLevels.Location = new System.Drawing.Point(12, 220);
            cbxAllLevels.Name = "cbxAllLevels";
            cbxAllLevels.Size = new System.Drawing.Size(94, 19);
            cbxAllLevels.TabIndex = 13;
            cbxAllLevels.Text = "Выбрать все";
            cbxAllLevels.UseVisualStyleBackColor = true;
            // 
            // rbt1
            // 
            rbt1.AutoSize = true;
            rbt1.Location = new System.Drawing.Point(12, 21);
            rbt1.Name = "rbt1";
            rbt1.Size = new System.Drawing.Size(150, 19);
            rbt1.TabIndex = 14;
            rbt1.TabStop = true;
            rbt1.Text = "Виды по типу системы";
            rbt1.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(12, 272);
            label2.MaximumSize = new System.Drawing.Size(150, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(141, 15);
            label2.TabIndex = 11;
            label2.Text = "Выберите имена систем";
            // 
            // rbt2
            // 
            rbt2.AutoSize = true;
            rbt2.Location = new System.Drawing.Point(12, 248);
            rbt2.Name = "rbt2";
            rbt2.Size = new System.Drawing.Size(161, 19);
            rbt2.TabIndex = 14;
            rbt2.TabStop = true;
            rbt2.Text = "Виды по имени системы";
            rbt2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(chbxSeparateSystemsTypes);
            groupBox1.Controls.Add(chbxSeparateSystems);
            groupBox1.Controls.Add(chlbxNameSystems);
            groupBox1.Controls.Add(rbt1);
            groupBox1.Controls.Add(rbt3);
            groupBox1.Controls.Add(rbt2);
            groupBox1.Controls.Add(label7);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(cbxl2);
            groupBox1.Controls.Add(tbx3);
            groupBox1.Location = new System.Drawing.Point(12, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(275, 525);
            groupBox1.TabIndex = 15;
            groupBox1.TabStop = false;
            groupBox1.Text = "Выбор системы";
            // 
            // chbxSeparateSystemsTypes
            // 
            chbxSeparateSystemsTypes.AutoSize = true;
            chbxSeparateSystemsTypes.Location = new System.Drawing.Point(182, 45);
            chbxSeparateSystemsTypes.Name = "chbxSeparateSystemsTypes";
            chbxSeparateSystemsTypes.Size = new System.Drawing.Size(83, 19);
            chbxSeparateSystemsTypes.TabIndex = 27;
            chbxSeparateSystemsTypes.Text = "Раздельно";
            chbxSeparateSystemsTypes.UseVisualStyleBackColor = true;
            // 
            // chbxSeparateSystems
            // 
            chbxSeparateSystems.AutoSize = true;
            chbxSeparateSystems.Location = new System.Drawing.Point(182, 271);
            chbxSeparateSystems.Name = "chbxSeparateSystems";
            chbxSeparateSystems.Size = new System.Drawing.Size(83, 19);
            chbxSeparateSystems.TabIndex = 26;
            chbxSeparateSystems.Text = "Раздельно";
            chbxSeparateSystems.UseVisualStyleBackColor = true;
            // 
            // chlbxNameSystems
            // 
            chlbxNameSystems.CheckOnClick = true;
            chlbxNameSystems.FormattingEnabled = true;
            chlbxNameSystems.HorizontalScrollbar = true;
            chlbxNameSystems.Location = new System.Drawing.Point(12, 295);
            chlbxNameSystems.Name = "chlbxNameSystems";
            chlbxNameSystems.Size = new System.Drawing.Size(251, 166);
            chlbxNameSystems.TabIndex = 21;
            // 
            // rbt3
            // 
            rbt3.AutoSize = true;
            rbt3.Location = new System.Drawing.Point(12, 465);
            rbt3.Name = "rbt3";
            rbt3.Size = new System.Drawing.Size(114, 19);
            rbt3.TabIndex = 14;
            rbt3.TabStop = true;
            rbt3.Text = "Ввести вручную";
            rbt3.UseVisualStyleBackColor = true;
            // 
            // cbxl2
            // 
            cbxl2.CheckOnClick = true;
            cbxl2.FormattingEnabled = true;
            cbxl2.HorizontalScrollbar = true;
            cbxl2.Location = new System.Drawing.Point(12, 71);
            cbxl2.Name = "cbxl2";
            cbxl2.Size = new System.Drawing.Size(251, 166);
            cbxl2.TabIndex = 7;
            // 
            // tbx3
            // 
            tbx3.Location = new System.Drawing.Point(12, 489);
            tbx3.Name = "tbx3";
            tbx3.Size = new System.Drawing.Size(251, 23);
            tbx3.TabIndex = 20;
            // 
            // chbx1
            // 
            chbx1.AutoSize = true;
            chbx1.Location = new System.Drawing.Point(12, 253);
            chbx1.Name = "chbx1";
            chbx1.Size = new System.Drawing.Size(176, 19);
            chbx1.TabIndex = 16;
            chbx1.Text = "Строить 3D Вид по системе";
            chbx1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(groupBox9);
            groupBox2.Controls.Add(groupBox8);
            groupBox2.Controls.Add(groupBox7);
            groupBox2.Controls.Add(groupBox5);
            groupBox2.Controls.Add(groupBox11);
            groupBox2.Controls.Add(groupBox10);
            groupBox2.Controls.Add(groupBox4);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(cbxl1);
            groupBox2.Controls.Add(cbxAllLevels);
            groupBox2.Controls.Add(chbx1);
            groupBox2.Location = new System.Drawing.Point(294, 12);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(641, 525);
            groupBox2.TabIndex = 17;
            groupBox2.TabStop = false;
            groupBox2.Text = "Настройка видов";
            // 
            // groupBox9
            // 
            groupBox9.Controls.Add(label8);
            groupBox9.Controls.Add(label9);
            groupBox9.Controls.Add(cbx3);
            groupBox9.Controls.Add(cbx4);
            groupBox9.Location = new System.Drawing.Point(12, 278);
            groupBox9.Name = "groupBox9";
            groupBox9.Size = new System.Drawing.Size(253, 87);
            groupBox9.TabIndex = 25;
            groupBox9.TabStop = false;
            groupBox9.Text = "Тип плана";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(20, 25);
            label8.MaximumSize = new System.Drawing.Size(150, 0);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(36, 15);
            label8.TabIndex = 11;
            label8.Text = "План";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(20, 61);
            label9.MaximumSize = new System.Drawing.Size(150, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(43, 15);
            label9.TabIndex = 11;
            label9.Text = "3D вид";
            // 
            // cbx3
            // 
            cbx3.FormattingEnabled = true;
            cbx3.Location = new System.Drawing.Point(76, 22);
            cbx3.Name = "cbx3";
            cbx3.Size = new System.Drawing.Size(147, 23);
            cbx3.TabIndex = 15;
            // 
            // cbx4
            // 
            cbx4.FormattingEnabled = true;
            cbx4.Location = new System.Drawing.Point(76, 58);
            cbx4.Name = "cbx4";
            cbx4.Size = new System.Drawing.Size(147, 23);
            cbx4.TabIndex = 15;
            // 
            // groupBox8
            // 
            groupBox8.Controls.Add(label10);
            groupBox8.Controls.Add(tbx5);
            groupBox8.Controls.Add(label11);
            groupBox8.Controls.Add(tbx6);
            groupBox8.Location = new System.Drawing.Point(281, 83);
            groupBox8.Name = "groupBox8";
            groupBox8.Size = new System.Drawing.Size(343, 50);
            groupBox8.TabIndex = 24;
            groupBox8.TabStop = false;
            groupBox8.Text = "Имя вида";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(6, 22);
            label10.MaximumSize = new System.Drawing.Size(130, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(57, 15);
            label10.TabIndex = 21;
            label10.Text = "Префикс";
            // 
            // tbx5
            // 
            tbx5.Location = new System.Drawing.Point(69, 19);
            tbx5.Name = "tbx5";
            tbx5.Size = new System.Drawing.Size(91, 23);
            tbx5.TabIndex = 20;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Location = new System.Drawing.Point(170, 22);
            label11.MaximumSize = new System.Drawing.Size(130, 0);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(58, 15);
            label11.TabIndex = 21;
            label11.Text = "Суффикс";
            // 
            // tbx6
            // 
            tbx6.Location = new System.Drawing.Point(229, 19);
            tbx6.Name = "tbx6";
            tbx6.Size = new System.Drawing.Size(100, 23);
            tbx6.TabIndex = 20;
            // 
            // groupBox7
            // 
            groupBox7.Controls.Add(label3);
            groupBox7.Controls.Add(tbx1);
            groupBox7.Controls.Add(label4);
            groupBox7.Controls.Add(tbx2);
            groupBox7.Location = new System.Drawing.Point(281, 24);
            groupBox7.Name = "groupBox7";
            groupBox7.Size = new System.Drawing.Size(343, 52);
            groupBox7.TabIndex = 23;
            groupBox7.TabStop = false;
            groupBox7.Text = "Шаблон вида плана";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(6, 24);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(57, 15);
            label3.TabIndex = 21;
            label3.Text = "Префикс";
            // 
            // tbx1
            // 
            tbx1.Location = new System.Drawing.Point(69, 21);
            tbx1.Name = "tbx1";
            tbx1.Size = new System.Drawing.Size(91, 23);
            tbx1.TabIndex = 20;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(170, 24);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(58, 15);
            label4.TabIndex = 21;
            label4.Text = "Суффикс";
            // 
            // tbx2
            // 
            tbx2.Location = new System.Drawing.Point(229, 21);
            tbx2.Name = "tbx2";
            tbx2.Size = new System.Drawing.Size(100, 23);
            tbx2.TabIndex = 20;
            // 
            // groupBox5
            // 
            groupBox5.Controls.Add(cbx8);
            groupBox5.Location = new System.Drawing.Point(281, 398);
            groupBox5.Name = "groupBox5";
            groupBox5.Size = new System.Drawing.Size(343, 60);
            groupBox5.TabIndex = 22;
            groupBox5.TabStop = false;
            groupBox5.Text = "Выбор параметра фильтра по рабочему набору";
            // 
            // cbx8
            // 
            cbx8.FormattingEnabled = true;
            cbx8.Location = new System.Drawing.Point(12, 22);
            cbx8.Name = "cbx8";
            cbx8.Size = new System.Drawing.Size(317, 23);
            cbx8.TabIndex = 15;
            // 
            // groupBox11
            // 
            groupBox11.Controls.Add(label6);
            groupBox11.Controls.Add(label14);
            groupBox11.Controls.Add(cbxGroupSchedule1);
            groupBox11.Controls.Add(cbxGroupSchedule2);
            groupBox11.Location = new System.Drawing.Point(281, 230);
            groupBox11.Name = "groupBox11";
            groupBox11.Size = new System.Drawing.Size(343, 85);
            groupBox11.TabIndex = 22;
            groupBox11.TabStop = false;
            groupBox11.Text = "Группировка для спецификаций";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(19, 56);
            label6.MaximumSize = new System.Drawing.Size(150, 0);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(137, 15);
            label6.TabIndex = 11;
            label6.Text = "Уровень группировки 2";
            // 
            // label14
            // 
            label14.AutoSize = true;
            label14.Location = new System.Drawing.Point(19, 22);
            label14.MaximumSize = new System.Drawing.Size(150, 0);
            label14.Name = "label14";
            label14.Size = new System.Drawing.Size(137, 15);
            label14.TabIndex = 11;
            label14.Text = "Уровень группировки 1";
            // 
            // cbxGroupSchedule1
            // 
            cbxGroupSchedule1.FormattingEnabled = true;
            cbxGroupSchedule1.Location = new System.Drawing.Point(162, 19);
            cbxGroupSchedule1.Name = "cbxGroupSchedule1";
            cbxGroupSchedule1.Size = new System.Drawing.Size(174, 23);
            cbxGroupSchedule1.TabIndex = 15;
            // 
            // cbxGroupSchedule2
            // 
            cbxGroupSchedule2.FormattingEnabled = true;
            cbxGroupSchedule2.Location = new System.Drawing.Point(162, 53);
            cbxGroupSchedule2.Name = "cbxGroupSchedule2";
            cbxGroupSchedule2.Size = new System.Drawing.Size(174, 23);
            cbxGroupSchedule2.TabIndex = 15;
            // 
            // groupBox10
            // 
            groupBox10.Controls.Add(label13);
            groupBox10.Controls.Add(label12);
            groupBox10.Controls.Add(cbxGroupViews1);
            groupBox10.Controls.Add(cbxGroupViews2);
            groupBox10.Location = new System.Drawing.Point(281, 139);
            groupBox10.Name = "groupBox10";
            groupBox10.Size = new System.Drawing.Size(343, 85);
            groupBox10.TabIndex = 22;
            groupBox10.TabStop = false;
            groupBox10.Text = "Группировка для видов";
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(19, 56);
            label13.MaximumSize = new System.Drawing.Size(150, 0);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(137, 15);
            label13.TabIndex = 11;
            label13.Text = "Уровень группировки 2";
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(19, 22);
            label12.MaximumSize = new System.Drawing.Size(150, 0);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(137, 15);
            label12.TabIndex = 11;
            label12.Text = "Уровень группировки 1";
            // 
            // cbxGroupViews1
            // 
            cbxGroupViews1.FormattingEnabled = true;
            cbxGroupViews1.Location = new System.Drawing.Point(162, 19);
            cbxGroupViews1.Name = "cbxGroupViews1";
            cbxGroupViews1.Size = new System.Drawing.Size(174, 23);
            cbxGroupViews1.TabIndex = 15;
            // 
            // cbxGroupViews2
            // 
            cbxGroupViews2.FormattingEnabled = true;
            cbxGroupViews2.Location = new System.Drawing.Point(162, 53);
            cbxGroupViews2.Name = "cbxGroupViews2";
            cbxGroupViews2.Size = new System.Drawing.Size(174, 23);
            cbxGroupViews2.TabIndex = 15;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(cbx5);
            groupBox4.Location = new System.Drawing.Point(281, 323);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new System.Drawing.Size(343, 60);
            groupBox4.TabIndex = 22;
            groupBox4.TabStop = false;
            groupBox4.Text = "Выбор параметра фильтра по системе";
            // 
            // cbx5
            // 
            cbx5.FormattingEnabled = true;
            cbx5.Location = new System.Drawing.Point(12, 22);
            cbx5.Name = "cbx5";
            cbx5.Size = new System.Drawing.Size(317, 23);
            cbx5.TabIndex = 15;
            // 
            // dgv1
            // 
            dgv1.AllowUserToAddRows = false;
            dgv1.AllowUserToDeleteRows = false;
            dgv1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            dgv1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv1.Columns.AddRange(new DataGridViewColumn[] { dgv1cbx1, dgv1cat1, dgv1sched1 });
            dgv1.EditMode = DataGridViewEditMode.EditOnEnter;
            dgv1.Location = new System.Drawing.Point(12, 29);
            dgv1.Name = "dgv1";
            dgv1.RowHeadersVisible = false;
            dgv1.RowHeadersWidth = 51;
            dgv1.Size = new System.Drawing.Size(593, 167);
            dgv1.TabIndex = 18;
            // 
            // dgv1cbx1
            // 
            dgv1cbx1.HeaderText = "Выбор категории";
            dgv1cbx1.MinimumWidth = 6;
            dgv1cbx1.Name = "dgv1cbx1";
            dgv1cbx1.Width = 125;
            // 
            // dgv1cat1
            // 
            dgv1cat1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            dgv1cat1.HeaderText = "Категория элементов";
            dgv1cat1.MinimumWidth = 10;
            dgv1cat1.Name = "dgv1cat1";
            dgv1cat1.Width = 137;
            // 
            // dgv1sched1
            // 
            dgv1sched1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgv1sched1.HeaderText = "Исходная спецификация";
            dgv1sched1.MinimumWidth = 6;
            dgv1sched1.Name = "dgv1sched1";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(dgv1);
            groupBox3.Location = new System.Drawing.Point(12, 543);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(612, 208);
            groupBox3.TabIndex = 19;
            groupBox3.TabStop = false;
            groupBox3.Text = "Настройка спецификаций";
            // 
            // chbx2
            // 
            chbx2.AutoSize = true;
            chbx2.Location = new System.Drawing.Point(16, 19);
            chbx2.Name = "chbx2";
            chbx2.Size = new System.Drawing.Size(288, 19);
            chbx2.TabIndex = 16;
            chbx2.Text = "Разбивать спецификации по рабочим наборам";
            chbx2.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            groupBox6.Controls.Add(chbx2);
            groupBox6.Controls.Add(label5);
            groupBox6.Controls.Add(cbxl3);
            groupBox6.Location = new System.Drawing.Point(630, 543);
            groupBox6.Name = "groupBox6";
            groupBox6.Size = new System.Drawing.Size(305, 208);
            groupBox6.TabIndex = 20;
            groupBox6.TabStop = false;
            groupBox6.Text = "Настройка рабочих наборов в спецификацих";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(14, 41);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(160, 15);
            label5.TabIndex = 8;
            label5.Text = "Выберите рабочие наборы ";
            // 
            // cbxl3
            // 
            cbxl3.CheckOnClick = true;
            cbxl3.FormattingEnabled = true;
            cbxl3.HorizontalScrollbar = true;
            cbxl3.Location = new System.Drawing.Point(17, 62);
            cbxl3.Name = "cbxl3";
            cbxl3.Size = new System.Drawing.Size(272, 130);
            cbxl3.TabIndex = 7;
            // 
            // btnUpdate
            // 
            btnUpdate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnUpdate.BackColor = System.Drawing.Color.WhiteSmoke;
            btnUpdate.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            btnUpdate.FlatAppearance.BorderSize = 0;
            btnUpdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            btnUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            btnUpdate.FlatStyle = FlatStyle.Flat;
            btnUpdate.ForeColor = System.Drawing.SystemColors.ControlText;
            btnUpdate.Image = Properties.Resources.Обновить_24BS;
            btnUpdate.Location = new System.Drawing.Point(97, 759);
            btnUpdate.Margin = new Padding(4);
            btnUpdate.Name = "btnUpdate";
            btnUpdate.Size = new System.Drawing.Size(24, 24);
            btnUpdate.TabIndex = 122;
            btnUpdate.UseVisualStyleBackColor = false;
            btnUpdate.Click += btnOldSelect_Click;
            // 
            // btnYouTube
            // 
            btnYouTube.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderSize = 0;
            btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatStyle = FlatStyle.Flat;
            btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            btnYouTube.Image = Properties.Resources.YouTube;
            btnYouTube.Location = new System.Drawing.Point(12, 755);
            btnYouTube.Name = "btnYouTube";
            btnYouTube.Size = new System.Drawing.Size(40, 32);
            btnYouTube.TabIndex = 29;
            btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnGuide
            // 
            btnGuide.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatAppearance.BorderSize = 0;
            btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            btnGuide.FlatStyle = FlatStyle.Flat;
            btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            btnGuide.Image = Properties.Resources._BS_info_color_24;
            btnGuide.Location = new System.Drawing.Point(58, 755);
            btnGuide.Name = "btnGuide";
            btnGuide.Size = new System.Drawing.Size(32, 32);
            btnGuide.TabIndex = 123;
            btnGuide.UseVisualStyleBackColor = false;
            // 
            // FrmCreateViewsSystem
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = false;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(942, 793);
            Controls.Add(btnGuide);
            Controls.Add(btnUpdate);
            Controls.Add(btnYouTube);
            Controls.Add(groupBox6);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Name = "FrmCreateViewsSystem";
            StartPosition = FormStartPosition.Manual;
            Text = "Создание проекта системы";
            FormClosing += FrmCreateSections_FormClosing;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            groupBox9.ResumeLayout(false);
            groupBox9.PerformLayout();
            groupBox8.ResumeLayout(false);
            groupBox8.PerformLayout();
            groupBox7.ResumeLayout(false);
            groupBox7.PerformLayout();
            groupBox5.ResumeLayout(false);
            groupBox11.ResumeLayout(false);
            groupBox11.PerformLayout();
            groupBox10.ResumeLayout(false);
            groupBox10.PerformLayout();
            groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgv1).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox6.ResumeLayout(false);
            groupBox6.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
