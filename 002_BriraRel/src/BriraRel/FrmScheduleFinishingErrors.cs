/*
 * Shows a fixed tool window with error IDs in a multiline text box and a single OK button that
 * closes it, and also defines two small holders that pair a Revit room or element with an XYZ
 * point. The constructor builds the controls first, then attaches key handling, placement and
 * translation, and finally fills the text.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Color = System.Drawing.Color;
using Point = System.Drawing.Point;

namespace BriraRel
{
    /// <summary>
    /// Pairs a Revit room with a point; both are public fields that stay writable after
    /// construction.
    /// </summary>
    public class InfoPointByRoom
    {
        public Room room;
        public XYZ point;

        public InfoPointByRoom(Room room, XYZ point)
        {
            this.room = room;
            this.point = point;
        }
    }
    /// <summary>
    /// Pairs any Element with a point, exposed as settable auto-properties.
    /// </summary>
    public class InfoPointAndElement
    {
        public Element el { get; set; }
        public XYZ point { get; set; }
        public InfoPointAndElement(Element el, XYZ point)
        {
            this.el = el;
            this.point = point;
        }
    }
    public class FrmScheduleFinishingErrors : BimForm
    {
        public Button btnOk;
        private System.ComponentModel.IContainer components = null;
        public Object levels;
        private TextBox textBox1;

        public FrmScheduleFinishingErrors(List<string> ListErrorsIds)
        {

            InitializeComponent();

            // Each key press is forwarded to the shared helper together with this form.
            KeyDown += (sender, e) => { HelpForms.Form1_KeyDown(e, this); };

            // Runs after InitializeComponent, so it replaces the designer's Location of (0,0).
            Location = HelpForms.Position();

            TR.TranslateForm(this);

            GARDELIX.Config cfg = new GARDELIX.Config("");
            // IDs are joined with commas and no spaces, so ["12","15"] gives "12,15"; an empty
            // list leaves the box blank.
            textBox1.Text = string.Join(",", ListErrorsIds);

        }

        private void RenumberSheetFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config cfg = new GARDELIX.Config("");
            cfg.Write("X", Location.X.ToString());
            cfg.Write("Y", Location.Y.ToString());
        }
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on Dispose(true), then the base releases the
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOk carries DialogResult.OK, so clicking it closes a modal dialog with that result.
        /// </summary>
        private void InitializeComponent()
        {
            btnOk = new Button();
            textBox1 = new TextBox();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(172, 160);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(100, 25);
            btnOk.TabIndex = 1;
            btnOk.Text = "Готово";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            textBox1.Location = new Point(12, 12);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(260, 142);
            textBox1.TabIndex = 2;
            // 
            // FrmScheduleFinishingErrors
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(284, 197);
            Controls.Add(textBox1);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Location = new Point(0, 0);
            Name = "FrmScheduleFinishingErrors";
            Text = "Ошибки заполнения параметра";
            ResumeLayout(false);
            PerformLayout();

        }
    }
}
