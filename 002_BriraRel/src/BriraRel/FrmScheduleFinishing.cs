/*
 * Builds the settings dialog for a Revit room finishing schedule. The constructor first wires the
 * help buttons, the list reorder buttons and the enable-state handlers. Only then does it read
 * saved values, so each restored check state also refreshes which controls are enabled. Lists of
 * levels, phases, text note types and parameters are queried from the given document. A saved name
 * is shown only if it is still among the queried items; otherwise a default is chosen. The section
 * value list is rebuilt from rooms in _doc whenever the section parameter changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using GARDELIX;

namespace BriraRel
{
    /// <summary>
    /// Settings dialog for the finishing schedule. The constructor fills the lists from the
    /// document and restores saved choices from GARDELIX.Config; closing writes them back under the same
    /// keys.
    /// </summary>
    public class FrmScheduleFinishing : BimForm
    {
        /// <summary>
        /// Kept so the section parameter handler can query rooms after the constructor has
        /// returned.
        /// </summary>
        private Document _doc;
        private Label lbl1;
        public Button btnOk;
        public object levels;
        public RadioButton rbtLevel;
        public RadioButton rbtAllObject;
        private Label label1;
        public TextBox textBox1;
        private Label label2;
        public ComboBox cmb1;
        public TextBox tbxNameSchedule;
        private Label label3;
        private Label label4;
        public TextBox textBox3;
        private Label label5;
        public ComboBox cbxStadia;
        private Label label6;
        private Label label7;
        public ComboBox cbxParametersRooms;
        private Label label8;
        public ComboBox cbxValuesNumbersSections;
        private GroupBox groupBox1;
        public CheckBox chbxrbtSection;
        private GroupBox groupBox2;
        public RadioButton rbtByOneRoom;
        public RadioButton rbtRoomsBySeparate1;
        public ComboBox cbxTextTypeHeader;
        private Label label9;
        public ComboBox cbxTextTypeBody;
        private Label label10;
        public CheckBox chbxFinishFromLink;
        private Button btnGuide;
        private Button btnYouTube;
        private Label label11;
        private Button btnVniz;
        private Button btnVverh;
        public ListBox lbxOrderFinishing;
        private Label label12;
        public TextBox tbxCountEnter;
        public CheckBox chbxCreateSchedule;
        public ComboBox cbxParRooms;
        private Label label13;
        private Label label14;
        public TextBox tbxExtra;
        private GroupBox groupBox3;
        public RadioButton rbtDesyat;
        public RadioButton rbtSto;

        /// <summary>
        /// Key passed to the help helpers for the video link and hover text of btnYouTube.
        /// </summary>
        private string namePlug = "Отделка помещений";
        private System.ComponentModel.IContainer components = null;

        public FrmScheduleFinishing(Document doc)
        {
            InitializeComponent();
            // KeyPreview is set in InitializeComponent, so this handler sees key presses before
            // the focused control does.
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);

            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;

            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);

            // StartPosition is Manual, so this location is used when the form is shown instead of
            // one chosen by Windows Forms.
            this.Location = HelpForms.Position();
            TR.TranslateForm(this);

            // Привязка кнопки ИНСТРУКЦИЯ
            btnGuide.Click       += (sender, e) => HelpForms.OpenInstruction("Отделка");
            btnGuide.MouseEnter  += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave  += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image        = new Bitmap(Properties.Resources.BS_info_grey_24);

            // Up passes -1 and down passes 1 to the same helper, which moves entries of the
            // finishing order list.
            btnVverh.Click += (sender, e) => HelpForms.MoveItem(-1, lbxOrderFinishing);
            btnVniz.Click += (sender, e) => HelpForms.MoveItem(1, lbxOrderFinishing);
            // These handlers are attached before any saved state is restored, so each restored
            // Checked value below also runs EnableControls.
            rbtLevel.CheckedChanged += (sender, e) => EnableControls();
            rbtAllObject.CheckedChanged += (sender, e) => EnableControls();
            chbxCreateSchedule.CheckedChanged += (sender, e) => EnableControls();
            _doc = doc;
            var options = new GARDELIX.Config("");
            // Forces an initial selection that the saved flag below may switch to rbtAllObject;
            // both radio buttons sit directly on the form, so checking one clears the other.
            rbtLevel.Checked = true;

            var readPath4 = options.Read("AssemblyRoomFinishingFrmtbx1", ",");
            textBox1.Text = readPath4;

            var readPath3text = options.Read("FrmScheduleFinishingtbx3", "1");
            textBox3.Text = readPath3text;

            var readPath3rbt = options.Read("FrmScheduleFinishingrbt1", "Да");
            if (readPath3rbt == "Да")
            {
                rbtLevel.Checked = true;
                rbtAllObject.Checked = false;
            }
            else
            {
                rbtLevel.Checked = false;
                rbtAllObject.Checked = true;
            }

            // groupBox1 is set directly as well because CheckedChanged does not fire when the
            // stored value equals the current one, and chbxrbtSection starts unchecked.
            var readPath5 = options.Read("FrmScheduleFinishingchbxrbtSection", "Да");
            if (readPath5 == "Да")
            {
                chbxrbtSection.Checked = true;
                groupBox1.Enabled = true;
            }
            else
            {
                chbxrbtSection.Checked = false;
                groupBox1.Enabled = false;
            }

            var name = TR.GT("Ведомость отделки помещений");
            var readPath6 = options.Read("FrmScheduleFinishingtbx2", name);
            tbxNameSchedule.Text = readPath6;

            if(options.Read("AssemblyRoomFinishingFrmchbxFinishFromLink", "Нет") == "Да")
                chbxFinishFromLink.Checked = true;
            else
                chbxFinishFromLink.Checked = false;

            if (options.Read("AssemblyRoomFinishingFrmchbxCreateSchedule", "Да") == "Да")
                chbxCreateSchedule.Checked = true;
            else
                chbxCreateSchedule.Checked = false;

            tbxCountEnter.Text = options.Read("AssemblyRoomFinishingFrmtbxCountEnter", "2");

            // Level names are sorted alphabetically, not by elevation.
            IList<Element> levels = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Levels).WhereElementIsNotElementType().ToElements();
            var listNameLevel = levels.Select(x => x.Name).ToList();
            listNameLevel.Sort();
            cmb1.Items.AddRange(listNameLevel.ToArray());
            // A saved level is restored only if it still exists; otherwise the first sorted name
            // is taken, which assumes the document holds at least one level.
            var readPath2 = options.Read("FrmScheduleFinishingcmb1", "");
            if (cmb1.Items.Contains(readPath2))
                cmb1.Text = readPath2;
            if (string.IsNullOrEmpty(cmb1.Text))
                cmb1.Text = cmb1.Items[0].ToString();

            var phases = new FilteredElementCollector(doc).OfClass(typeof(Phase)).WhereElementIsNotElementType().ToElements().ToList();
            var listStadia = phases.Select(x => x.Name).ToList();
            listStadia.Sort();
            cbxStadia.Items.AddRange(listStadia.ToArray());
            // Same restore rule as for levels, but guarded by a count, so with no phases the combo
            // simply stays empty.
            var readPath1 = options.Read("FrmScheduleFinishingcbxStadia", "");
            if (cbxStadia.Items.Contains(readPath1))
                cbxStadia.Text = readPath1;
            else
            {
                if (listStadia.Count > 0)
                    cbxStadia.Text = listStadia[0];
            }

            var readPath7 = options.Read("FrmScheduleFinishingcbxParametersRooms", "");
            // Restoring the selection here raises SelectedIndexChanged, which fills
            // cbxValuesNumbersSections from the rooms. That must happen before the next restore,
            // because that combo is a DropDownList and can only show a saved value that is already
            // among its items.
            cbxParametersRooms.Items.AddRange(GetParameters.GetTextParam(doc, BuiltInCategory.OST_Walls).ToArray());
            if (cbxParametersRooms.Items.Contains(readPath7))
                cbxParametersRooms.Text = readPath7;
            var readPath8 = options.Read("FrmScheduleFinishingcbxValuesNumbersSections", "");
            cbxValuesNumbersSections.Text = readPath8;

            var readPath9 = options.Read("FrmScheduleFinishingrbtRoomsBySeparate", "Да");
            if (readPath9 == "Да")
            {
                rbtRoomsBySeparate1.Checked = true;
                rbtByOneRoom.Checked = false;
            }
            else
            {
                rbtRoomsBySeparate1.Checked = false;
                rbtByOneRoom.Checked = true;
            }

            // Both text type combos share one sorted list; each restores its own saved name or
            // falls back to the first entry, and is resized only when it has items.
            var textTTypes = new FilteredElementCollector(doc).OfClass(typeof(TextNoteType)).WhereElementIsElementType().ToElements();
            var listTextTypes = textTTypes.Select(x => x.Name).ToList();
            listTextTypes.Sort();
            cbxTextTypeHeader.Items.AddRange(listTextTypes.ToArray());
            cbxTextTypeBody.Items.AddRange(listTextTypes.ToArray());
            var readPath10 = options.Read("AssemblyRoomFinishingFrmcbxTextTypeHeader", "");
            if (cbxTextTypeHeader.Items.Contains(readPath10))
                cbxTextTypeHeader.Text = readPath10;
            else
            {
                if (cbxTextTypeHeader.Items.Count != 0)
                    cbxTextTypeHeader.Text = listTextTypes[0];
            }
            if (cbxTextTypeHeader.Items.Count != 0)
                HelpForms.AutoSizeCombobox(cbxTextTypeHeader);
            var readPath11 = options.Read("AssemblyRoomFinishingFrmcbxTextTypeBody", "");
            if (cbxTextTypeBody.Items.Contains(readPath11))
                cbxTextTypeBody.Text = readPath11;
            else
            {
                if (cbxTextTypeBody.Items.Count != 0)
                    cbxTextTypeBody.Text = listTextTypes[0];
            }
            if (cbxTextTypeBody.Items.Count != 0)
                HelpForms.AutoSizeCombobox(cbxTextTypeBody);

            // The order is stored as one string joined with ';'. The default holds six translated
            // finishing kinds, and Split restores them in the saved order.
            var readPath12 = options.Read("FrmScheduleFinishinglistOrderFinishing", TR.GT("Стены") + ";" + TR.GT("Потолки") + ";" + TR.GT("Полы") + ";" + TR.GT("Плинтус") + ";" + TR.GT("Колонны") + ";" + TR.GT("Запотолочное пространство"));
            lbxOrderFinishing.Items.AddRange(readPath12.Split(';'));
            cbxParametersRooms.Items.AddRange(new object[] { TR.GT("Номер"), TR.GT("Имя") });

            var readPath13 = options.Read("FrmScheduleFinishingcbxParRooms", "");
            // Only string parameters of rooms are offered. With nothing saved, the translated
            // number parameter is preselected if rooms have it. Otherwise a saved name is restored
            // only when still present, leaving the combo empty if not.
            var par = GetAnything.GetUniqParametersSelectCategories(doc, new List<BuiltInCategory>() { BuiltInCategory.OST_Rooms }, new List<StorageType>() { StorageType.String }, false);
            cbxParRooms.Items.AddRange(par.ToArray());
            if(string.IsNullOrEmpty(readPath13) && par.Contains(TR.GT("Номер")))
                cbxParRooms.Text = TR.GT("Номер");
            else
            {
                if (par.Contains(readPath13))
                    cbxParRooms.Text = readPath13;
            }
            HelpForms.AutoSizeCombobox(cbxParRooms);

            var readPath14 = options.Read("FrmScheduleFinishingtbxExtra", "0");
            tbxExtra.Text = readPath14;

            // The designer texts label rbtSto as rounding to 0,01 and rbtDesyat as rounding to
            // 0,1; "Да" selects rbtSto.
            var readPath15 = options.Read("FrmScheduleFinishingrbtSto", "Да");
            if (readPath15 == "Да")
            {
                rbtSto.Checked = true;
                rbtDesyat.Checked = false;
            }
            else
            {
                rbtSto.Checked = false;
                rbtDesyat.Checked = true;
            }
        }

        /// <summary>
        /// Runs on every close, whatever the DialogResult, so choices are written back even when
        /// the dialog is closed without btnOk.
        /// </summary>
        private void RenumberSheetFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            var options = new GARDELIX.Config("");
            // The window position is saved as two integer strings under the keys X and Y.
            options.Write("X", this.Location.X.ToString());
            options.Write("Y", this.Location.Y.ToString());

            options.Write("AssemblyRoomFinishingFrmtbx1", textBox1.Text);
               
            // Boolean controls are stored as "Да" or "Нет", matching the comparisons the
            // constructor makes when reading them back.
            if (rbtLevel.Checked)
            {
                options.Write("FrmScheduleFinishingrbt1", "Да");
            }
            else
            {

                options.Write("FrmScheduleFinishingrbt1", "Нет");
            }
                
            options.Write("FrmScheduleFinishingtbx2", tbxNameSchedule.Text);
            options.Write("FrmScheduleFinishingcmb1", cmb1.Text);
            options.Write("FrmScheduleFinishingtbx3", textBox3.Text);
            options.Write("FrmScheduleFinishingcbxStadia", cbxStadia.Text);

            options.Write("FrmScheduleFinishingcbxParametersRooms", cbxParametersRooms.Text);
            options.Write("FrmScheduleFinishingcbxValuesNumbersSections", cbxValuesNumbersSections.Text);
            if (chbxrbtSection.Checked)
                options.Write("FrmScheduleFinishingchbxrbtSection", "Да");
            else
                options.Write("FrmScheduleFinishingchbxrbtSection", "Нет");
            if (rbtRoomsBySeparate1.Checked)
                options.Write("FrmScheduleFinishingrbtRoomsBySeparate", "Да");
            else
                options.Write("FrmScheduleFinishingrbtRoomsBySeparate", "Нет");
            options.Write("AssemblyRoomFinishingFrmcbxTextTypeHeader", cbxTextTypeHeader.Text);
            options.Write("AssemblyRoomFinishingFrmcbxTextTypeBody", cbxTextTypeBody.Text);

            if (chbxFinishFromLink.Checked)
                options.Write("AssemblyRoomFinishingFrmchbxFinishFromLink", "Да");
            else
                options.Write("AssemblyRoomFinishingFrmchbxFinishFromLink", "Нет");

            // Items are joined in their current on-screen order, so moves made with the arrow
            // buttons are what gets saved.
            var strListOrderFinishing = String.Join(";", lbxOrderFinishing.Items.Cast<string>().ToList());
            options.Write("FrmScheduleFinishinglistOrderFinishing", strListOrderFinishing);
            options.Write("AssemblyRoomFinishingFrmtbxCountEnter", tbxCountEnter.Text);
            if (chbxCreateSchedule.Checked)
                options.Write("AssemblyRoomFinishingFrmchbxCreateSchedule", "Да");
            else
                options.Write("AssemblyRoomFinishingFrmchbxCreateSchedule", "Нет");
            options.Write("FrmScheduleFinishingcbxParRooms", cbxParRooms.Text);
            options.Write("FrmScheduleFinishingtbxExtra", tbxExtra.Text);
            if (rbtSto.Checked)
                options.Write("FrmScheduleFinishingrbtSto", "Да");
            else
                options.Write("FrmScheduleFinishingrbtSto", "Нет");
        }
        /// <summary>
        /// Rebuilds the value list each time the section parameter changes; clearing first drops
        /// values belonging to the previous parameter.
        /// </summary>
        private void cbxParametersRooms_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cbxValuesNumbersSections.Items.Clear();
            List<string> list = GetValuesRoomsParameters(cbxParametersRooms.Text, _doc, BuiltInCategory.OST_Rooms);
            if (list.Count != 0)
            {
                cbxValuesNumbersSections.Items.AddRange(list.ToArray());
            }
        }
        /// <summary>
        /// Collects distinct non-null string values of the named parameter across all non-type
        /// elements of the category, in collection order. An element without the parameter is
        /// skipped, and only the first parameter with that name is read. For rooms holding "1", "2"
        /// and "1", plus one room without the parameter, the result is ["1", "2"].
        /// </summary>
        private List<string> GetValuesRoomsParameters(string par, Document doc, BuiltInCategory bic)
        {
            IList<Element> rooms = new FilteredElementCollector(doc).OfCategory(bic).WhereElementIsNotElementType().ToElements();
            List<string> values = new List<string>();
            foreach (Element room in rooms)
            {
                var parameter = room.GetParameters(par).FirstOrDefault();
                if (parameter != null)
                {
                    var param = parameter.AsString();
                    if (!values.Contains(param) && param != null)
                    {
                        values.Add(param);
                    }
                }
            }
            return values;
        }

        /// <summary>
        /// Disabling the group also disables the section parameter and value combos inside it.
        /// </summary>
        private void chbxrbtSection_CheckedChanged(object sender, System.EventArgs e)
        {
            groupBox1.Enabled = chbxrbtSection.Checked;
        }

        /// <summary>
        /// Each branch sets its controls explicitly, so after any of the three controls changes,
        /// the level combo is enabled only in level mode and the name box only when a new schedule
        /// is to be created.
        /// </summary>
        private void EnableControls()
        {
            if (rbtLevel.Checked){
                label2.Enabled = true;
                cmb1.Enabled = true;
            }
            if (rbtAllObject.Checked){
                label2.Enabled = false;
                cmb1.Enabled = false;
            }
            if (chbxCreateSchedule.Checked)
                tbxNameSchedule.Enabled = true;
            else tbxNameSchedule.Enabled = false;
        }

        #region Автоматически сгенерированный код

        /// <summary>
        /// Releases the components container when disposing explicitly, then lets the base form
        /// free its controls.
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
        /// Designer layout that creates and positions every control. It wires SelectedIndexChanged,
        /// CheckedChanged and FormClosing to the handlers in this class, and suspends layout around
        /// the setup so positions are applied in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl1 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.rbtLevel = new System.Windows.Forms.RadioButton();
            this.rbtAllObject = new System.Windows.Forms.RadioButton();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmb1 = new System.Windows.Forms.ComboBox();
            this.tbxNameSchedule = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxStadia = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbxParametersRooms = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxValuesNumbersSections = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbxrbtSection = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtByOneRoom = new System.Windows.Forms.RadioButton();
            this.rbtRoomsBySeparate1 = new System.Windows.Forms.RadioButton();
            this.cbxTextTypeHeader = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbxTextTypeBody = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.chbxFinishFromLink = new System.Windows.Forms.CheckBox();
            this.btnGuide = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.lbxOrderFinishing = new System.Windows.Forms.ListBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnVniz = new System.Windows.Forms.Button();
            this.btnVverh = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.tbxCountEnter = new System.Windows.Forms.TextBox();
            this.chbxCreateSchedule = new System.Windows.Forms.CheckBox();
            this.cbxParRooms = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tbxExtra = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtDesyat = new System.Windows.Forms.RadioButton();
            this.rbtSto = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.Location = new System.Drawing.Point(15, 20);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(151, 15);
            this.lbl1.TabIndex = 0;
            this.lbl1.Text = "Выберите вариант сборки";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(380, 595);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 25);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // rbtLevel
            // 
            this.rbtLevel.AutoSize = true;
            this.rbtLevel.Location = new System.Drawing.Point(17, 65);
            this.rbtLevel.Name = "rbtLevel";
            this.rbtLevel.Size = new System.Drawing.Size(116, 19);
            this.rbtLevel.TabIndex = 4;
            this.rbtLevel.TabStop = true;
            this.rbtLevel.Text = "Собрать на этаж";
            this.rbtLevel.UseVisualStyleBackColor = true;
            // 
            // rbtAllObject
            // 
            this.rbtAllObject.AutoSize = true;
            this.rbtAllObject.Location = new System.Drawing.Point(17, 42);
            this.rbtAllObject.Name = "rbtAllObject";
            this.rbtAllObject.Size = new System.Drawing.Size(155, 19);
            this.rbtAllObject.TabIndex = 4;
            this.rbtAllObject.TabStop = true;
            this.rbtAllObject.Text = "Собрать на весь объект";
            this.rbtAllObject.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(233, 70);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(96, 23);
            this.textBox1.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(231, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(208, 15);
            this.label1.TabIndex = 21;
            this.label1.Text = "Разделитель для списка помещений";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 15);
            this.label2.TabIndex = 22;
            this.label2.Text = "Выберите уровень";
            // 
            // cmb1
            // 
            this.cmb1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb1.FormattingEnabled = true;
            this.cmb1.Location = new System.Drawing.Point(17, 111);
            this.cmb1.Name = "cmb1";
            this.cmb1.Size = new System.Drawing.Size(158, 23);
            this.cmb1.TabIndex = 23;
            // 
            // tbxNameSchedule
            // 
            this.tbxNameSchedule.Location = new System.Drawing.Point(233, 139);
            this.tbxNameSchedule.Name = "tbxNameSchedule";
            this.tbxNameSchedule.Size = new System.Drawing.Size(254, 23);
            this.tbxNameSchedule.TabIndex = 20;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(231, 120);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 15);
            this.label3.TabIndex = 21;
            this.label3.Text = "Введите имя спецификации";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(231, 167);
            this.label4.MaximumSize = new System.Drawing.Size(188, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(188, 45);
            this.label4.TabIndex = 21;
            this.label4.Text = "Введите кол-во типовых этажей, если такие есть. Иначе оставьте 1";
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(421, 172);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(66, 23);
            this.textBox3.TabIndex = 20;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(231, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 15);
            this.label5.TabIndex = 22;
            this.label5.Text = "Выберите стадию";
            // 
            // cbxStadia
            // 
            this.cbxStadia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStadia.FormattingEnabled = true;
            this.cbxStadia.Location = new System.Drawing.Point(233, 26);
            this.cbxStadia.Name = "cbxStadia";
            this.cbxStadia.Size = new System.Drawing.Size(158, 23);
            this.cbxStadia.TabIndex = 23;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label6.Location = new System.Drawing.Point(6, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(200, 44);
            this.label6.TabIndex = 24;
            this.label6.Text = "Необходимо, чтобы у помещений и отделки этот параметр был заполнен!!!";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 60);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(159, 15);
            this.label7.TabIndex = 22;
            this.label7.Text = "Выберите параметр секции";
            // 
            // cbxParametersRooms
            // 
            this.cbxParametersRooms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxParametersRooms.FormattingEnabled = true;
            this.cbxParametersRooms.Location = new System.Drawing.Point(7, 77);
            this.cbxParametersRooms.Name = "cbxParametersRooms";
            this.cbxParametersRooms.Size = new System.Drawing.Size(158, 23);
            this.cbxParametersRooms.TabIndex = 23;
            this.cbxParametersRooms.SelectedIndexChanged += new System.EventHandler(this.cbxParametersRooms_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 104);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(177, 15);
            this.label8.TabIndex = 21;
            this.label8.Text = "Выберите значение параметра";
            // 
            // cbxValuesNumbersSections
            // 
            this.cbxValuesNumbersSections.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxValuesNumbersSections.FormattingEnabled = true;
            this.cbxValuesNumbersSections.Location = new System.Drawing.Point(7, 125);
            this.cbxValuesNumbersSections.Name = "cbxValuesNumbersSections";
            this.cbxValuesNumbersSections.Size = new System.Drawing.Size(158, 23);
            this.cbxValuesNumbersSections.TabIndex = 23;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbxValuesNumbersSections);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cbxParametersRooms);
            this.groupBox1.Location = new System.Drawing.Point(11, 160);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(213, 155);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            // 
            // chbxrbtSection
            // 
            this.chbxrbtSection.AutoSize = true;
            this.chbxrbtSection.Location = new System.Drawing.Point(18, 141);
            this.chbxrbtSection.Name = "chbxrbtSection";
            this.chbxrbtSection.Size = new System.Drawing.Size(133, 19);
            this.chbxrbtSection.TabIndex = 26;
            this.chbxrbtSection.Text = "Собрать на секцию";
            this.chbxrbtSection.UseVisualStyleBackColor = true;
            this.chbxrbtSection.CheckedChanged += new System.EventHandler(this.chbxrbtSection_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtByOneRoom);
            this.groupBox2.Controls.Add(this.rbtRoomsBySeparate1);
            this.groupBox2.Location = new System.Drawing.Point(233, 220);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(249, 105);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Формат ведомости";
            // 
            // rbtByOneRoom
            // 
            this.rbtByOneRoom.Location = new System.Drawing.Point(13, 61);
            this.rbtByOneRoom.MaximumSize = new System.Drawing.Size(230, 38);
            this.rbtByOneRoom.MinimumSize = new System.Drawing.Size(230, 38);
            this.rbtByOneRoom.Name = "rbtByOneRoom";
            this.rbtByOneRoom.Size = new System.Drawing.Size(230, 38);
            this.rbtByOneRoom.TabIndex = 6;
            this.rbtByOneRoom.Text = "Ведомость, где для каждого помещения своя строчка";
            this.rbtByOneRoom.UseVisualStyleBackColor = true;
            // 
            // rbtRoomsBySeparate1
            // 
            this.rbtRoomsBySeparate1.Location = new System.Drawing.Point(14, 17);
            this.rbtRoomsBySeparate1.MaximumSize = new System.Drawing.Size(230, 38);
            this.rbtRoomsBySeparate1.MinimumSize = new System.Drawing.Size(230, 38);
            this.rbtRoomsBySeparate1.Name = "rbtRoomsBySeparate1";
            this.rbtRoomsBySeparate1.Size = new System.Drawing.Size(230, 38);
            this.rbtRoomsBySeparate1.TabIndex = 5;
            this.rbtRoomsBySeparate1.Text = "Помещения с одинаковым типом отделки через запятую";
            this.rbtRoomsBySeparate1.UseVisualStyleBackColor = true;
            // 
            // cbxTextTypeHeader
            // 
            this.cbxTextTypeHeader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTextTypeHeader.FormattingEnabled = true;
            this.cbxTextTypeHeader.Location = new System.Drawing.Point(346, 343);
            this.cbxTextTypeHeader.Name = "cbxTextTypeHeader";
            this.cbxTextTypeHeader.Size = new System.Drawing.Size(141, 23);
            this.cbxTextTypeHeader.TabIndex = 26;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(231, 340);
            this.label9.MaximumSize = new System.Drawing.Size(130, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(117, 30);
            this.label9.TabIndex = 25;
            this.label9.Text = "Выберите тип теста заголовка";
            // 
            // cbxTextTypeBody
            // 
            this.cbxTextTypeBody.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTextTypeBody.FormattingEnabled = true;
            this.cbxTextTypeBody.Location = new System.Drawing.Point(346, 375);
            this.cbxTextTypeBody.Name = "cbxTextTypeBody";
            this.cbxTextTypeBody.Size = new System.Drawing.Size(141, 23);
            this.cbxTextTypeBody.TabIndex = 29;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(231, 372);
            this.label10.MaximumSize = new System.Drawing.Size(130, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(117, 30);
            this.label10.TabIndex = 28;
            this.label10.Text = "Выберите тип теста графов";
            // 
            // chbxFinishFromLink
            // 
            this.chbxFinishFromLink.Location = new System.Drawing.Point(17, 319);
            this.chbxFinishFromLink.MaximumSize = new System.Drawing.Size(200, 50);
            this.chbxFinishFromLink.Name = "chbxFinishFromLink";
            this.chbxFinishFromLink.Size = new System.Drawing.Size(200, 31);
            this.chbxFinishFromLink.TabIndex = 30;
            this.chbxFinishFromLink.Text = "Учитывать отделку из связей";
            this.chbxFinishFromLink.UseVisualStyleBackColor = true;
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::BriraRel.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(58, 587);
            this.btnGuide.Margin = new System.Windows.Forms.Padding(4);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 73;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::BriraRel.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(11, 588);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 74;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // lbxOrderFinishing
            // 
            this.lbxOrderFinishing.FormattingEnabled = true;
            this.lbxOrderFinishing.ItemHeight = 15;
            this.lbxOrderFinishing.Location = new System.Drawing.Point(11, 398);
            this.lbxOrderFinishing.Name = "lbxOrderFinishing";
            this.lbxOrderFinishing.Size = new System.Drawing.Size(165, 94);
            this.lbxOrderFinishing.TabIndex = 75;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(11, 359);
            this.label11.MaximumSize = new System.Drawing.Size(150, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(135, 30);
            this.label11.TabIndex = 76;
            this.label11.Text = "Порядок отображения отделки в ведомости";
            // 
            // btnVniz
            // 
            this.btnVniz.Location = new System.Drawing.Point(182, 449);
            this.btnVniz.Name = "btnVniz";
            this.btnVniz.Size = new System.Drawing.Size(28, 23);
            this.btnVniz.TabIndex = 77;
            this.btnVniz.Text = "↓";
            this.btnVniz.UseVisualStyleBackColor = true;
            // 
            // btnVverh
            // 
            this.btnVverh.Location = new System.Drawing.Point(182, 420);
            this.btnVverh.Name = "btnVverh";
            this.btnVverh.Size = new System.Drawing.Size(28, 23);
            this.btnVverh.TabIndex = 78;
            this.btnVverh.Text = "↑";
            this.btnVverh.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(231, 408);
            this.label12.MaximumSize = new System.Drawing.Size(200, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(152, 30);
            this.label12.TabIndex = 79;
            this.label12.Text = "Введите кол-во enter для разделения типов отделок";
            // 
            // tbxCountEnter
            // 
            this.tbxCountEnter.Location = new System.Drawing.Point(432, 413);
            this.tbxCountEnter.Name = "tbxCountEnter";
            this.tbxCountEnter.Size = new System.Drawing.Size(55, 23);
            this.tbxCountEnter.TabIndex = 80;
            // 
            // chbxCreateSchedule
            // 
            this.chbxCreateSchedule.AutoSize = true;
            this.chbxCreateSchedule.Location = new System.Drawing.Point(233, 94);
            this.chbxCreateSchedule.Name = "chbxCreateSchedule";
            this.chbxCreateSchedule.Size = new System.Drawing.Size(196, 19);
            this.chbxCreateSchedule.TabIndex = 81;
            this.chbxCreateSchedule.Text = "Создать новую спецификацию";
            this.chbxCreateSchedule.UseVisualStyleBackColor = true;
            // 
            // cbxParRooms
            // 
            this.cbxParRooms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxParRooms.FormattingEnabled = true;
            this.cbxParRooms.Location = new System.Drawing.Point(362, 455);
            this.cbxParRooms.Name = "cbxParRooms";
            this.cbxParRooms.Size = new System.Drawing.Size(125, 23);
            this.cbxParRooms.TabIndex = 82;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(231, 445);
            this.label13.MaximumSize = new System.Drawing.Size(130, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(115, 45);
            this.label13.TabIndex = 83;
            this.label13.Text = "Какой параметр выводить в виде списка помещений";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(231, 496);
            this.label14.MaximumSize = new System.Drawing.Size(200, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(94, 15);
            this.label14.TabIndex = 84;
            this.label14.Text = "Процент запаса";
            // 
            // tbxExtra
            // 
            this.tbxExtra.Location = new System.Drawing.Point(233, 520);
            this.tbxExtra.Name = "tbxExtra";
            this.tbxExtra.Size = new System.Drawing.Size(87, 23);
            this.tbxExtra.TabIndex = 85;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbtDesyat);
            this.groupBox3.Controls.Add(this.rbtSto);
            this.groupBox3.Location = new System.Drawing.Point(11, 496);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(165, 84);
            this.groupBox3.TabIndex = 86;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Округление площади";
            // 
            // rbtDesyat
            // 
            this.rbtDesyat.AutoSize = true;
            this.rbtDesyat.Location = new System.Drawing.Point(6, 50);
            this.rbtDesyat.Name = "rbtDesyat";
            this.rbtDesyat.Size = new System.Drawing.Size(125, 19);
            this.rbtDesyat.TabIndex = 19;
            this.rbtDesyat.TabStop = true;
            this.rbtDesyat.Text = "Округление до 0,1";
            this.rbtDesyat.UseVisualStyleBackColor = true;
            // 
            // rbtSto
            // 
            this.rbtSto.AutoSize = true;
            this.rbtSto.Location = new System.Drawing.Point(6, 27);
            this.rbtSto.Name = "rbtSto";
            this.rbtSto.Size = new System.Drawing.Size(131, 19);
            this.rbtSto.TabIndex = 19;
            this.rbtSto.TabStop = true;
            this.rbtSto.Text = "Округление до 0,01";
            this.rbtSto.UseVisualStyleBackColor = true;
            // 
            // FrmScheduleFinishing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(492, 632);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.tbxExtra);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cbxParRooms);
            this.Controls.Add(this.chbxCreateSchedule);
            this.Controls.Add(this.tbxCountEnter);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnVniz);
            this.Controls.Add(this.btnVverh);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.lbxOrderFinishing);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.chbxFinishFromLink);
            this.Controls.Add(this.cbxTextTypeBody);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cbxTextTypeHeader);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.chbxrbtSection);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbxStadia);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmb1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxNameSchedule);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.rbtAllObject);
            this.Controls.Add(this.rbtLevel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.lbl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmScheduleFinishing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Ведомость отделки помещений";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RenumberSheetFrm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
