/*
 * Shows a Revit dialog for placing holes and keeps its choices between runs. The choices are the
 * hole base (wall or floor), the hole shape (rectangular or round), a minimum clearance, a section
 * mark, and two rounding steps in mm. The constructor fills the controls from GARDELIX.Config
 * keys, with defaults for missing keys. FrmStandHoles_FormClosing writes the same keys back, plus
 * the window position. The caller reads the public controls and the start flag, which btnOk_Click
 * sets, once the dialog closes.
 */
using Autodesk.Revit.UI;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TorteVan
{
    public class FrmStandHoles : BimForm
    {
        private ErrorProvider errorProvider;
        private GroupBox groupBox3;
        private GroupBox groupBox2;
        public Button btnOk;
        /// <summary>
        /// Stays false unless Готово is clicked, so the caller can tell that close apart from other
        /// ways of closing the form.
        /// </summary>
        public bool start = false;
        public TextBox tbxMinZazor;
        public TextBox tbx2;
        public TextBox tbxOkrugSize;
        public TextBox tbxOkrugFromLevel;
        private Label lbl1;
        private Label label1;
        private Label label3;
        private Label label4;
        private Label label2;
        private Label label5;
        private Label lblLevel;
        private Button btnYouTube;
        public Button btnSetting;
        public CheckBox chbxAutoDetectFloors;
        public RadioButton rbtHoleInFloor;
        public RadioButton rbtHoleInWall;
        public RadioButton rbtRoundHole;
        public RadioButton rbtRectHole;
        private Button btnGuide;
        private string namePlug = "Расстановка отверстий";
        private IContainer components = null;

        //Конструктор
        public FrmStandHoles(Autodesk.Revit.DB.Document doc)
        {
            InitializeComponent();
            this.KeyDown += (object sender, KeyEventArgs e) => HelpForms.Form1_KeyDown(e, this);
            //Видео YouTube
            btnYouTube.Click += (object sender, EventArgs e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (object sender, EventArgs e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            // The designer gives this button a colour image; this swaps in the grey one, so grey
            // is what shows when the form opens.
            btnYouTube.Image = new Bitmap(TorteVan.Properties.Resources.YouTube_Серый);
            // Задаем позицию окна
            Location = HelpForms.Position();

            // One handler is enough because both radio buttons sit in groupBox2, where checking
            // one unchecks the other. It must be attached before the config values are applied
            // below. A stored "Да" turns rbtHoleInWall on, which fires the event and hides the
            // checkbox. A stored "Нет" leaves rbtHoleInWall unchanged and fires nothing, so the
            // checkbox keeps its default visibility.
            rbtHoleInWall.CheckedChanged += (object sender, EventArgs e) => EnableControls();
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image = new Bitmap(TorteVan.Properties.Resources.BS_info_grey_24);
            btnGuide.Click += (object sender, EventArgs e) => HelpForms.OpenInstruction(namePlug);



            //Перевод на другие языки
            TR.TranslateForm(this);
            GARDELIX.Config cfg = new GARDELIX.Config("");
            string plastOTV = cfg.Read("MarkaRazdela", "ВК");
            string razmOTV = cfg.Read("Okruglenie" , "50");
            string ugolpovorota = cfg.Read("ugolpovorota", "0");
            string zazorOTV = cfg.Read("Dopusk", "50");
            string okrugOTVUrovni = cfg.Read("Okruglenie1", "10");
            tbxMinZazor.Text = zazorOTV;
            tbx2.Text = plastOTV;
            tbxOkrugSize.Text = razmOTV;
            tbxOkrugFromLevel.Text = okrugOTVUrovni;
            errorProvider = new ErrorProvider();
            // Needs an active view tied to a level, because Revit returns a null GenLevel for
            // views such as 3D views or sheets.
            lblLevel.Text = TR.GT("Отверстие будет расположено на уровне ") + doc.ActiveView.GenLevel.Name;

            // Flags are stored as the strings "Да" and "Нет". Any value other than "Да", including
            // a corrupted one, selects the floor option.
            if (cfg.Read("FrmStandHolesrbtHoleInWall", "Да") == "Да")
            {
                rbtHoleInWall.Checked = true;
                rbtHoleInFloor.Checked = false;
            }
            else
            {
                rbtHoleInWall.Checked = false;
                rbtHoleInFloor.Checked = true;
            }
            if (cfg.Read("FrmStandHolesrbtRectHole", "Да") == "Да")
            {
                rbtRectHole.Checked = true;
                rbtRoundHole.Checked = false;
            }
            else
            {
                rbtRectHole.Checked = false;
                rbtRoundHole.Checked = true;
            }
            // The checkbox is turned on only by an exact "Да". Otherwise it keeps its unchecked
            // designer state.
            if (cfg.Read("FrmStandHoleschbxAutoDetectFloors", "Нет") == "Да") chbxAutoDetectFloors.Checked = true;
        }

        // Если ввели неправильное число - выводим сообщение об ошибке и запрещаем закрытие формы
        private void tbx1_Validating(object sender, CancelEventArgs e)
        {
            errorProvider.SetIconAlignment(tbxMinZazor, ErrorIconAlignment.MiddleRight);
            errorProvider.SetIconPadding(tbxMinZazor, 2);
            // The error is cleared first, so a corrected value removes the icon on the next
            // validation.
            errorProvider.SetError(tbxMinZazor, string.Empty);
            string errMessage = TR.GT("Введите числовое значение");

            double res;
            // TryParse uses the current culture, so whether "0.5" or "0,5" is accepted depends on
            // the system locale.
            bool res1 = double.TryParse(tbxMinZazor.Text, out res);
            if (!res1)
            {
                errorProvider.SetError(tbxMinZazor, errMessage);
                // Cancelling keeps focus in the box until the text parses.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// The texts are saved exactly as typed, with no parsing, under the same keys the
        /// constructor reads. A bad value is therefore shown again on the next opening.
        /// </summary>
        private void FrmStandHoles_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config cfg = new GARDELIX.Config("");
            cfg.Write("MarkaRazdela", tbx2.Text);
            cfg.Write("Okruglenie", tbxOkrugSize.Text);
            cfg.Write("Okruglenie1", tbxOkrugFromLevel.Text);
            cfg.Write("Dopusk", tbxMinZazor.Text);
            cfg.Write("X", Location.X.ToString());
            cfg.Write("Y", Location.Y.ToString());
            if(rbtHoleInWall.Checked) cfg.Write("FrmStandHolesrbtHoleInWall", "Да"); else cfg.Write("FrmStandHolesrbtHoleInWall", "Нет");
            if (rbtRectHole.Checked) cfg.Write("FrmStandHolesrbtRectHole", "Да"); else cfg.Write("FrmStandHolesrbtRectHole", "Нет");
            if (chbxAutoDetectFloors.Checked) cfg.Write("FrmStandHoleschbxAutoDetectFloors", "Да"); else cfg.Write("FrmStandHoleschbxAutoDetectFloors", "Нет");
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            // Shown modally, so this dialog waits until the settings window closes.
            FrmSettings frmSettings = new FrmSettings();
            frmSettings.ShowDialog();
        }

        private void EnableControls()
        {
            if (rbtHoleInFloor.Checked)
            {
                chbxAutoDetectFloors.Visible = true;
            }
            else
            {
                chbxAutoDetectFloors.Visible = false;
            }
        }

        /// <summary>
        /// btnOk also has DialogResult.Yes, so after this handler the modal form closes and
        /// FormClosing saves the settings.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            start = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The constructor calls this first, because its later steps hook events onto these
        /// controls and pass their Russian texts to TR.TranslateForm.
        /// </summary>
        private void InitializeComponent()
        {
            groupBox3 = new GroupBox();
            rbtRoundHole = new RadioButton();
            rbtRectHole = new RadioButton();
            groupBox2 = new GroupBox();
            rbtHoleInFloor = new RadioButton();
            rbtHoleInWall = new RadioButton();
            btnOk = new Button();
            tbxMinZazor = new TextBox();
            tbx2 = new TextBox();
            tbxOkrugSize = new TextBox();
            tbxOkrugFromLevel = new TextBox();
            lbl1 = new Label();
            label1 = new Label();
            label3 = new Label();
            label4 = new Label();
            label2 = new Label();
            label5 = new Label();
            lblLevel = new Label();
            chbxAutoDetectFloors = new CheckBox();
            btnGuide = new Button();
            btnSetting = new Button();
            btnYouTube = new Button();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            SuspendLayout();
            // 
            // groupBox3
            // 
            groupBox3.BackColor = SystemColors.Control;
            groupBox3.Controls.Add(rbtRoundHole);
            groupBox3.Controls.Add(rbtRectHole);
            groupBox3.FlatStyle = FlatStyle.Flat;
            groupBox3.ForeColor = SystemColors.ActiveCaptionText;
            groupBox3.Location = new Point(4, 98);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(353, 54);
            groupBox3.TabIndex = 9;
            groupBox3.TabStop = false;
            groupBox3.Text = "Выбор типа отверстия";
            // 
            // rbtRoundHole
            // 
            rbtRoundHole.AutoSize = true;
            rbtRoundHole.Location = new Point(191, 24);
            rbtRoundHole.Name = "rbtRoundHole";
            rbtRoundHole.Size = new Size(128, 19);
            rbtRoundHole.TabIndex = 6;
            rbtRoundHole.TabStop = true;
            rbtRoundHole.Text = "Круглое отверстие";
            rbtRoundHole.UseVisualStyleBackColor = true;
            // 
            // rbtRectHole
            // 
            rbtRectHole.AutoSize = true;
            rbtRectHole.Location = new Point(8, 24);
            rbtRectHole.Name = "rbtRectHole";
            rbtRectHole.Size = new Size(172, 19);
            rbtRectHole.TabIndex = 2;
            rbtRectHole.TabStop = true;
            rbtRectHole.Text = "Прямоугольное отверстие";
            rbtRectHole.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.BackColor = SystemColors.Control;
            groupBox2.Controls.Add(rbtHoleInFloor);
            groupBox2.Controls.Add(rbtHoleInWall);
            groupBox2.FlatStyle = FlatStyle.Flat;
            groupBox2.ForeColor = SystemColors.ActiveCaptionText;
            groupBox2.Location = new Point(4, 38);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(353, 54);
            groupBox2.TabIndex = 8;
            groupBox2.TabStop = false;
            groupBox2.Text = "Выбор основы отверстия";
            // 
            // rbtHoleInFloor
            // 
            rbtHoleInFloor.AutoSize = true;
            rbtHoleInFloor.Location = new Point(145, 24);
            rbtHoleInFloor.Name = "rbtHoleInFloor";
            rbtHoleInFloor.Size = new Size(161, 19);
            rbtHoleInFloor.TabIndex = 1;
            rbtHoleInFloor.TabStop = true;
            rbtHoleInFloor.Text = "Отверстие в перекрытии";
            rbtHoleInFloor.UseVisualStyleBackColor = true;
            // 
            // rbtHoleInWall
            // 
            rbtHoleInWall.AutoSize = true;
            rbtHoleInWall.Location = new Point(8, 24);
            rbtHoleInWall.Name = "rbtHoleInWall";
            rbtHoleInWall.Size = new Size(124, 19);
            rbtHoleInWall.TabIndex = 0;
            rbtHoleInWall.TabStop = true;
            rbtHoleInWall.Text = "Отверстие в стене";
            rbtHoleInWall.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.Yes;
            btnOk.Location = new Point(279, 324);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(78, 38);
            btnOk.TabIndex = 1;
            btnOk.Text = "Готово";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            // 
            // tbxMinZazor
            // 
            tbxMinZazor.Location = new Point(174, 162);
            tbxMinZazor.Name = "tbxMinZazor";
            tbxMinZazor.Size = new Size(131, 23);
            tbxMinZazor.TabIndex = 6;
            // 
            // tbx2
            // 
            tbx2.Location = new Point(174, 200);
            tbx2.Name = "tbx2";
            tbx2.Size = new Size(131, 23);
            tbx2.TabIndex = 7;
            // 
            // tbxOkrugSize
            // 
            tbxOkrugSize.Location = new Point(203, 241);
            tbxOkrugSize.Name = "tbxOkrugSize";
            tbxOkrugSize.Size = new Size(41, 23);
            tbxOkrugSize.TabIndex = 8;
            // 
            // tbxOkrugFromLevel
            // 
            tbxOkrugFromLevel.Location = new Point(202, 271);
            tbxOkrugFromLevel.Name = "tbxOkrugFromLevel";
            tbxOkrugFromLevel.Size = new Size(41, 23);
            tbxOkrugFromLevel.TabIndex = 9;
            // 
            // lbl1
            // 
            lbl1.AutoSize = true;
            lbl1.Location = new Point(9, 165);
            lbl1.MaximumSize = new Size(150, 0);
            lbl1.Name = "lbl1";
            lbl1.Size = new Size(137, 30);
            lbl1.TabIndex = 5;
            lbl1.Text = "Введите минимальный зазор";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(9, 207);
            label1.MaximumSize = new Size(150, 0);
            label1.Name = "label1";
            label1.Size = new Size(136, 15);
            label1.TabIndex = 5;
            label1.Text = "Укажите марку раздела";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(9, 235);
            label3.MaximumSize = new Size(188, 0);
            label3.Name = "label3";
            label3.Size = new Size(178, 30);
            label3.TabIndex = 5;
            label3.Text = "Округлить размер отверстия с точностью до";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(9, 265);
            label4.MaximumSize = new Size(188, 0);
            label4.Name = "label4";
            label4.Size = new Size(184, 30);
            label4.TabIndex = 5;
            label4.Text = "Выровнять отметку отверстия с точностью до";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(267, 248);
            label2.Name = "label2";
            label2.Size = new Size(28, 15);
            label2.TabIndex = 11;
            label2.Text = "мм.";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(267, 274);
            label5.Name = "label5";
            label5.Size = new Size(28, 15);
            label5.TabIndex = 11;
            label5.Text = "мм.";
            // 
            // lblLevel
            // 
            lblLevel.AutoSize = true;
            lblLevel.Location = new Point(12, 9);
            lblLevel.MaximumSize = new Size(350, 0);
            lblLevel.Name = "lblLevel";
            lblLevel.Size = new Size(47, 15);
            lblLevel.TabIndex = 12;
            lblLevel.Text = "lblLevel";
            // 
            // chbxAutoDetectFloors
            // 
            chbxAutoDetectFloors.AutoSize = true;
            chbxAutoDetectFloors.Location = new Point(12, 303);
            chbxAutoDetectFloors.Name = "chbxAutoDetectFloors";
            chbxAutoDetectFloors.Size = new Size(188, 19);
            chbxAutoDetectFloors.TabIndex = 64;
            chbxAutoDetectFloors.Text = "Автонахождение перекрытий";
            chbxAutoDetectFloors.UseVisualStyleBackColor = true;
            // 
            // btnGuide
            // 
            btnGuide.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnGuide.BackColor = SystemColors.Control;
            btnGuide.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnGuide.FlatAppearance.BorderSize = 0;
            btnGuide.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btnGuide.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btnGuide.FlatStyle = FlatStyle.Flat;
            btnGuide.ForeColor = SystemColors.ButtonHighlight;
            btnGuide.Image = TorteVan.Properties.Resources.BS_info_color_241;
            btnGuide.Location = new Point(53, 330);
            btnGuide.Name = "btnGuide";
            btnGuide.Size = new Size(32, 32);
            btnGuide.TabIndex = 65;
            btnGuide.UseVisualStyleBackColor = false;
            // 
            // btnSetting
            // 
            btnSetting.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnSetting.FlatAppearance.BorderSize = 0;
            btnSetting.FlatStyle = FlatStyle.Flat;
            btnSetting.Image = TorteVan.Properties.Resources.BS_Настройки32;
            btnSetting.Location = new Point(91, 330);
            btnSetting.Name = "btnSetting";
            btnSetting.Size = new Size(32, 32);
            btnSetting.TabIndex = 63;
            btnSetting.TextAlign = ContentAlignment.MiddleRight;
            btnSetting.UseVisualStyleBackColor = true;
            btnSetting.Click += btnSetting_Click;
            // 
            // btnYouTube
            // 
            btnYouTube.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnYouTube.BackColor = SystemColors.Control;
            btnYouTube.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderSize = 0;
            btnYouTube.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btnYouTube.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btnYouTube.FlatStyle = FlatStyle.Flat;
            btnYouTube.ForeColor = SystemColors.ButtonHighlight;
            btnYouTube.Image = TorteVan.Properties.Resources.YouTube;
            btnYouTube.Location = new Point(7, 330);
            btnYouTube.Name = "btnYouTube";
            btnYouTube.Size = new Size(40, 32);
            btnYouTube.TabIndex = 18;
            btnYouTube.UseVisualStyleBackColor = false;
            // 
            // FrmStandHoles
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(369, 374);
            Controls.Add(btnGuide);
            Controls.Add(chbxAutoDetectFloors);
            Controls.Add(btnSetting);
            Controls.Add(btnYouTube);
            Controls.Add(lblLevel);
            Controls.Add(label5);
            Controls.Add(label2);
            Controls.Add(label4);
            Controls.Add(label3);
            Controls.Add(label1);
            Controls.Add(lbl1);
            Controls.Add(tbxOkrugFromLevel);
            Controls.Add(tbxOkrugSize);
            Controls.Add(tbx2);
            Controls.Add(tbxMinZazor);
            Controls.Add(btnOk);
            Controls.Add(groupBox2);
            Controls.Add(groupBox3);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Location = new Point(0, 0);
            Name = "FrmStandHoles";
            StartPosition = FormStartPosition.Manual;
            Text = "Расстановка отверстий";
            FormClosing += FrmStandHoles_FormClosing;
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
