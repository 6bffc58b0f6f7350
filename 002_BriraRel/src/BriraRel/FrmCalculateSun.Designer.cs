using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace BriraRel
{
    public class FrmCalculateSun : BimForm
    {
        Autodesk.Revit.DB.Document doc;
        string namePlug = "Инсоляция";
        Autodesk.Revit.UI.UIDocument uidoc;
        public bool hasVariants = false;

        public FrmCalculateSun(List<string> HatchListTypesNames, List<string> GenerakFamiliesTypesNames, Autodesk.Revit.DB.Document _doc, Autodesk.Revit.UI.UIDocument _uidoc)
        {
            InitializeComponent();

            this.KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            this.btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            this.btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, this.btnYouTube);
            this.btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            this.btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);
            this.btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            this.btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            this.btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            this.btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);

            this.tbxSunrise.KeyPress += (sender, e) => HelpForms.KeyPressNotDigit(sender, e);
            this.tbxSunset.KeyPress += (sender, e) => HelpForms.KeyPressNotDigit(sender, e);

            chbx1.CheckedChanged += (sender, e) => EnableControls();
            chbx2.CheckedChanged += (sender, e) => EnableControls();
            this.cbx1.SelectedIndexChanged += (sender, e) => UpdateParametersBalls();
            this.Location = HelpForms.Position();
            TR.TranslateForm(this);

            doc = _doc;
            uidoc = _uidoc;

            GARDELIX.Config gardelix = new GARDELIX.Config("");

            rbt1.Checked = true;

            this.cbx1.Items.AddRange(GenerakFamiliesTypesNames.ToArray());
            this.cbx2.Items.AddRange(HatchListTypesNames.ToArray());

            string cbx1 = gardelix.Read("FrmCalculateSuncbx1", "");
            this.cbx1.Text = cbx1;
            string txt2 = gardelix.Read("FrmCalculateSuntxt2", "10");
            this.tbx2.Text = txt2;
            string txt3 = gardelix.Read("FrmCalculateSuntxt3", "10");
            this.tbx3.Text = txt3;
            string cbx2 = gardelix.Read("FrmCalculateSuncbx2", "");
            this.cbx2.Text = cbx2;
            string cbx3 = gardelix.Read("FrmCalculateSuncbx3", "15");
            this.cbx3.Text = cbx3;

            string cbx1CheckBox = gardelix.Read("FrmCalculateSunchbx1", "Нет");

            if (cbx1CheckBox == "Да")
            {
                this.chbx1.Checked = true;
                this.label9.Enabled = true;
                this.label10.Enabled = true;
                this.tbx3.Enabled = true;
            }
            else
            {
                this.chbx1.Checked = false;
                this.label9.Enabled = false;
                this.label10.Enabled = false;
                this.tbx3.Enabled = false;
            }

            string cbx2CheckBox = gardelix.Read("FrmCalculateSunchbx2", "Нет");

            if (cbx2CheckBox == "Да")
            {
                this.chbx2.Checked = true;
            }
            else
            {
                this.chbx2.Checked = false;
                this.label5.Enabled = false;
                this.label6.Enabled = false;
                this.label7.Enabled = false;
                this.cbx4.Enabled = false;
                this.cbx5.Enabled = false;
                this.cbx6.Enabled = false;
            }

            string cbx3CheckBox = gardelix.Read("FrmCalculateSunchbx3", "Нет");

            if (cbx3CheckBox == "Да")
            {
                this.chbx3.Checked = true;
                this.cbxParameterBalls.Enabled = true;
            }
            else
            {
                this.chbx3.Checked = false;
                this.cbxParameterBalls.Enabled = false;
            }

            string rb1 = gardelix.Read("FrmCalculateSunrbt1", "Да");

            if (rb1 == "Да")
            {
                rbt1.Checked = true;
                rbt2.Checked = false;
            }
            else
            {
                rbt1.Checked = false;
                rbt2.Checked = true;
            }

            string chbxOnlyFormsOnPlan = gardelix.Read("FrmCalculateSunchbxOnlyFormsOnPlan", "Нет");

            if (chbxOnlyFormsOnPlan == "Да")
            {
                this.chbxOnlyFormsOnPlan.Checked = true;
            }
            else
            {
                this.chbxOnlyFormsOnPlan.Checked = false;
            }

            this.tbxSunrise.Text = gardelix.Read("FrmCalculateSuntbxSunrise", "60");

            this.tbxSunset.Text = gardelix.Read("FrmCalculateSuntbxSunset", "60");

            string chbxUseCommonString = gardelix.Read("FrmCalculateSunchbxUseCommon", "Да");

            if (chbxUseCommonString == "Да")
            {
                this.chbxUseCommon.Checked = true;
            }
            else
            {
                this.chbxUseCommon.Checked = false;
            }

            UpdateParametersBalls();

            List<string> paramText = GetParameters.GetTextParam(doc, BuiltInCategory.OST_DetailComponents);
            paramText.Sort();
            this.cbx5.Items.AddRange(paramText.ToArray());

            string cbx5 = gardelix.Read("FrmCalculateSuncbx5", "");

            if (paramText.Contains(cbx5))
            {
                this.cbx5.Text = cbx5;
            } 
            else
            {
                this.cbx5.Text = "";
            }

            List<string> paramDouble = GetParameters.GetDoubleParam(doc, BuiltInCategory.OST_DetailComponents);
            paramDouble.Sort();
            this.cbx6.Items.AddRange(paramDouble.ToArray());

            string cbx6 = gardelix.Read("FrmCalculateSuncbx6", "");

            if(paramDouble.Contains(cbx6))
            {
                this.cbx6.Text = cbx6;
            }
            else
            {
                this.cbx6.Text = "";
            }

            HelpForms.AutoSizeCombobox(this.cbx1);
            HelpForms.AutoSizeCombobox(this.cbx2);
            HelpForms.AutoSizeCombobox(this.cbx3);
            HelpForms.AutoSizeCombobox(cbx4);
            HelpForms.AutoSizeCombobox(this.cbx5);
            HelpForms.AutoSizeCombobox(this.cbx6);

            // --- Варианты проектирования (только существующие) ---
            var designOptions = GetAllDesignOptions(doc);
            if (designOptions.Count != 0)
            {
                var allNames = designOptions.Select(x => x.Name).ToList();

                // Загружаем сохранённые выбранные имена из конфига
                string savedCheckedNames = gardelix.Read("FrmCalculateSunchlbxVariants", "");
                var savedSet = savedCheckedNames
                    .Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(x => x.Trim())
                    .ToList();

                int idx = 0;
                foreach (var doOpt in designOptions)
                {
                    this.chlbxVariants.Items.Add(doOpt.Name);

                    // Если есть вариант с таким именем в сохранённых и он есть в Revit — отмечаем; если сохранённых нет — отмечаем всё по умолчанию
                    if (savedSet.Contains(doOpt.Name) || savedSet.Count == 0)
                        this.chlbxVariants.SetItemChecked(idx, true);

                    idx++;
                }
                this.chbxSelectAllVariants.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(this.chbxSelectAllVariants, this.chlbxVariants);
                this.hasVariants = true;
            }
            else
            {
                this.Size = new Size(this.Size.Width, 562);
                this.label14.Visible = false;
                this.chlbxVariants.Visible = false;
            }
        }

        private void FrmLintels_FormClosed(object sender, FormClosedEventArgs e)
        {
            GARDELIX.Config gardelix = new GARDELIX.Config("");

            gardelix.Write("X", this.Location.X.ToString());
            gardelix.Write("Y", this.Location.Y.ToString());


            gardelix.Write("FrmCalculateSuntxt2", this.tbx2.Text);
            gardelix.Write("FrmCalculateSuntxt3", this.tbx3.Text);
            gardelix.Write("FrmCalculateSuncbx1", this.cbx1.Text);
            gardelix.Write("FrmCalculateSuncbx2", this.cbx2.Text);
            gardelix.Write("FrmCalculateSuncbx3", this.cbx3.Text);

            if (this.chbx1.Checked == true)
            {
                gardelix.Write("FrmCalculateSunchbx1", "Да");
            }
            else
            {
                gardelix.Write("FrmCalculateSunchbx1", "Нет");
            }

            if (this.chbx2.Checked == true)
            {
                gardelix.Write("FrmCalculateSunchbx2", "Да");
            }
            else
            {
                gardelix.Write("FrmCalculateSunchbx2", "Нет");
            }

            gardelix.Write("FrmCalculateSuncbx4", this.cbx4.Text);
            gardelix.Write("FrmCalculateSuncbx5", this.cbx5.Text);
            gardelix.Write("FrmCalculateSuncbx6", this.cbx6.Text);

            

            if (this.chbx3.Checked == true)
            {
                gardelix.Write("FrmCalculateSunchbx3", "Да");
            }
            else
            {
                gardelix.Write("FrmCalculateSunchbx3", "Нет");
            }

            gardelix.Write("FrmCalculateSuncbxParameterBalls", this.cbxParameterBalls.Text);

            if (this.rbt1.Checked == true)
            {
                gardelix.Write("FrmCalculateSunrbt1", "Да");
            }
            else
            {
                gardelix.Write("FrmCalculateSunrbt1", "Нет");
            }

            if (this.chbxOnlyFormsOnPlan.Checked == true)
            {
                gardelix.Write("FrmCalculateSunchbxOnlyFormsOnPlan", "Да");
            }
            else
            {
                gardelix.Write("FrmCalculateSunchbxOnlyFormsOnPlan", "Нет");
            }

            gardelix.Write("FrmCalculateSuntbxSunrise", this.tbxSunrise.Text);
            gardelix.Write("FrmCalculateSuntbxSunset", this.tbxSunset.Text);

            if (this.chbxUseCommon.Checked == true)
            {
                gardelix.Write("FrmCalculateSunchbxUseCommon", "Да");
            }
            else
            {
                gardelix.Write("FrmCalculateSunchbxUseCommon", "Нет");
            }
            if (this.chlbxVariants.Visible)
            {
                string res = string.Join(";", this.chlbxVariants.CheckedItems.Cast<object>());
                gardelix.Write("FrmCalculateSunchlbxVariants", res);
            }
            else
                gardelix.Write("FrmCalculateSunchlbxVariants", "");

        }

        /// <summary>
        /// Включает или выключает компоненты по чек-боксам
        /// </summary>
        public void EnableControls()
        {
            if (chbx2.Checked)
            {
                this.label5.Enabled = true;
                this.label6.Enabled = true;
                this.label7.Enabled = true;
                this.cbx4.Enabled = true;
                this.cbx5.Enabled = true;
                this.cbx6.Enabled = true;
            }
            else
            {
                this.label5.Enabled = false;
                this.label6.Enabled = false;
                this.label7.Enabled = false;
                this.cbx4.Enabled = false;
                this.cbx5.Enabled = false;
                this.cbx6.Enabled = false;
            }

            if (chbx1.Checked)
            {
                this.label9.Enabled = true;
                this.label10.Enabled = true;
                this.tbx3.Enabled = true;
            }
            else
            {
                this.label9.Enabled = false;
                this.label10.Enabled = false;
                this.tbx3.Enabled = false;
            }
        }

        private void UpdateParametersBalls()
        {
            this.cbx4.Items.Clear();
            this.cbxParameterBalls.Items.Clear();

            var familySymbol = new FilteredElementCollector(doc)
            .OfClass(typeof(FamilySymbol))
            .WhereElementIsElementType().ToElements().ToList().Where(x => x is FamilySymbol && ((FamilySymbol)x).Family.FamilyPlacementType != FamilyPlacementType.ViewBased && ((FamilySymbol)x).Family.IsUserCreated && x.Name == this.cbx1.Text).Select(x => (FamilySymbol)x)
            .ToList().FirstOrDefault();

            if (familySymbol != null)
            {

                Autodesk.Revit.DB.Structure.StructuralType strType = Autodesk.Revit.DB.Structure.StructuralType.NonStructural;

                var level = new FilteredElementCollector(doc)
                    .OfClass(typeof(Level))
                    .WhereElementIsNotElementType()
                    .ToElements();

                using (Transaction t = new Transaction(doc))
                {
                    t.Start("BriraRel" + TR.GT(" Установка временного семейства"));
                    familySymbol.Activate();

                    var insertedFamInst = doc.Create.NewFamilyInstance(
                        new XYZ(0, 0, 0),
                        familySymbol,
                        level[0],
                        strType
                        );

                    List<string> parameters = GetParameters.GetTextParamFromFamily(doc, insertedFamInst);
                    parameters.AddRange(GetParameters.GetDoubleParamFromFamily(insertedFamInst));
                    parameters.Sort();
                    this.cbx4.Items.AddRange(parameters.ToArray());
                    this.cbxParameterBalls.Items.AddRange(parameters.ToArray());

                    doc.Delete(insertedFamInst.Id);

                    t.Commit();

                    GARDELIX.Config gardelix = new GARDELIX.Config("");
                    string cbx4 = gardelix.Read("FrmCalculateSuncbx4", "");

                    if (parameters.Contains(cbx4))
                    {
                        this.cbx4.Text = cbx4;
                    }
                    else
                    {
                        this.cbx4.Text = "";
                    }

                    string cbxParameterBalls = gardelix.Read("FrmCalculateSuncbxParameterBalls", "");

                    if (parameters.Contains(cbxParameterBalls))
                    {
                        this.cbxParameterBalls.Text = cbxParameterBalls;
                    }
                    else
                    {
                        this.cbxParameterBalls.Text = "";
                    }
                }

            }
            HelpForms.AutoSizeCombobox(cbx4);
        }

        private void chbx3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chbx3.Checked)
            {
                this.cbxParameterBalls.Enabled = true;
            }
            else
            {
                this.cbxParameterBalls.Enabled = false;
            }
            UpdateParametersBalls();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            FrmInsolConstr f = new FrmInsolConstr(doc);
            f.ShowDialog();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            List<Autodesk.Revit.DB.Solid> allIntResultListWorkSolids = HelperCalculateSun.GetAllWorkSolids(doc, chbxOnlyFormsOnPlan.Checked, hasVariants, this.chlbxVariants.CheckedItems.Cast<string>().ToList());

            if (allIntResultListWorkSolids.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(TR.GT(
                        "Для расчета инсоляции не выбраны строительные конструкции. Пожалуйста, укажите их в настройках."));
            }
            else
            {
                HelperCalculateSun.CalculateSun(this, doc, uidoc, allIntResultListWorkSolids);
                this.Close();
            }
        }

        /// <summary>
        /// Получает все варианты проектирования в проекте.
        /// </summary>
        /// <param name="doc">Текущий документ.</param>
        /// <returns>Список DesignOption.</returns>
        public static List<Autodesk.Revit.DB.DesignOption> GetAllDesignOptions(Autodesk.Revit.DB.Document doc)
        {
            if (doc == null)
                return new List<Autodesk.Revit.DB.DesignOption>();

            var collector = new Autodesk.Revit.DB.FilteredElementCollector(doc);

            var designOptions = collector
                .OfClass(typeof(Autodesk.Revit.DB.DesignOption))
                .Cast<Autodesk.Revit.DB.DesignOption>()
                .ToList();

            return designOptions;
        }


        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public Button btnOk;
        private Label label3;
        public ComboBox cbx2;
        private Label label4;
        public TextBox tbx2;
        private GroupBox groupBox3;
        private Label label1;
        public ComboBox cbx1;
        public CheckBox chbx1;
        public ComboBox cbx3;
        private Label label2;
        private GroupBox groupBox1;
        private Label label6;
        public CheckBox chbx2;
        private Label label5;
        private Label label7;
        public ComboBox cbx5;
        public ComboBox cbx4;
        public ComboBox cbx6;
        private GroupBox groupBox2;
        public RadioButton rbt1;
        public RadioButton rbt2;
        private Label label8;
        public TextBox tbx3;
        private Label label9;
        private Label label10;
        private GroupBox groupBox4;
        private Button btnYouTube;
        public CheckBox chbx3;
        public ComboBox cbxParameterBalls;
        private Label label11;
        private Button btnGuide;
        public CheckBox chbxOnlyFormsOnPlan;
        private Label label12;
        public TextBox tbxSunrise;
        public TextBox tbxSunset;
        private Label label13;
        public CheckBox chbxUseCommon;
        public CheckedListBox chlbxVariants;
        private Label label14;
        public CheckBox chbxSelectAllVariants;
        protected Button btnSetting;

        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cbx2 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbx2 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbx1 = new System.Windows.Forms.ComboBox();
            this.chbx1 = new System.Windows.Forms.CheckBox();
            this.cbx3 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.chbx2 = new System.Windows.Forms.CheckBox();
            this.cbx6 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbx5 = new System.Windows.Forms.ComboBox();
            this.cbx4 = new System.Windows.Forms.ComboBox();
            this.rbt1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbt2 = new System.Windows.Forms.RadioButton();
            this.tbx3 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.chbx3 = new System.Windows.Forms.CheckBox();
            this.cbxParameterBalls = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.chbxOnlyFormsOnPlan = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbxSunrise = new System.Windows.Forms.TextBox();
            this.tbxSunset = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.chbxUseCommon = new System.Windows.Forms.CheckBox();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.chlbxVariants = new System.Windows.Forms.CheckedListBox();
            this.label14 = new System.Windows.Forms.Label();
            this.chbxSelectAllVariants = new System.Windows.Forms.CheckBox();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(488, 624);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 20);
            this.label3.MaximumSize = new System.Drawing.Size(150, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 15);
            this.label3.TabIndex = 9;
            this.label3.Text = "Штриховка";
            // 
            // cbx2
            // 
            this.cbx2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx2.DropDownWidth = 150;
            this.cbx2.FormattingEnabled = true;
            this.cbx2.Location = new System.Drawing.Point(104, 19);
            this.cbx2.Name = "cbx2";
            this.cbx2.Size = new System.Drawing.Size(154, 23);
            this.cbx2.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 58);
            this.label4.MaximumSize = new System.Drawing.Size(120, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(119, 15);
            this.label4.TabIndex = 9;
            this.label4.Text = "Диаметр штриховки";
            // 
            // tbx2
            // 
            this.tbx2.Location = new System.Drawing.Point(152, 55);
            this.tbx2.Name = "tbx2";
            this.tbx2.Size = new System.Drawing.Size(59, 23);
            this.tbx2.TabIndex = 6;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbx2);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.tbx2);
            this.groupBox3.Location = new System.Drawing.Point(12, 198);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(270, 86);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Для графического представления";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(217, 58);
            this.label8.MaximumSize = new System.Drawing.Size(100, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(22, 15);
            this.label8.TabIndex = 9;
            this.label8.Text = ", м";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 122);
            this.label1.MaximumSize = new System.Drawing.Size(250, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(217, 30);
            this.label1.TabIndex = 9;
            this.label1.Text = "Выберите семейство инсоляционных шариков";
            // 
            // cbx1
            // 
            this.cbx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx1.DropDownWidth = 300;
            this.cbx1.FormattingEnabled = true;
            this.cbx1.Location = new System.Drawing.Point(12, 162);
            this.cbx1.Name = "cbx1";
            this.cbx1.Size = new System.Drawing.Size(258, 23);
            this.cbx1.TabIndex = 1;
            // 
            // chbx1
            // 
            this.chbx1.AutoSize = true;
            this.chbx1.Location = new System.Drawing.Point(6, 19);
            this.chbx1.Name = "chbx1";
            this.chbx1.Size = new System.Drawing.Size(126, 19);
            this.chbx1.TabIndex = 14;
            this.chbx1.Text = "Строить 3D линии";
            this.chbx1.UseVisualStyleBackColor = true;
            // 
            // cbx3
            // 
            this.cbx3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx3.DropDownWidth = 120;
            this.cbx3.FormattingEnabled = true;
            this.cbx3.Items.AddRange(new object[] {
            "15",
            "5",
            "3",
            "1"});
            this.cbx3.Location = new System.Drawing.Point(164, 292);
            this.cbx3.Name = "cbx3";
            this.cbx3.Size = new System.Drawing.Size(106, 23);
            this.cbx3.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 289);
            this.label2.MaximumSize = new System.Drawing.Size(150, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(123, 30);
            this.label2.TabIndex = 9;
            this.label2.Text = "Укажите кратность в минутах";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.chbx2);
            this.groupBox1.Controls.Add(this.cbx6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cbx5);
            this.groupBox1.Controls.Add(this.cbx4);
            this.groupBox1.Location = new System.Drawing.Point(297, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(281, 303);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Номер квартиры и помещения";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.label7.Location = new System.Drawing.Point(15, 221);
            this.label7.MaximumSize = new System.Drawing.Size(250, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(235, 26);
            this.label7.TabIndex = 9;
            this.label7.Text = "Выберите числовой параметр штриховки для записи времени инсоляции в минутах";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.label6.Location = new System.Drawing.Point(8, 132);
            this.label6.MaximumSize = new System.Drawing.Size(250, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(248, 39);
            this.label6.TabIndex = 9;
            this.label6.Text = "Выберите параметр штриховки куда следует записать номер квартиры и номер помещен" +
    "ия";
            // 
            // chbx2
            // 
            this.chbx2.Location = new System.Drawing.Point(12, 19);
            this.chbx2.Name = "chbx2";
            this.chbx2.Size = new System.Drawing.Size(264, 42);
            this.chbx2.TabIndex = 14;
            this.chbx2.Text = "Вести запись по квартирам и помещениям";
            this.chbx2.UseVisualStyleBackColor = true;
            // 
            // cbx6
            // 
            this.cbx6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx6.DropDownWidth = 300;
            this.cbx6.FormattingEnabled = true;
            this.cbx6.Location = new System.Drawing.Point(12, 259);
            this.cbx6.Name = "cbx6";
            this.cbx6.Size = new System.Drawing.Size(243, 23);
            this.cbx6.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.label5.Location = new System.Drawing.Point(9, 64);
            this.label5.MaximumSize = new System.Drawing.Size(250, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(231, 26);
            this.label5.TabIndex = 9;
            this.label5.Text = "Выберите параметр шарика, где записан номер квартиры и номер помещения";
            // 
            // cbx5
            // 
            this.cbx5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx5.DropDownWidth = 300;
            this.cbx5.FormattingEnabled = true;
            this.cbx5.Location = new System.Drawing.Point(12, 188);
            this.cbx5.Name = "cbx5";
            this.cbx5.Size = new System.Drawing.Size(243, 23);
            this.cbx5.TabIndex = 1;
            // 
            // cbx4
            // 
            this.cbx4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx4.DropDownWidth = 300;
            this.cbx4.FormattingEnabled = true;
            this.cbx4.Location = new System.Drawing.Point(12, 102);
            this.cbx4.Name = "cbx4";
            this.cbx4.Size = new System.Drawing.Size(243, 23);
            this.cbx4.TabIndex = 1;
            // 
            // rbt1
            // 
            this.rbt1.AutoSize = true;
            this.rbt1.Location = new System.Drawing.Point(13, 19);
            this.rbt1.Name = "rbt1";
            this.rbt1.Size = new System.Drawing.Size(166, 19);
            this.rbt1.TabIndex = 16;
            this.rbt1.TabStop = true;
            this.rbt1.Text = "По выбранным шарикам";
            this.rbt1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbt2);
            this.groupBox2.Controls.Add(this.rbt1);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(270, 74);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Способ расчета";
            // 
            // rbt2
            // 
            this.rbt2.AutoSize = true;
            this.rbt2.Location = new System.Drawing.Point(13, 47);
            this.rbt2.Name = "rbt2";
            this.rbt2.Size = new System.Drawing.Size(182, 19);
            this.rbt2.TabIndex = 16;
            this.rbt2.TabStop = true;
            this.rbt2.Text = "По всем шарикам в проекте";
            this.rbt2.UseVisualStyleBackColor = true;
            // 
            // tbx3
            // 
            this.tbx3.Location = new System.Drawing.Point(138, 49);
            this.tbx3.Name = "tbx3";
            this.tbx3.Size = new System.Drawing.Size(75, 23);
            this.tbx3.TabIndex = 6;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 52);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 15);
            this.label9.TabIndex = 9;
            this.label9.Text = "Длина 3D лучей";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(219, 52);
            this.label10.MaximumSize = new System.Drawing.Size(100, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(22, 15);
            this.label10.TabIndex = 9;
            this.label10.Text = ", м";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.chbx1);
            this.groupBox4.Controls.Add(this.tbx3);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Location = new System.Drawing.Point(12, 319);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(270, 77);
            this.groupBox4.TabIndex = 18;
            this.groupBox4.TabStop = false;
            // 
            // chbx3
            // 
            this.chbx3.AutoSize = true;
            this.chbx3.Location = new System.Drawing.Point(15, 402);
            this.chbx3.Name = "chbx3";
            this.chbx3.Size = new System.Drawing.Size(261, 19);
            this.chbx3.TabIndex = 20;
            this.chbx3.Text = "Записать суммарную инсоляцию в шарик";
            this.chbx3.UseVisualStyleBackColor = true;
            this.chbx3.CheckedChanged += new System.EventHandler(this.chbx3_CheckedChanged);
            // 
            // cbxParameterBalls
            // 
            this.cbxParameterBalls.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxParameterBalls.DropDownWidth = 300;
            this.cbxParameterBalls.FormattingEnabled = true;
            this.cbxParameterBalls.Location = new System.Drawing.Point(12, 460);
            this.cbxParameterBalls.Name = "cbxParameterBalls";
            this.cbxParameterBalls.Size = new System.Drawing.Size(258, 23);
            this.cbxParameterBalls.TabIndex = 21;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 425);
            this.label11.MaximumSize = new System.Drawing.Size(300, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(250, 30);
            this.label11.TabIndex = 22;
            this.label11.Text = "Выберите параметр для записи суммарной инсоляции";
            // 
            // chbxOnlyFormsOnPlan
            // 
            this.chbxOnlyFormsOnPlan.AutoSize = true;
            this.chbxOnlyFormsOnPlan.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.chbxOnlyFormsOnPlan.Location = new System.Drawing.Point(12, 95);
            this.chbxOnlyFormsOnPlan.Name = "chbxOnlyFormsOnPlan";
            this.chbxOnlyFormsOnPlan.Size = new System.Drawing.Size(269, 17);
            this.chbxOnlyFormsOnPlan.TabIndex = 15;
            this.chbxOnlyFormsOnPlan.Text = "Учитывать только формы, видимые на плане";
            this.chbxOnlyFormsOnPlan.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(294, 322);
            this.label12.MaximumSize = new System.Drawing.Size(200, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(179, 30);
            this.label12.TabIndex = 30;
            this.label12.Text = "Укажите количество минут, не учитываемых после рассвета";
            // 
            // tbxSunrise
            // 
            this.tbxSunrise.Location = new System.Drawing.Point(494, 328);
            this.tbxSunrise.Name = "tbxSunrise";
            this.tbxSunrise.Size = new System.Drawing.Size(70, 23);
            this.tbxSunrise.TabIndex = 15;
            // 
            // tbxSunset
            // 
            this.tbxSunset.Location = new System.Drawing.Point(494, 367);
            this.tbxSunset.Name = "tbxSunset";
            this.tbxSunset.Size = new System.Drawing.Size(70, 23);
            this.tbxSunset.TabIndex = 31;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(294, 361);
            this.label13.MaximumSize = new System.Drawing.Size(200, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(179, 30);
            this.label13.TabIndex = 32;
            this.label13.Text = "Укажите количество минут, не учитываемых до заката";
            // 
            // chbxUseCommon
            // 
            this.chbxUseCommon.AutoSize = true;
            this.chbxUseCommon.Location = new System.Drawing.Point(15, 495);
            this.chbxUseCommon.Name = "chbxUseCommon";
            this.chbxUseCommon.Size = new System.Drawing.Size(158, 19);
            this.chbxUseCommon.TabIndex = 33;
            this.chbxUseCommon.Text = "Записать через запятую";
            this.chbxUseCommon.UseVisualStyleBackColor = true;
            // 
            // btnSetting
            // 
            this.btnSetting.FlatAppearance.BorderSize = 0;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.Image = global::BriraRel.Properties.Resources.BS_Настройки32;
            this.btnSetting.Location = new System.Drawing.Point(297, 402);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(32, 32);
            this.btnSetting.TabIndex = 34;
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::BriraRel.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(369, 624);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 29;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::BriraRel.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(323, 624);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 19;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // chlbxVariants
            // 
            this.chlbxVariants.CheckOnClick = true;
            this.chlbxVariants.FormattingEnabled = true;
            this.chlbxVariants.Location = new System.Drawing.Point(12, 553);
            this.chlbxVariants.Name = "chlbxVariants";
            this.chlbxVariants.Size = new System.Drawing.Size(258, 76);
            this.chlbxVariants.TabIndex = 35;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 530);
            this.label14.MaximumSize = new System.Drawing.Size(300, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(117, 15);
            this.label14.TabIndex = 36;
            this.label14.Text = "Выберите варианты";
            // 
            // chbxSelectAllVariants
            // 
            this.chbxSelectAllVariants.AutoSize = true;
            this.chbxSelectAllVariants.Location = new System.Drawing.Point(12, 638);
            this.chbxSelectAllVariants.Margin = new System.Windows.Forms.Padding(4);
            this.chbxSelectAllVariants.Name = "chbxSelectAllVariants";
            this.chbxSelectAllVariants.Size = new System.Drawing.Size(94, 19);
            this.chbxSelectAllVariants.TabIndex = 37;
            this.chbxSelectAllVariants.Text = "Выбрать все";
            this.chbxSelectAllVariants.UseVisualStyleBackColor = true;
            // 
            // FrmCalculateSun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(590, 666);
            this.Controls.Add(this.chbxSelectAllVariants);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.chlbxVariants);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.chbxUseCommon);
            this.Controls.Add(this.tbxSunset);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbxSunrise);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.chbxOnlyFormsOnPlan);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cbxParameterBalls);
            this.Controls.Add(this.chbx3);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbx3);
            this.Controls.Add(this.cbx1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmCalculateSun";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Расчет инсоляции";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmLintels_FormClosed);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
