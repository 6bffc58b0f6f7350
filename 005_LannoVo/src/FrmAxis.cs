/*
 * This is a small borderless pop-up that appears just above the mouse pointer and edits one placed
 * family instance as the user types. Each key press in its only text box opens a Revit transaction
 * that writes the text to the instance's "Имя оси" parameter. The same transaction sizes "Диаметр
 * круга" from the active view scale and sets "Угол" from the instance's hand orientation against
 * the view's up direction. Enter or Escape closes the form, and closing saves the text so the next
 * form opens with it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARDELIX;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Point = System.Drawing.Point;
using Color = System.Drawing.Color;
namespace LannoVo
{
    public class FrmAxis : BimForm
    {
        private Document _doc;
        private FamilyInstance _newFamIns;
        private System.Windows.Forms.TextBox textBox1;
        private System.ComponentModel.IContainer components = null;
        
        
        /// <summary>
        /// The form sits at the cursor's screen point moved 20 pixels up, given to
        /// SPDSHelper.Position as strings. The text box starts with whatever was last saved under
        /// FrmAxistbox1.
        /// </summary>
        public FrmAxis(FamilyInstance newFamIns, Document doc)
        {
            _designerSize = new Size(50, 20);
            InitializeComponent();
            _newFamIns = newFamIns;

            _doc = doc;
            Point pLocate = Cursor.Position;


            Location = SPDSHelper.Position(Convert.ToString(pLocate.X), Convert.ToString(pLocate.Y - 20));
            textBox1.KeyDown += Form1_KeyDown; 
            Config GARDELIXEconfig = new Config("");
            string tb = GARDELIXEconfig.Read("FrmAxistbox1", "");
            textBox1.Text = tb;

            
            FormBorderStyle = FormBorderStyle.None;
            AllowTransparency = true;
            BackColor = Color.AliceBlue;
            // TransparencyKey matches the AliceBlue back colour, so the form's background is drawn
            // see-through and only the text box shows.
            TransparencyKey = BackColor;

        }

        /// <summary>
        /// KeyDown fires before the pressed character reaches the text box, so each write uses the
        /// text as it stood before this key. For example, typing A then Enter first writes the old
        /// text, then A. Every key, including Enter and Escape, commits its own transaction.
        /// </summary>
        private void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            using (Transaction t = new Transaction(_doc))
            {
                t.Start("LannoVo" + TR.GT(" Запись параметров"));
                // GetParameters is checked first because LookupParameter returns null for a
                // missing name, and Set would then throw. This makes each of the three parameters
                // optional.
                if (_newFamIns.GetParameters("Имя оси").Count != 0)
                {
                    _newFamIns.LookupParameter("Имя оси").Set(textBox1.Text);
                }

                if (_newFamIns.GetParameters("Диаметр круга").Count != 0)
                {
                    // The view scale is multiplied by 6 and divided by 304.8 to turn millimetres
                    // into Revit's internal feet. At scale 100 this gives 600 / 304.8 ≈ 1.969.
                    _newFamIns.LookupParameter("Диаметр круга").Set(_doc.ActiveView.Scale * 6 / 304.8);
                }


                XYZ hand = _newFamIns.HandOrientation;
                double zz2 = 0;
                XYZ zz = _doc.ActiveView.UpDirection;
                
                // AngleTo returns 0..π without a sign, so the sign of hand.X picks the side. With
                // up = (0,1,0), hand (1,0,0) gives π/2 − π/2 = 0 and hand (−1,0,0) gives −π/2 −
                // π/2 = −π. Hand (0,1,0) has X = 0 and gives −π/2.
                if (hand.X >= 0)
                {
                    zz2 = hand.AngleTo(zz) - Math.PI / 2;
                }
                else
                {
                    zz2 = -hand.AngleTo(zz) - Math.PI / 2;
                }
                if (_newFamIns.GetParameters("Угол").Count != 0)
                {
                    _newFamIns.LookupParameter("Угол").Set(zz2);
                }

                t.Commit();
            }

            // The form closes only after the commit, so pressing Enter also writes the final text
            // to the instance.
            if (e.KeyData == System.Windows.Forms.Keys.Escape || e.KeyData == System.Windows.Forms.Keys.Enter)
                Close();
        }
        /// <summary>
        /// This handler is attached to FormClosing in InitializeComponent, so the text is stored
        /// for the next FrmAxis however the form is closed.
        /// </summary>
        private void FindChangeFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            
                Config GARDELIXEconfig = new Config("");
                GARDELIXEconfig.Write("FrmAxistbox1", textBox1.Text);
            
        }
        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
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

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(50, 23);
            this.textBox1.TabIndex = 1;
            // 
            // FrmAxis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(50, 20);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmAxis";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmElevation";
            this.FormClosing += FindChangeFrm_FormClosing;
            this.ResumeLayout(false);
            this.PerformLayout();


            
        }

        #endregion
    }
}
