/*
 * Shows a small borderless dialog beside the cursor for one placed family instance, with a leg
 * size, an angle and four direction buttons. Each text edit or newly checked button runs
 * SetParameters, which writes R and Angle on the instance and turns it about a vertical axis
 * through its insertion point, each time in its own committed transaction. The last values are
 * read from Config when the form is built and written back when it closes, so the next dialog
 * starts where this one ended.
 */
using System;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using GARDELIX;

namespace LannoVo
{
    public partial class FrmSectionWelding : BimForm
    {
        private Document doc;
        private FamilyInstance newFamIns;
        public FrmSectionWelding(Autodesk.Revit.DB.FamilyInstance _newFamIns, Document _doc)
        {
            _designerSize = new System.Drawing.Size(143, 96);
            InitializeComponent();
            newFamIns = _newFamIns;
            doc = _doc;

            var locF1 = System.Windows.Forms.Cursor.Position;
            this.Location = SPDSHelper.Position(Convert.ToString(locF1.X + 100), Convert.ToString(locF1.Y - 50));
            // Handlers are attached before the stored settings are loaded, so loading them already
            // fires SetParameters and applies those values to the instance.
            tbxSize.TextChanged += new EventHandler((sender, e) => SetParameters(sender, e));
            tbxAngle.TextChanged += new EventHandler((sender, e) => SetParameters(sender, e));
            rbtLeft.CheckedChanged += new EventHandler((sender, e) => SetParameters(sender, e));
            rbtTop.CheckedChanged += new EventHandler((sender, e) => SetParameters(sender, e));
            rbtRight.CheckedChanged += new EventHandler((sender, e) => SetParameters(sender, e));
            rbtBottom.CheckedChanged += new EventHandler((sender, e) => SetParameters(sender, e));

            this.FormBorderStyle = FormBorderStyle.None;
            this.AllowTransparency = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            // With the transparency key equal to the back color, the form background is not drawn
            // and only the controls show.
            this.TransparencyKey = this.BackColor;
            Config config = new Config("");
            // Codes 1 to 4 stand for left, top, right and bottom; a missing key gives 3, so right
            // is checked.
            string formatWork = config.Read("FrmSectionWeldingFormatWork", "3");
            if (formatWork == "1") rbtLeft.Checked = true;
            if (formatWork == "2") rbtTop.Checked = true;
            if (formatWork == "3") rbtRight.Checked = true;
            if (formatWork == "4") rbtBottom.Checked = true;
            tbxSize.Text = config.Read("FrmSectionWeldingtbxSize", "5");
            tbxAngle.Text = config.Read("FrmSectionWeldingtbxAngle", "90");
        }
        private void FrmSectionWelding_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            Config config = new Config("");
            if (rbtLeft.Checked) config.Write("FrmSectionWeldingFormatWork", "1");
            if (rbtTop.Checked) config.Write("FrmSectionWeldingFormatWork", "2");
            if (rbtRight.Checked) config.Write("FrmSectionWeldingFormatWork", "3");
            if (rbtBottom.Checked) config.Write("FrmSectionWeldingFormatWork", "4");
            config.Write("FrmSectionWeldingtbxSize", tbxSize.Text);
            config.Write("FrmSectionWeldingtbxAngle", tbxAngle.Text);
        }
        private void SetParameters(object sender, EventArgs e)
        {
           
            // Checking a button also unchecks the previous one, and both raise CheckedChanged;
            // returning for the unchecked sender makes one switch apply once.
            var checkedSender = sender as RadioButton;
            if (checkedSender != null && checkedSender.Checked == false)
            {
                return;
            }

            double size;
            // Text that fails to parse leaves 0, and 0 falls back to 5, as does a typed 0; the
            // angle below does the same with 90 before turning degrees into radians.
            double.TryParse(tbxSize.Text, out size);
            if (size == 0) size = 5;

            double angle;
            double.TryParse(tbxAngle.Text, out angle);
            if (angle == 0) angle = 90;
            angle = angle * (Math.PI / 180);

            double angle1 = 1;
            if (rbtLeft.Checked) angle1 = 180;
            if (rbtTop.Checked) angle1 = 90;
            if (rbtRight.Checked) angle1 = 0;
            if (rbtBottom.Checked) angle1 = -90;
            angle1 = angle1 * (Math.PI / 180);


            // The instance must be point-based, since its location is cast to LocationPoint; the
            // axis is a vertical line one unit long through that point.
            XYZ orig = ((LocationPoint)newFamIns.Location).Point;
            Line axis = Line.CreateBound(orig, orig + XYZ.BasisZ);
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Запись параметров"));
                    // Dividing by 304.8, the millimetres in a foot, turns the size into Revit
                    // internal feet, so 5 gives about 0.0164.
                    if (newFamIns.GetParameters("R").Count != 0) newFamIns.LookupParameter("R").Set(size / 304.8);
                    if (newFamIns.GetParameters("Angle").Count != 0) newFamIns.LookupParameter("Angle").Set(angle);

                    // The signed angle of the hand from X is turned back, so the hand ends up along
                    // +X. A hand that ends up pointing to negative X gets a further 2θ. Levelling first
                    // keeps the direction below from adding to earlier edits.
                    var a = newFamIns.HandOrientation;
                    var b = XYZ.BasisX;
                    // Example: a hand along +Y gives π/2, and turning by −π/2 brings it onto +X.
                    var angleToHandOrientation = Math.Atan2(a.Y, a.X);
                    ElementTransformUtils.RotateElement(doc, newFamIns.Id, axis, -angleToHandOrientation);
                    if (newFamIns.HandOrientation.X < 0)
                        ElementTransformUtils.RotateElement(doc, newFamIns.Id, axis, angleToHandOrientation * 2);
                // From the levelled state the checked button sets the final turn: 0 for right, 90
                // for top, 180 for left, −90 for bottom, by now in radians.
                ElementTransformUtils.RotateElement(doc, newFamIns.Id, axis, angle1);
                t.Commit();
            }
        }
    }
}
