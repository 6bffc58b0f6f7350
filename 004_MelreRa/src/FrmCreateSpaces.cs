using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Panel = System.Windows.Forms.Panel;
using Color = System.Drawing.Color;

namespace MelreRa
{
    public class FrmCreateSpaces : BimForm
    {
        public Document doc;
        public string oldLinkName = "";
        string namePlug = "Пространства";
        public List<RoomInfoForSpace> ListRoomInfoForSpace;
        public RevitLinkInstance ArLink = null;
        public Document ArDoc = null;
        public List<string> ListParamsSpaces = new List<string>();
        public List<string> ListParamsRooms = new List<string>();

        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.ComboBox cbxLinks;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnYouTube;
        public System.Windows.Forms.CheckBox chbx1;
        public System.Windows.Forms.DataGridView dgv2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.ComboBox cbxNamesSpaces;
        private System.Windows.Forms.Label FilterLevelInModel;
        public System.Windows.Forms.TextBox tbxFilterLevel;
        private System.Windows.Forms.DataGridViewCheckBoxColumn doSpace;
        private System.Windows.Forms.DataGridViewTextBoxColumn levelInLink;
        private System.Windows.Forms.DataGridViewComboBoxColumn levelInModel;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cbxPhases;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox cbxPhasesForSpaces;
        private System.Windows.Forms.Button btnGuide;
        public System.Windows.Forms.CheckBox chbxGetParamsFromRoom;
        public System.Windows.Forms.DataGridView dgvDopParameters;
        private System.Windows.Forms.DataGridViewComboBoxColumn dgvParsRooms;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column1;
        public System.Windows.Forms.Button btnAddRow;
        public System.Windows.Forms.Button btnDeleteRow;

        public FrmCreateSpaces(List<string> ListLinksNames, Document _doc)
        {
            _designerSize = new Size(618, 630);
            InitializeComponent();
#region help
            this.KeyDown += (object sender, KeyEventArgs e) => HelpForms.Form1_KeyDown(e, this);
            btnYouTube.Click += (object sender, EventArgs e) => HelpForms.btnYouTube_Click(
                HelpYouTubeVideos.GetLink(namePlug, 1));

            btnYouTube.MouseEnter += (object sender, EventArgs e) => HelpForms.btnYouTube_MouseEnter(
                   namePlug, btnYouTube);


            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);
            this.btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            this.btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Click += (object sender, EventArgs e) => HelpForms.OpenInstruction(namePlug);
            btnGuide.Image = new Bitmap(Properties.Resources._BS_info_grey_24);
            chbxGetParamsFromRoom.CheckedChanged += (object sender, EventArgs e) => EnableControl();
#endregion

            this.Location = HelpForms.Position();
            TR.TranslateForm(this);
            doc = _doc;
            GetParameters gp = new GetParameters();
            ListParamsSpaces = gp.GetTextParam(_doc, BuiltInCategory.OST_MEPSpaces).ToList();
            GARDELIX.Config config = new GARDELIX.Config("");
            cbxLinks.Items.AddRange(ListLinksNames.ToArray());
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);
            string chbx1 = config.Read("FrmCreateSpaceschbx1", "Нет");
            if (chbx1 == "Да")
                this.chbx1.Checked = true;
            else
                this.chbx1.Checked = false;
            if(doc.IsWorkshared)
            {
                List<string> workSetsNames = new FilteredWorksetCollector(doc)
                .ToList()
                .Where(x => x.Kind == WorksetKind.UserWorkset)
                .Select(x => x.Name)
                .ToList();
                cbxNamesSpaces.Items.AddRange(workSetsNames.ToArray());
                WorksetTable wst = doc.GetWorksetTable();
                WorksetId activeId = wst.GetActiveWorksetId();
                string nameActiveTaskset = wst.GetWorkset(activeId).Name;
                this.cbxNamesSpaces.Text = nameActiveTaskset;
                HelpForms.AutoSizeCombobox(cbxNamesSpaces);
            }
            else
            {
                this.label3.Visible = false;
                this.cbxNamesSpaces.Visible = false;
            }
            tbxFilterLevel.Text = config.Read("FrmCreateSpacestbxFilterLevel", "");

            //фильтр стадий
            List<Phase> phases = new List<Phase>(doc.Phases.Cast<Phase>());

            List<string> phasesNames = phases
                .Select(x => x.Name)
                .ToList();

            this.cbxPhasesForSpaces.Items.AddRange(phasesNames.ToArray());

            string nameLastPhase = config.Read("FrmCreateSpacescbxPhasesForSpaces", "");

            string nameActivePhase = "";
            try
            {
                nameActivePhase = doc.ActiveView.get_Parameter(BuiltInParameter.VIEW_PHASE).AsValueString();
            }
            catch
            {

            }
            //Выставляем стадию
            if(phasesNames.Contains(nameActivePhase))
                this.cbxPhasesForSpaces.Text = nameActivePhase;


            //получаем сохраненную стадии
            else if (phasesNames.Contains(nameLastPhase))
                this.cbxPhasesForSpaces.Text = nameLastPhase;
            //если сохраненного названия стадии нет
            //  выбираем последнюю стадию
            else if (phasesNames.Count != 0)
                this.cbxPhasesForSpaces.Text = phasesNames[phasesNames.Count-1];

            if (config.Read("FrmCreateSpaceschbxGetParamsFromRoom", "Нет") == "Да")
                chbxGetParamsFromRoom.Checked = true;
            else
                chbxGetParamsFromRoom.Checked = false;


            List<MappingParsForSpaces> command = MappingParsForSpaces.GetInfoFromJoirnal();
            ListParamsSpaces.AddRange(command.Select(x => x.parSpace).ToList().ToArray());
            ListParamsSpaces = ListParamsSpaces.Distinct().ToList();
            ListParamsSpaces.Sort();
            ListParamsRooms.AddRange(command.Select(x => x.parRoom).ToList().ToArray());
            ListParamsRooms = ListParamsRooms.Distinct().ToList();
            ListParamsRooms.Sort();
            foreach (MappingParsForSpaces one in command)
            {
                if(
                    ListParamsRooms.Contains(one.parRoom)
                    && ListParamsSpaces.Contains(one.parSpace)
                    )
                {
                    int rowIndex = dgvDopParameters.Rows.Add();
                    dgvDopParameters.Rows[rowIndex].Cells[0].Value = one.parRoom;
                    dgvDopParameters.Rows[rowIndex].Cells[1].Value = one.parSpace;
                    HelpForms.CreateCustomComboBoxDataSouce(0, rowIndex, ListParamsRooms, dgvDopParameters);
                    HelpForms.CreateCustomComboBoxDataSouce(1, rowIndex, ListParamsSpaces, dgvDopParameters);
                }
            }
            CreateBackGround(dgvDopParameters);
            EnableControl();
        }

        private void FrmCreateSpaces_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            if (chbx1.Checked)
                config.Write("FrmCreateSpaceschbx1", "Да");
            else
                config.Write("FrmCreateSpaceschbx1", "Нет");

            config.Write("FrmCreateSpacescbxNamesSpaces", cbxNamesSpaces.Text);
            config.Write("FrmCreateSpacestbxFilterLevel", tbxFilterLevel.Text);
            config.Write("FrmCreateSpacescbxPhasesForSpaces", cbxPhasesForSpaces.Text);

            if (chbxGetParamsFromRoom.Checked)
                config.Write("FrmCreateSpaceschbxGetParamsFromRoom", "Да");
            else
                config.Write("FrmCreateSpaceschbxGetParamsFromRoom", "Нет");

            MappingParsForSpaces.WriteStory(dgvDopParameters);
        }

        private void cbx1_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbxPhases.Enabled = true;

            using (Transaction t1 = new Transaction(doc))
            {
                t1.Start("MelreRa" + TR.GT(" Запоминаем историю выбора"));
                HelpCreateSpaces.WriteInfoAboutMapping(this, this.doc, this.oldLinkName);
                t1.Commit();
            }
            dgv2.Rows.Clear();
            IList<Element> a = new FilteredElementCollector(this.doc)
                                        .OfClass(typeof(Autodesk.Revit.DB.RevitLinkInstance))
                                        .WhereElementIsNotElementType()
                                        .ToElements();
            foreach (RevitLinkInstance one in a)
            {
                if (one.GetLinkDocument() != null)
                {
                    if (one.GetLinkDocument().Title == this.cbxLinks.Text)
                    {
                        ArDoc = one.GetLinkDocument();
                        ArLink = one;
                    }
                }
            }

            if (ArLink == null)
            {
                MessageBox.Show(TR.GT("Не выбрана связь"));
                return;
            }
            //весь список помещений
            ListRoomInfoForSpace = new List<RoomInfoForSpace>();

            List<Room> rooms = new FilteredElementCollector(ArDoc)
                        .OfCategory(BuiltInCategory.OST_Rooms)
                        .WhereElementIsNotElementType()
                        .ToElements()
                        .Where(x => x is Room)
                        .Select(x => (Room)x)
                        .ToList();

            foreach (Room room in rooms)
            {
                double roomAreaInMeter =
                    Math.Round(
                        (room.get_Parameter(BuiltInParameter.ROOM_AREA).AsDouble() * 304.8 * 304.8 / 1000000), 2);

                if (roomAreaInMeter > 0)
                {
                    string levelName = ArDoc.GetElement(
                        room.LevelId)
                        .Name;
#if Revit2018 || Revit2019 || Revit2020 || Revit2021 || Revit2022 || Revit2023
                    Phase phase = ArDoc.GetElement(
                        room.get_Parameter(BuiltInParameter.ROOM_PHASE)
                            .AsElementId())
                        as Phase;
#else
                    Phase phase = ArDoc.GetElement(
                        room.get_Parameter(BuiltInParameter.ROOM_PHASE_ID)
                            .AsElementId())
                        as Phase;
#endif
                    string phaseName = room.get_Parameter(BuiltInParameter.ROOM_PHASE_ID).AsValueString();
                    ListRoomInfoForSpace.Add(
                        new RoomInfoForSpace(
                            room,
                            levelName,
                            phaseName,
                            phase));
                }
            }
            //уникальные имена стадий
            List<string> phasesNames = ListRoomInfoForSpace
                .Select(x => x.phaseName)
                .Distinct()
                .ToList();
            //сортиварем по алфавиту
            phasesNames.Sort(new NameComparer());

            this.cbxPhases.Items.Clear();
            this.cbxPhases.Items.AddRange(phasesNames.ToArray());

            // Группировка элементов по некоторому критерию
            var query = from i in ListRoomInfoForSpace
                        group i by i into grp
                        orderby grp.Count() descending
                        select grp.Key;

            // Взять первый неопустшой элемент
            RoomInfoForSpace fromListPhase
                = query
                .Where(x => x != null)
                .FirstOrDefault();

            if (fromListPhase != null && phasesNames.Count() != 0)
                this.cbxPhases.Text = fromListPhase.phaseName;
            else if (phasesNames.Count() != 0)
                this.cbxPhases.Text = phasesNames[0];
            else
            {
                MessageBox.Show(TR.GT("В выбранной связи нет помещений!"));
                this.cbxPhases.Enabled = false;
            }
            if (ArDoc != null)
            {
                List<string> ListParamsRoomsForIfCheck =
                    new GetParameters()
                    .GetTextParam(ArDoc, BuiltInCategory.OST_Rooms)
                    .ToList();
                ListParamsRooms.AddRange(ListParamsRoomsForIfCheck.ToArray());
                ListParamsRooms = ListParamsRooms.Distinct().ToList();
                ListParamsRooms.Sort();
            }
            else
                ListParamsRooms = new List<string>();
        }

        void CreateCustomComboBoxDataSouce(int row, List<string> data)
        {
            DataGridViewComboBoxCell cell = dgv2[2, row] as DataGridViewComboBoxCell;
            string value = cell.Value as string;
            cell.Items.Clear();
            cell.Items.AddRange(data.ToArray());
            try
            {
                if (value != null && data.Contains(value))
                    cell.Value = value;
                else
                    cell.Value = "";
            }
            catch
            {

            }
        }

        private void tbxFilterLevel_TextChanged(object sender, EventArgs e)
        {
            IList<Element> levels = new FilteredElementCollector(doc)
                                .OfClass(typeof(Level))
                                .WhereElementIsNotElementType()
                                .ToElements();

            List<string> levelNames = levels.Select(r => r.Name).ToList();
            levelNames.Sort();
            if (!string.IsNullOrEmpty(tbxFilterLevel.Text))
                levelNames = levelNames
                    .Where(x => x.Contains(tbxFilterLevel.Text))
                    .ToList();
            int i = 0;
            while (i < dgv2.RowCount)
            {
                try
                {
                    CreateCustomComboBoxDataSouce(i, levelNames);
                }
                catch
                {
                }
                ++i;
            }
        }

        private void cbxPhases_SelectedIndexChanged(object sender, EventArgs e)
        {
            //выбранные помещения по стадии
            List<RoomInfoForSpace> roomsInPhase
                = ListRoomInfoForSpace
                .Where(x => x.phaseName == cbxPhases.Text)
                .Select(x => x)
                .ToList();

            //уникальные уровни по помещениям выбранной фазы
            List<string> levelNames
                = roomsInPhase
                .Select(x => x.level)
                .Distinct()
                .ToList();
            levelNames.Sort(new NameComparer());

            //Заполняем таблицу соответсвия уровней
            //Берем уровни из документа и регистрируем их в выпадающем меню
            IList<Element> levels = new FilteredElementCollector(doc)
                                        .OfClass(typeof(Level))
                                        .WhereElementIsNotElementType()
                                        .ToElements();

            List<string> levelNamesByDoc
                = levels.Select(r => r.Name).ToList();

            levelNamesByDoc.Sort(new NameComparer());
            //Фильтруем
            if (!string.IsNullOrEmpty(tbxFilterLevel.Text))
                levelNamesByDoc = levelNamesByDoc
                    .Where(x => x.Contains(tbxFilterLevel.Text))
                    .ToList();

            dgv2.Rows.Clear();
            for (int i = 0; i < levelNames.Count; i++)
            {
                dgv2.Rows.Add();
                dgv2.Rows[i].Cells[1].Value = levelNames[i];
                dgv2.Rows[i].Cells[0].Value = true;
                CreateCustomComboBoxDataSouce(i, levelNamesByDoc);

                foreach (string levelInDoc in levelNamesByDoc)
                {
                    try
                    {
                        if (levelInDoc.Contains(levelNames[i]))
                        {
                            dgv2.Rows[i].Cells[2].Value = levelInDoc;
                            break;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            using (Transaction t1 = new Transaction(doc))
            {
                t1.Start("MelreRa" + TR.GT(" Восстанавливаем историю выбора"));
                HelpCreateSpaces.WriteOldSet(this, this.doc);
                t1.Commit();
            }
            oldLinkName = this.cbxLinks.Text;
        }

        public void EnableControl()
        {
            //если не выбоано добавление дополнительных параметров
            //то отключили таблицу
            if(chbxGetParamsFromRoom.Checked)
            {
                this.btnAddRow.Visible = true;
                this.btnDeleteRow.Visible = true;
                this.dgvDopParameters.Enabled = true;
            }
            else
            {
                this.btnAddRow.Visible = false;
                this.btnDeleteRow.Visible = false;
                this.dgvDopParameters.Enabled = false;
            }
        }

        public void CreateBackGround(DataGridView dataGridView)
        {
            Panel overlayPanel = new Panel
            {
                Size = dataGridView.Size,
                Location = dataGridView.Location,
                BackColor = Color.FromArgb(70, Color.LightGray), // Полупрозрачный цвет
                Visible = false
            };
            Controls.Add(overlayPanel);
            overlayPanel.BringToFront();
            dataGridView.EnabledChanged += (s, e) =>
            {
                overlayPanel.Visible = !dataGridView.Enabled; // Показывать только если таблица выключена
            };
        }

        private void btnAddRow_Click(object sender, EventArgs e)
        {
            int rowIndex = dgvDopParameters.Rows.Add();
            HelpForms.CreateCustomComboBoxDataSouce(0, rowIndex, ListParamsRooms, dgvDopParameters);
            HelpForms.CreateCustomComboBoxDataSouce(1, rowIndex, ListParamsSpaces, dgvDopParameters);

        }

        private void btnDeleteRow_Click(object sender, EventArgs e)
        {
            if (dgvDopParameters.RowCount <= 0 || dgvDopParameters.SelectedRows.Count <= 0) return;
            DataGridViewSelectedRowCollection selectedRows = dgvDopParameters.SelectedRows;
            if (selectedRows != null && selectedRows.Count != 0)
            {
                foreach (DataGridViewRow row in selectedRows)
                    dgvDopParameters.Rows.Remove(row);
            }
        }

        private void dgvDopParameters_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dgvDopParameters.IsCurrentCellDirty)
            {
                dgvDopParameters.CommitEdit(DataGridViewDataErrorContexts.Commit);

                if (dgvDopParameters.RowCount <= 0 || dgvDopParameters.SelectedRows.Count <= 0) return;
            }
        }

#region BS_Do_NOT_DELETE
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
            base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.btnOk = new System.Windows.Forms.Button();
            this.cbxLinks = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chbx1 = new System.Windows.Forms.CheckBox();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.doSpace = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.levelInLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.levelInModel = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxNamesSpaces = new System.Windows.Forms.ComboBox();
            this.FilterLevelInModel = new System.Windows.Forms.Label();
            this.tbxFilterLevel = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxPhases = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxPhasesForSpaces = new System.Windows.Forms.ComboBox();
            this.chbxGetParamsFromRoom = new System.Windows.Forms.CheckBox();
            this.dgvDopParameters = new System.Windows.Forms.DataGridView();
            this.dgvParsRooms = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnAddRow = new System.Windows.Forms.Button();
            this.btnDeleteRow = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDopParameters)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            //
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(525, 596);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // cbxLinks
            // 
            this.cbxLinks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLinks.FormattingEnabled = true;
            this.cbxLinks.Location = new System.Drawing.Point(15, 35);
            this.cbxLinks.Name = "cbxLinks";
            this.cbxLinks.Size = new System.Drawing.Size(255, 23);
            this.cbxLinks.TabIndex = 2;
            this.cbxLinks.SelectedIndexChanged += new System.EventHandler(this.cbx1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.MaximumSize = new System.Drawing.Size(250, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(191, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Выберите архитектурную модель";
            // 
            // chbx1
            //
            this.chbx1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.chbx1.AutoSize = true;
            this.chbx1.Location = new System.Drawing.Point(108, 601);
            this.chbx1.Name = "chbx1";
            this.chbx1.Size = new System.Drawing.Size(176, 19);
            this.chbx1.TabIndex = 30;
            this.chbx1.Text = "Взять высоту с помещений";
            this.chbx1.UseVisualStyleBackColor = true;
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            this.dgv2.AllowUserToOrderColumns = true;
            this.dgv2.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.doSpace,
            this.levelInLink,
            this.levelInModel});
            this.dgv2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv2.Location = new System.Drawing.Point(15, 148);
            this.dgv2.Margin = new System.Windows.Forms.Padding(4);
            this.dgv2.Name = "dgv2";
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.RowHeadersWidth = 51;
            this.dgv2.Size = new System.Drawing.Size(600, 300);
            this.dgv2.TabIndex = 31;
            // 
            // doSpace
            // 
            this.doSpace.HeaderText = "Строить пространство";
            this.doSpace.MinimumWidth = 6;
            this.doSpace.Name = "doSpace";
            this.doSpace.Width = 120;
            // 
            // levelInLink
            // 
            this.levelInLink.HeaderText = "Уровень из связи";
            this.levelInLink.MinimumWidth = 10;
            this.levelInLink.Name = "levelInLink";
            this.levelInLink.Width = 250;
            // 
            // levelInModel
            // 
            this.levelInModel.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.levelInModel.HeaderText = "Уровень в модели";
            this.levelInModel.MinimumWidth = 6;
            this.levelInModel.Name = "levelInModel";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 123);
            this.label2.MaximumSize = new System.Drawing.Size(250, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(180, 15);
            this.label2.TabIndex = 32;
            this.label2.Text = "Выберите соответсвие уровней";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(324, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(243, 15);
            this.label3.TabIndex = 34;
            this.label3.Text = "Выберите рабочий набор для пространств";
            // 
            // cbxNamesSpaces
            // 
            this.cbxNamesSpaces.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxNamesSpaces.FormattingEnabled = true;
            this.cbxNamesSpaces.Location = new System.Drawing.Point(327, 33);
            this.cbxNamesSpaces.Name = "cbxNamesSpaces";
            this.cbxNamesSpaces.Size = new System.Drawing.Size(279, 23);
            this.cbxNamesSpaces.TabIndex = 33;
            // 
            // FilterLevelInModel
            // 
            this.FilterLevelInModel.AutoSize = true;
            this.FilterLevelInModel.Location = new System.Drawing.Point(453, 124);
            this.FilterLevelInModel.MaximumSize = new System.Drawing.Size(250, 0);
            this.FilterLevelInModel.Name = "FilterLevelInModel";
            this.FilterLevelInModel.Size = new System.Drawing.Size(48, 15);
            this.FilterLevelInModel.TabIndex = 35;
            this.FilterLevelInModel.Text = "Фильтр";
            // 
            // tbxFilterLevel
            // 
            this.tbxFilterLevel.Location = new System.Drawing.Point(506, 121);
            this.tbxFilterLevel.Name = "tbxFilterLevel";
            this.tbxFilterLevel.Size = new System.Drawing.Size(100, 23);
            this.tbxFilterLevel.TabIndex = 36;
            this.tbxFilterLevel.TextChanged += new System.EventHandler(this.tbxFilterLevel_TextChanged);
            // 
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 65);
            this.label4.MaximumSize = new System.Drawing.Size(250, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(224, 15);
            this.label4.TabIndex = 38;
            this.label4.Text = "Выберите стадию из связанной модели";
            // 
            // cbxPhases
            // 
            this.cbxPhases.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPhases.FormattingEnabled = true;
            this.cbxPhases.Location = new System.Drawing.Point(15, 88);
            this.cbxPhases.Name = "cbxPhases";
            this.cbxPhases.Size = new System.Drawing.Size(255, 23);
            this.cbxPhases.TabIndex = 37;
            this.cbxPhases.SelectedIndexChanged += new System.EventHandler(this.cbxPhases_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(324, 65);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(198, 15);
            this.label5.TabIndex = 40;
            this.label5.Text = "Выберите стадию для пространств";
            // 
            // cbxPhasesForSpaces
            // 
            this.cbxPhasesForSpaces.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPhasesForSpaces.FormattingEnabled = true;
            this.cbxPhasesForSpaces.Location = new System.Drawing.Point(327, 88);
            this.cbxPhasesForSpaces.Name = "cbxPhasesForSpaces";
            this.cbxPhasesForSpaces.Size = new System.Drawing.Size(279, 23);
            this.cbxPhasesForSpaces.TabIndex = 39;
            // 
            // chbxGetParamsFromRoom
            // 
            this.chbxGetParamsFromRoom.AutoSize = true;
            this.chbxGetParamsFromRoom.Location = new System.Drawing.Point(15, 455);
            this.chbxGetParamsFromRoom.Name = "chbxGetParamsFromRoom";
            this.chbxGetParamsFromRoom.Size = new System.Drawing.Size(295, 19);
            this.chbxGetParamsFromRoom.TabIndex = 42;
            this.chbxGetParamsFromRoom.Text = "Дополнительно взять параметры из помещений";
            this.chbxGetParamsFromRoom.UseVisualStyleBackColor = true;
            // 
            // dgvDopParameters
            // 
            this.dgvDopParameters.AllowUserToAddRows = false;
            this.dgvDopParameters.AllowUserToOrderColumns = true;
            this.dgvDopParameters.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvDopParameters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDopParameters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvParsRooms,
            this.Column1});
            this.dgvDopParameters.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgvDopParameters.Location = new System.Drawing.Point(15, 479);
            this.dgvDopParameters.Margin = new System.Windows.Forms.Padding(4);
            this.dgvDopParameters.Name = "dgvDopParameters";
            this.dgvDopParameters.RowHeadersWidth = 20;
            this.dgvDopParameters.Size = new System.Drawing.Size(600, 108);
            this.dgvDopParameters.TabIndex = 43;
            this.dgvDopParameters.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvDopParameters_CurrentCellDirtyStateChanged);
            // 
            // dgvParsRooms
            // 
            this.dgvParsRooms.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvParsRooms.HeaderText = "Параметр помещения";
            this.dgvParsRooms.MinimumWidth = 6;
            this.dgvParsRooms.Name = "dgvParsRooms";
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Параметр пространства";
            this.Column1.Name = "Column1";
            this.Column1.Width = 300;
            // 
            // btnAddRow
            // 
            this.btnAddRow.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddRow.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnAddRow.FlatAppearance.BorderSize = 0;
            this.btnAddRow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnAddRow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.btnAddRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddRow.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnAddRow.Image = global::MelreRa.Properties.Resources.add_24;
            this.btnAddRow.Location = new System.Drawing.Point(554, 450);
            this.btnAddRow.Margin = new System.Windows.Forms.Padding(4);
            this.btnAddRow.Name = "btnAddRow";
            this.btnAddRow.Size = new System.Drawing.Size(24, 24);
            this.btnAddRow.TabIndex = 103;
            this.btnAddRow.UseVisualStyleBackColor = false;
            this.btnAddRow.Click += new System.EventHandler(this.btnAddRow_Click);
            // 
            // btnDeleteRow
            // 
            this.btnDeleteRow.BackColor = System.Drawing.SystemColors.Control;
            this.btnDeleteRow.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeleteRow.FlatAppearance.BorderSize = 0;
            this.btnDeleteRow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnDeleteRow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Gainsboro;
            this.btnDeleteRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteRow.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnDeleteRow.Image = global::MelreRa.Properties.Resources.remove_24;
            this.btnDeleteRow.Location = new System.Drawing.Point(586, 450);
            this.btnDeleteRow.Margin = new System.Windows.Forms.Padding(4);
            this.btnDeleteRow.Name = "btnDeleteRow";
            this.btnDeleteRow.Size = new System.Drawing.Size(24, 24);
            this.btnDeleteRow.TabIndex = 102;
            this.btnDeleteRow.UseVisualStyleBackColor = false;
            this.btnDeleteRow.Click += new System.EventHandler(this.btnDeleteRow_Click);
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = (System.Windows.Forms.AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left);
            this.btnGuide.BackColor = System.Drawing.SystemColors.Control;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::MelreRa.Properties.Resources._BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(54, 592);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 41;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left);
            this.btnYouTube.BackColor = System.Drawing.SystemColors.Control;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::MelreRa.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(15, 592);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(32, 32);
            this.btnYouTube.TabIndex = 29;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // FrmCreateSpaces
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(618, 630);
            this.Controls.Add(this.btnAddRow);
            this.Controls.Add(this.btnDeleteRow);
            this.Controls.Add(this.dgvDopParameters);
            this.Controls.Add(this.chbxGetParamsFromRoom);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cbxPhasesForSpaces);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbxPhases);
            this.Controls.Add(this.tbxFilterLevel);
            this.Controls.Add(this.FilterLevelInModel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbxNamesSpaces);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgv2);
            this.Controls.Add(this.chbx1);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbxLinks);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "FrmCreateSpaces";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Создание пространств";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCreateSpaces_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDopParameters)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
#endregion
    }
}
