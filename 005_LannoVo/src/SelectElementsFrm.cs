/*
 * WinForms dialog for choosing between isolating by level (rbt1 with cmb1) or by user workset
 * (rbt2 with cmb2). The constructor fills both combo boxes from the lists passed in. It places the
 * form at a position read from GARDELIX.Config, checked by Position against the attached screens.
 * Its controls are public, and SelectElements reads them and attaches its own handler to btnOk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace LannoVo
{
    public class SelectElementsFrm : BimForm
    {
        public Button btnOk;
        public ComboBox cmb1;
        public object levels;
        public ComboBox cmb2;
        public RadioButton rbt1;
        public RadioButton rbt2;
        private GroupBox groupBox1;
        private IContainer components = null;

        public SelectElementsFrm(IList<string> Levels, IList<string> WSNames)
        {
            InitializeComponent();
            this.KeyDown += new KeyEventHandler(Form1_KeyDown);
            // Stored X and Y default to 100 when absent; Convert.ToInt32 in Position throws if a
            // stored value is not an integer.
            GARDELIX.Config cfg = new GARDELIX.Config("");
            string X = cfg.Read("X", "100");
            string Y = cfg.Read("Y", "100");
            this.Location = Position(X, Y);
            this.cmb1.Items.AddRange(Levels.ToArray());
            this.cmb2.Items.AddRange(WSNames.ToArray());
            
        }
        void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape) { this.Close(); }
        }
        /// <summary>
        /// Keeps the form reachable: the point must lie on some screen at least 20 pixels from its
        /// right and bottom edges. Otherwise it falls back to 50 pixels in from the primary
        /// screen's top-left corner. For example, x = 2000 on a single 1920-wide screen starting at
        /// 0 fails the check and yields (50, 50).
        /// </summary>
        public static Point Position(string x, string y)
        {
            int ix = Convert.ToInt32(x);
            int iy = Convert.ToInt32(y);
            Screen[] sc;
            sc = Screen.AllScreens;
            bool locationIsOk = false;
            for (int i = 0; i < sc.Length; i++)
            {
                if (ix >= sc[i].Bounds.Left & ix < sc[i].Bounds.Right - 20 & iy >= sc[i].Bounds.Top & iy < sc[i].Bounds.Bottom - 20) { locationIsOk = true; break; }
            }
            if (locationIsOk == false) { ix = Screen.PrimaryScreen.Bounds.Left + 50; iy = Screen.PrimaryScreen.Bounds.Top + 50; }
            return new Point(ix, iy);
        }
        private void RenumberSheetFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Сохранение последнего положения формы
            GARDELIX.Config cfg = new GARDELIX.Config("");
            cfg.Write("X", this.Location.X.ToString());
            cfg.Write("Y", this.Location.Y.ToString());
        }
        private void RenumberSheetFrm_Load(object sender, EventArgs e)
        {
        }
        private void btnOk_Click(object sender, EventArgs e)
        {

        }


        private void FlatsFrm_Load(object sender, EventArgs e)
        {


        }

        private void txtPath_TextChanged(object sender, EventArgs e)
        {

        }

        private void cmbTest_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void cmb1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void rbt2_CheckedChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOk = new Button();
            this.cmb1 = new ComboBox();
            this.cmb2 = new ComboBox();
            this.rbt1 = new RadioButton();
            this.rbt2 = new RadioButton();
            this.groupBox1 = new GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.FromArgb(224, 224, 224);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new Point(180, 169);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(90, 30);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // cmb1
            // 
            this.cmb1.FormattingEnabled = true;
            this.cmb1.Location = new Point(15, 50);
            this.cmb1.Name = "cmb1";
            this.cmb1.Size = new Size(224, 23);
            this.cmb1.TabIndex = 2;
            this.cmb1.SelectedIndexChanged += new EventHandler(this.cmb1_SelectedIndexChanged);
            // 
            // cmb2
            // 
            this.cmb2.FormattingEnabled = true;
            this.cmb2.Location = new Point(15, 110);
            this.cmb2.Name = "cmb2";
            this.cmb2.Size = new Size(224, 23);
            this.cmb2.TabIndex = 2;
            this.cmb2.SelectedIndexChanged += new EventHandler(this.cmb1_SelectedIndexChanged);
            // 
            // rbt1
            // 
            this.rbt1.AutoSize = true;
            this.rbt1.Location = new Point(15, 24);
            this.rbt1.Name = "rbt1";
            this.rbt1.Size = new Size(71, 19);
            this.rbt1.TabIndex = 4;
            this.rbt1.TabStop = true;
            this.rbt1.Text = "Уровень";
            this.rbt1.UseVisualStyleBackColor = true;
            // 
            // rbt2
            // 
            this.rbt2.AutoSize = true;
            this.rbt2.Location = new Point(15, 86);
            this.rbt2.Name = "rbt2";
            this.rbt2.Size = new Size(110, 19);
            this.rbt2.TabIndex = 4;
            this.rbt2.TabStop = true;
            this.rbt2.Text = "Рабочий набор";
            this.rbt2.UseVisualStyleBackColor = true;
            this.rbt2.CheckedChanged += new EventHandler(this.rbt2_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbt1);
            this.groupBox1.Controls.Add(this.rbt2);
            this.groupBox1.Controls.Add(this.cmb1);
            this.groupBox1.Controls.Add(this.cmb2);
            this.groupBox1.Location = new Point(15, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(255, 144);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Способ выбора";
            // 
            // SelectElementsFrm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = false;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(284, 211);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "SelectElementsFrm";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Изоляция элементов";
            this.Load += new EventHandler(this.FlatsFrm_Load);
            this.KeyDown += new KeyEventHandler(this.Form1_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
