/*
 * Shows a small borderless panel beside the cursor for editing one family instance. Its text boxes
 * feed the "Номер разреза" and "Номер листа" parameters and four offsets, and a key press in any
 * box also writes the "Угол" angle. The constructor restores the last texts from Config, then
 * subscribes the handlers, then calls SetParameters once so the instance matches the restored
 * values. After that, every edit runs tbx_TextChanged, which repeats the same writes in its own
 * transaction. Closing the form saves the texts back to Config.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
//
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.ApplicationServices;
using System.Windows.Controls;
using XYZ = Autodesk.Revit.DB.XYZ;
using System.Windows.Media;
using Color = System.Windows.Media.Color;
using RadioButton = System.Windows.Forms.RadioButton;
using static System.Windows.Forms.LinkLabel;
using View = Autodesk.Revit.DB.View;
using FileInfo = System.IO.FileInfo;
using TextBox = System.Windows.Forms.TextBox;
using Path = System.IO.Path;


namespace LannoVo
{
    public class FrmSection : BimForm
    {
        Document _doc;
        /// <summary>
        /// Set once in the constructor; every handler edits this instance inside a transaction on
        /// _doc.
        /// </summary>
        FamilyInstance _newFamIns;
        public FrmSection(FamilyInstance newFamIns, Document doc)
        {
            _designerSize = new Size(133, 153);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            _newFamIns = newFamIns;
            _doc = doc;
            System.Drawing.Point point = System.Windows.Forms.Cursor.Position;
            // Position receives the cursor coordinates as strings, shifted 40 pixels right and 20
            // up, so the panel opens beside the cursor.
            Location = SPDSHelper.Position(Convert.ToString(point.X + 40), Convert.ToString(point.Y - 20));

            // Reads the values FindChangeFrm_FormClosing stored under the same keys. X boxes
            // default to 4, Y boxes to 6 and both number boxes to empty when nothing is stored.
            GARDELIX.Config setting = new GARDELIX.Config("");
            string _textBox1Txt = setting.Read("FrmSectiontextbox1", "");
            textBox1.Text = _textBox1Txt;
            string _textBox2Txt = setting.Read("FrmSectiontextbox2", "");
            textBox2.Text = _textBox2Txt;
            tbxX1.Text = setting.Read("FrmSectiontbxX1", "4");
            tbxX2.Text = setting.Read("FrmSectiontbxX2", "4");
            tbxY1.Text = setting.Read("FrmSectiontbxY1", "6");
            tbxY2.Text = setting.Read("FrmSectiontbxY2", "6");
            // Handlers are attached only after the texts are filled, so the assignments above do
            // not each start a transaction. SetParameters below does that write once instead.
            tbxX1.TextChanged += tbx_TextChanged;
            tbxY1.TextChanged += tbx_TextChanged;
            tbxX2.TextChanged += tbx_TextChanged;
            tbxY2.TextChanged += tbx_TextChanged;
            textBox1.TextChanged += tbx_TextChanged;
            textBox2.TextChanged += tbx_TextChanged;

            // All six boxes share this handler, so any key in any box rewrites the angle, and
            // Escape or Enter closes the form.
            textBox1.KeyDown += Form1_KeyDown;
            textBox2.KeyDown += Form1_KeyDown;
            tbxX1.KeyDown += Form1_KeyDown;
            tbxY1.KeyDown += Form1_KeyDown;
            tbxX2.KeyDown += Form1_KeyDown;
            tbxY2.KeyDown += Form1_KeyDown;

            SetParameters();

            // With TransparencyKey equal to the back colour, the AliceBlue background is drawn
            // transparent and only the controls stay visible.
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.TransparencyKey = this.BackColor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.AllowTransparency = true;


        }

        /// <summary>
        /// Stores the angle between the hand orientation and the view's up direction, minus π/2.
        /// AngleTo alone gives 0 to π, so its result is negated when the hand points to negative X.
        /// With up (0,1,0): hand (1,0,0) gives 0, hand (0,1,0) gives −π/2, and hand (−1,0,0) gives
        /// −π/2 − π/2 = −π. The commit happens before the key test, so Escape and Enter also store
        /// the angle.
        /// </summary>
        private void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            using (Transaction ts = new Transaction(_doc))
            {
                ts.Start("LannoVo" + TR.GT(" Запись параметров"));
                XYZ XYZ_newFamIns = _newFamIns.HandOrientation;
                double angle1 = 0;
                XYZ vector2 = _doc.ActiveView.UpDirection;
                if (XYZ_newFamIns.X >= 0)

                {
                    angle1 = (XYZ_newFamIns.AngleTo(vector2)) - Math.PI / 2;
                }
                else
                {
                    angle1 = (-XYZ_newFamIns.AngleTo(vector2)) - Math.PI / 2; ;
                }
                // GetParameters returns an empty list when the family has no parameter of that
                // name, which keeps LookupParameter from being called for a missing one.
                if (_newFamIns.GetParameters("Угол").Count != 0)
                {
                    _newFamIns.LookupParameter("Угол").Set(angle1);
                }

                ts.Commit();
            }
            if (e.KeyData == System.Windows.Forms.Keys.Escape || e.KeyData == System.Windows.Forms.Keys.Enter)
            {
                Close();
            }

        }

        /// <summary>
        /// Wired to FormClosing in InitializeComponent. It saves the raw texts, unparsable ones
        /// included, under the keys the constructor reads.
        /// </summary>
        private void FindChangeFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config setting = new GARDELIX.Config("");
            setting.Write("FrmSectiontextbox1", textBox1.Text);
            setting.Write("FrmSectiontextbox2", textBox2.Text);
            setting.Write("FrmSectiontbxX1", tbxX1.Text);
            setting.Write("FrmSectiontbxX2", tbxX2.Text);
            setting.Write("FrmSectiontbxY1", tbxY1.Text);
            setting.Write("FrmSectiontbxY2", tbxY2.Text);
        }
        /// <summary>
        /// Runs for every character typed in any box, so each keystroke commits a separate
        /// transaction on _doc.
        /// </summary>
        private void tbx_TextChanged(object sender, System.EventArgs e)
        {
            using (Transaction ts = new Transaction(_doc))
            {
                ts.Start("LannoVo" + TR.GT(" Запись параметров"));
                if (_newFamIns.GetParameters("Номер разреза").Count != 0)
                {
                    _newFamIns.LookupParameter("Номер разреза").Set(textBox1.Text);

                }
                if (_newFamIns.GetParameters("Номер листа").Count != 0)
                {
                    _newFamIns.LookupParameter("Номер листа").Set(textBox2.Text);

                }

                // "x" and "y" always receive 4 and 6 times the view scale, whatever the boxes
                // hold.
                if (_newFamIns.GetParameters("x").Count != 0)
                {
                    _newFamIns.LookupParameter("x").Set(_doc.ActiveView.Scale * 4 / 304.8);

                }
                if (_newFamIns.GetParameters("y").Count != 0)
                {
                    _newFamIns.LookupParameter("y").Set(_doc.ActiveView.Scale * 6 / 304.8);

                }

                // The typed value is multiplied by the active view scale and divided by 304.8 mm
                // per foot, Revit's internal length unit. At scale 100, X1 = 4 becomes 400 / 304.8
                // ≈ 1.312 ft.
                if (_newFamIns.GetParameters("x1").Count != 0)
                {
                    double x1 = 0;
                    if (double.TryParse(tbxX1.Text, out x1))
                        _newFamIns.LookupParameter("x1").Set(_doc.ActiveView.Scale * Convert.ToDouble(tbxX1.Text) / 304.8);

                }
                if (_newFamIns.GetParameters("y1").Count != 0)
                {
                    double y1 = 0;
                    if (double.TryParse(tbxY1.Text, out y1))
                        _newFamIns.LookupParameter("y1").Set(_doc.ActiveView.Scale * Convert.ToDouble(tbxY1.Text) / 304.8);

                }
                if (_newFamIns.GetParameters("x2").Count != 0)
                {
                    double x2 = 0;
                    if (double.TryParse(tbxX2.Text, out x2))
                        _newFamIns.LookupParameter("x2").Set(_doc.ActiveView.Scale * Convert.ToDouble(tbxX2.Text) / 304.8);

                }
                if (_newFamIns.GetParameters("y2").Count != 0)
                {
                    double y2 = 0;
                    if (double.TryParse(tbxY2.Text, out y2))
                        _newFamIns.LookupParameter("y2").Set(_doc.ActiveView.Scale * Convert.ToDouble(tbxY2.Text) / 304.8);

                }


                ts.Commit();
            }
        }
        /// <summary>
        /// Called once from the constructor after the texts are restored. It makes the same writes
        /// as tbx_TextChanged in one transaction, so the instance takes the restored values before
        /// any key is typed.
        /// </summary>
        private void SetParameters()
        {
            using (Transaction ts = new Transaction(_doc))
            {
                ts.Start("LannoVo" + TR.GT(" Запись параметров"));

                if (_newFamIns.GetParameters("Номер разреза").Count != 0)
                {
                    _newFamIns.LookupParameter("Номер разреза").Set(textBox1.Text);

                }
                if (_newFamIns.GetParameters("Номер листа").Count != 0)
                {
                    _newFamIns.LookupParameter("Номер листа").Set(textBox2.Text);

                }

                if (_newFamIns.GetParameters("x").Count != 0)
                {
                    _newFamIns.LookupParameter("x").Set(_doc.ActiveView.Scale * 4 / 304.8);

                }
                if (_newFamIns.GetParameters("y").Count != 0)
                {
                    _newFamIns.LookupParameter("y").Set(_doc.ActiveView.Scale * 6 / 304.8);

                }

                if (_newFamIns.GetParameters("x1").Count != 0)
                {
                    double x1 = 0;
                    if (double.TryParse(tbxX1.Text, out x1))
                        _newFamIns.LookupParameter("x1").Set(_doc.ActiveView.Scale * Convert.ToDouble(tbxX1.Text) / 304.8);

                }
                if (_newFamIns.GetParameters("y1").Count != 0)
                {
                    double y1 = 0;
                    if (double.TryParse(tbxY1.Text, out y1))
                        _newFamIns.LookupParameter("y1").Set(_doc.ActiveView.Scale * Convert.ToDouble(tbxY1.Text) / 304.8);

                }
                if (_newFamIns.GetParameters("x2").Count != 0)
                {
                    double x2 = 0;
                    if (double.TryParse(tbxX2.Text, out x2))
                        _newFamIns.LookupParameter("x2").Set(_doc.ActiveView.Scale * Convert.ToDouble(tbxX2.Text) / 304.8);

                }
                if (_newFamIns.GetParameters("y2").Count != 0)
                {
                    double y2 = 0;
                    if (double.TryParse(tbxY2.Text, out y2))
                        _newFamIns.LookupParameter("y2").Set(_doc.ActiveView.Scale * Convert.ToDouble(tbxY2.Text) / 304.8);

                }
                ts.Commit();
            }



        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxX1 = new System.Windows.Forms.TextBox();
            this.tbxY1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxY2 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxX2 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Margin = new System.Windows.Forms.Padding(4);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(65, 23);
            this.textBox1.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(67, 4);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "(";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(80, 0);
            this.textBox2.Margin = new System.Windows.Forms.Padding(4);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(39, 23);
            this.textBox2.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(120, 5);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = ")";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 35);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(20, 15);
            this.label3.TabIndex = 3;
            this.label3.Text = "X1";
            // 
            // tbxX1
            // 
            this.tbxX1.Location = new System.Drawing.Point(41, 32);
            this.tbxX1.Margin = new System.Windows.Forms.Padding(4);
            this.tbxX1.Name = "tbxX1";
            this.tbxX1.Size = new System.Drawing.Size(79, 23);
            this.tbxX1.TabIndex = 4;
            // 
            // tbxY1
            // 
            this.tbxY1.Location = new System.Drawing.Point(41, 62);
            this.tbxY1.Margin = new System.Windows.Forms.Padding(4);
            this.tbxY1.Name = "tbxY1";
            this.tbxY1.Size = new System.Drawing.Size(79, 23);
            this.tbxY1.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 65);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(20, 15);
            this.label4.TabIndex = 5;
            this.label4.Text = "Y1";
            // 
            // tbxY2
            // 
            this.tbxY2.Location = new System.Drawing.Point(40, 118);
            this.tbxY2.Margin = new System.Windows.Forms.Padding(4);
            this.tbxY2.Name = "tbxY2";
            this.tbxY2.Size = new System.Drawing.Size(79, 23);
            this.tbxY2.TabIndex = 10;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 121);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(20, 15);
            this.label5.TabIndex = 9;
            this.label5.Text = "Y2";
            // 
            // tbxX2
            // 
            this.tbxX2.Location = new System.Drawing.Point(40, 88);
            this.tbxX2.Margin = new System.Windows.Forms.Padding(4);
            this.tbxX2.Name = "tbxX2";
            this.tbxX2.Size = new System.Drawing.Size(79, 23);
            this.tbxX2.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 91);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(20, 15);
            this.label6.TabIndex = 7;
            this.label6.Text = "X2";
            // 
            // FrmSection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(133, 153);
            this.Controls.Add(this.tbxY2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbxX2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbxY1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbxX1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FrmSection";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmElevation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FindChangeFrm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// The offset boxes are public. Setting their Text after construction fires tbx_TextChanged
        /// and writes the instance.
        /// </summary>
        public System.Windows.Forms.TextBox tbxX1;
        public System.Windows.Forms.TextBox tbxY1;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbxY2;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbxX2;
        private System.Windows.Forms.Label label6;
        private System.ComponentModel.IContainer components = null;
    }
}
