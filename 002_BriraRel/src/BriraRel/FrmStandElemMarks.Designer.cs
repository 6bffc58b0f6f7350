using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using BriraRel.Properties;
using GARDELIX;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;

namespace BriraRel
{
    public class FrmStandElemMarks : BimForm
    {
        private readonly string namePlug = "Высотные отметки";
        private IContainer components = null;

        public FrmStandElemMarks(List<string> SDT, List<string> LineTypesNames, List<BuiltInCategory> ListBic, Document doc)
        {
            InitializeComponent();
            KeyDown += (s, e) => HelpForms.Form1_KeyDown(e, this);
            FormClosed += FrmStandElemMarks_FormClosed;
            btnYouTube.Click += (s, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (s, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new Bitmap(Resources.YouTube_Серый);
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Click += (s, e) => HelpForms.OpenInstruction(namePlug);
            btnGuide.Image = new Bitmap(Resources.BS_info_grey_24);
            Location = HelpForms.Position();

            TR.TranslateForm(this);

            #region Предварительные данные

            var lt = ListBic.Select(x => LabelUtils.GetLabelFor(x)).ToList();

            clb1.Items.AddRange(lt.ToArray());
            clb2.Items.AddRange(new object[] { TR.GT("Верх"), TR.GT("Низ") });
            var set = new Config("");
            var vr = set.Read("FrmStandElemrbt1", "True");
            if (vr == "False") rbt1.Checked = false;
            else rbt1.Checked = true;
            if (vr == "False") rbt2.Checked = true;
            else rbt2.Checked = false;

            cbx1.Items.AddRange(SDT.ToArray());
            cbx2.Items.AddRange(SDT.ToArray());

            cbx1.Text = set.Read("FrmStandElemMarksElevVerh", "");
            cbx2.Text = set.Read("FrmStandElemMarksElevNiz", "");

            for (var i = 0; i < clb1.Items.Count; i++)
            {
                var item = clb1.Items[i];
                if (item.ToString() == set.Read("FrmStandElemMarksclb1" + item.ToString(), "Нет"))
                    clb1.SetItemChecked(i, true);
            }

            for (var i = 0; i < clb2.Items.Count; i++)
            {
                var item = clb2.Items[i];
                if (item.ToString() == set.Read("FrmStandElemMarksclb2" + item.ToString(), "Нет"))
                    clb2.SetItemChecked(i, true);
            }

            HelpForms.AutoSizeCombobox(cbx1);
            HelpForms.AutoSizeCombobox(cbx2);
            #endregion
        }
        private void FrmStandElemMarks_FormClosed(object sender, FormClosedEventArgs e)
        {
            #region Запись настроек
            Config set = new Config("");

            set.Write("X", Location.X.ToString());
            set.Write("Y", Location.Y.ToString());

            var clb1CheckedItems = clb1.CheckedItems;
            for (var i = 0; i < clb1.Items.Count; i++)
            {
                var item = clb1.Items[i];
                set.Write("FrmStandElemMarksclb1" + item.ToString(), clb1CheckedItems.Contains(item) ? item.ToString() : "Нет");
            }

            var clb2CheckedItems = clb2.CheckedItems;
            for (var i = 0; i < clb2.Items.Count; i++)
            {
                var item = clb2.Items[i];
                set.Write("FrmStandElemMarksclb2" + item.ToString(), clb2CheckedItems.Contains(item) ? item.ToString() : "Нет");
            }

            set.Write("FrmStandElemMarksElevVerh", cbx1.Text);
            set.Write("FrmStandElemMarksElevNiz", cbx2.Text);
            set.Write("FrmStandElemrbt1", rbt1.Checked.ToString());
            #endregion
        }

        public Button btnOk;
        public CheckedListBox clb1;
        private Label lbl2;
        public CheckedListBox clb2;
        private Label label2;
        private Label label3;
        public ComboBox cbx1;
        public ComboBox cbx2;
        public RadioButton rbt1;
        public RadioButton rbt2;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Button btnYouTube;
        private Button btnGuide;

        /// Освободить все используемые ресурсы.
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        private void InitializeComponent()
        {
            btnOk = new Button();
            clb1 = new CheckedListBox();
            lbl2 = new Label();
            clb2 = new CheckedListBox();
            label2 = new Label();
            label3 = new Label();
            cbx1 = new ComboBox();
            cbx2 = new ComboBox();
            rbt1 = new RadioButton();
            rbt2 = new RadioButton();
            groupBox1 = new GroupBox();
            groupBox2 = new GroupBox();
            groupBox3 = new GroupBox();
            btnYouTube = new Button();
            btnGuide = new Button();
            groupBox1.SuspendLayout();
            groupBox2.SuspendLayout();
            groupBox3.SuspendLayout();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, 204);
            btnOk.Location = new Point(186, 433);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(90, 30);
            btnOk.TabIndex = 0;
            btnOk.Text = "Готово";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // clb1
            // 
            clb1.CheckOnClick = true;
            clb1.FormattingEnabled = true;
            clb1.Location = new Point(15, 20);
            clb1.Name = "clb1";
            clb1.Size = new Size(235, 94);
            clb1.TabIndex = 3;
            // 
            // lbl2
            // 
            lbl2.AutoSize = true;
            lbl2.Location = new Point(15, 283);
            lbl2.MaximumSize = new Size(112, 0);
            lbl2.Name = "lbl2";
            lbl2.Size = new Size(109, 30);
            lbl2.TabIndex = 3;
            lbl2.Text = "Ориентация высотной отметки";
            // 
            // clb2
            // 
            clb2.CheckOnClick = true;
            clb2.FormattingEnabled = true;
            clb2.Location = new Point(137, 280);
            clb2.Name = "clb2";
            clb2.Size = new Size(139, 22);
            clb2.TabIndex = 5;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(15, 20);
            label2.Name = "label2";
            label2.Size = new Size(32, 15);
            label2.TabIndex = 3;
            label2.Text = "Верх";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(15, 58);
            label3.Name = "label3";
            label3.Size = new Size(28, 15);
            label3.TabIndex = 3;
            label3.Text = "Низ";
            // 
            // cbx1
            // 
            cbx1.DropDownStyle = ComboBoxStyle.DropDownList;
            cbx1.FormattingEnabled = true;
            cbx1.Location = new Point(60, 19);
            cbx1.Name = "cbx1";
            cbx1.Size = new Size(189, 23);
            cbx1.TabIndex = 6;
            // 
            // cbx2
            // 
            cbx2.DropDownStyle = ComboBoxStyle.DropDownList;
            cbx2.FormattingEnabled = true;
            cbx2.Location = new Point(60, 50);
            cbx2.Name = "cbx2";
            cbx2.Size = new Size(189, 23);
            cbx2.TabIndex = 7;
            // 
            // rbt1
            // 
            rbt1.AutoSize = true;
            rbt1.Location = new Point(15, 20);
            rbt1.Name = "rbt1";
            rbt1.Size = new Size(208, 19);
            rbt1.TabIndex = 1;
            rbt1.TabStop = true;
            rbt1.Text = "По всем выбранным категориям";
            rbt1.UseVisualStyleBackColor = true;
            // 
            // rbt2
            // 
            rbt2.AutoSize = true;
            rbt2.Location = new Point(15, 43);
            rbt2.Name = "rbt2";
            rbt2.Size = new Size(182, 19);
            rbt2.TabIndex = 2;
            rbt2.TabStop = true;
            rbt2.Text = "Выбрать элементы вручную";
            rbt2.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(rbt2);
            groupBox1.Controls.Add(rbt1);
            groupBox1.Location = new Point(15, 20);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(261, 71);
            groupBox1.TabIndex = 8;
            groupBox1.TabStop = false;
            groupBox1.Text = "Принцип расстановки высотных отметок";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(clb1);
            groupBox2.Location = new Point(15, 97);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(261, 176);
            groupBox2.TabIndex = 9;
            groupBox2.TabStop = false;
            groupBox2.Text = "Категории по которым расставлять отметки";
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(cbx1);
            groupBox3.Controls.Add(label2);
            groupBox3.Controls.Add(label3);
            groupBox3.Controls.Add(cbx2);
            groupBox3.Location = new Point(9, 334);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(267, 90);
            groupBox3.TabIndex = 10;
            groupBox3.TabStop = false;
            groupBox3.Text = "Тип высотной отметки";
            // 
            // btnYouTube
            // 
            btnYouTube.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnYouTube.BackColor = Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderSize = 0;
            btnYouTube.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btnYouTube.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btnYouTube.FlatStyle = FlatStyle.Flat;
            btnYouTube.ForeColor = SystemColors.ButtonHighlight;
            btnYouTube.Image = Resources.YouTube;
            btnYouTube.Location = new Point(9, 430);
            btnYouTube.Name = "btnYouTube";
            btnYouTube.Size = new Size(40, 32);
            btnYouTube.TabIndex = 19;
            btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnGuide
            // 
            btnGuide.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnGuide.BackColor = Color.WhiteSmoke;
            btnGuide.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnGuide.FlatAppearance.BorderSize = 0;
            btnGuide.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btnGuide.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btnGuide.FlatStyle = FlatStyle.Flat;
            btnGuide.ForeColor = SystemColors.ButtonHighlight;
            btnGuide.Image = Resources.BS_info_color_24;
            btnGuide.Location = new Point(55, 430);
            btnGuide.Name = "btnGuide";
            btnGuide.Size = new Size(32, 32);
            btnGuide.TabIndex = 29;
            btnGuide.UseVisualStyleBackColor = false;
            // 
            // FrmStandElemMarks
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(282, 471);
            Controls.Add(btnGuide);
            Controls.Add(btnYouTube);
            Controls.Add(groupBox3);
            Controls.Add(groupBox2);
            Controls.Add(groupBox1);
            Controls.Add(lbl2);
            Controls.Add(clb2);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Location = new Point(0, 0);
            Name = "FrmStandElemMarks";
            StartPosition = FormStartPosition.Manual;
            Text = "Расстановка высотных отметок";
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
