/*
 * A borderless, see-through pop-up near the cursor that edits up to three text parameters of a
 * placed annotation instance and then finishes it. The constructor restores the last typed texts
 * from GARDELIX.Config and positions the window. Each key press in any box writes the texts to the
 * instance in its own transaction. Escape or Enter then sizes the instance's shelf from its
 * bounding box, shifts it sideways by half that width, sets a leader end at the stored point when
 * it is an AnnotationSymbol, and closes the form. The closing handler saves the texts for next
 * time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Autodesk.Revit.DB;

namespace LannoVo
{
    public class FrmVynoska : BimForm
    {
        private Document _doc;
        private FamilyInstance _newFamIns;
        private double _x;
        /// <summary>
        /// Point that the first leader's end is set to when Escape or Enter is pressed.
        /// </summary>
        private XYZ _P1;
        /// <summary>
        /// Chooses the side of the sideways shift: true moves by minus half the shelf width across
        /// the view, false by plus half.
        /// </summary>
        private bool _b;

        private TextBox textBox1;
        private TextBox textBox2;
        private MyLine myLine1;
        private TextBox textBox3;

        private IContainer components = null;

        public FrmVynoska(FamilyInstance newFamIns, Document doc, double x, XYZ P1, bool b)
        {
            base._designerSize = new Size(100, 65);
            InitializeComponent();

            _newFamIns = newFamIns;
            _doc = doc;
            _x = x;
            _P1 = P1;
            _b = b;

            System.Drawing.Point point = System.Windows.Forms.Cursor.Position;
            // Opens 20 pixels above the cursor. Position falls back to the primary screen when
            // that point is off every screen's usable area.
            this.Location = SPDSHelper.Position(
                Convert.ToString(point.X),
                Convert.ToString(point.Y - 20));

            textBox1.KeyDown += Form1_KeyDown;
            textBox2.KeyDown += Form1_KeyDown;
            textBox3.KeyDown += Form1_KeyDown;

            // Reads back the values the closing handler saves under the same keys, with an empty
            // default for a missing key.
            GARDELIX.Config config = new GARDELIX.Config("");
            textBox1.Text = config.Read("FrmVynoskatextBox1", "");
            textBox2.Text = config.Read("FrmVynoskatextBox2", "");
            textBox3.Text = config.Read("FrmVynoskatextBox3", "");

            this.FormBorderStyle = FormBorderStyle.None;
            this.AllowTransparency = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            // Making the key equal to the back colour draws the form's own background see-through,
            // so only the boxes and the divider show.
            this.TransparencyKey = this.BackColor;
        }

        /// <summary>
        /// Handles KeyDown for all three boxes, so every key press opens and commits a transaction.
        /// KeyDown comes before the pressed character reaches the box, so the texts written are as
        /// they stood before this key.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            using (Transaction t = new Transaction(_doc))
            {
                t.Start("LannoVo" + TR.GT(" Запись параметров"));

                // Checking GetParameters first avoids calling Set on a null result from
                // LookupParameter when the family has no such parameter.
                if (_newFamIns.GetParameters("Текст верх").Count != 0)
                    _newFamIns.LookupParameter("Текст верх").Set(textBox1.Text);

                if (_newFamIns.GetParameters("Текст низ").Count != 0)
                    _newFamIns.LookupParameter("Текст низ").Set(textBox2.Text);

                // Any exception from setting the third text is swallowed, so the first two values
                // still commit.
                try
                {
                    if (_newFamIns.GetParameters("Текст низ2").Count != 0)
                        _newFamIns.LookupParameter("Текст низ2").Set(textBox3.Text);
                }
                catch
                {
                }

                t.Commit();
            }

            if (e.KeyData == Keys.Escape || e.KeyData == Keys.Enter)
            {
                // The bounding box is taken in the active view, so its extents follow how the
                // symbol is drawn there.
                XYZ max = _newFamIns.get_BoundingBox(_doc.ActiveView).Max;
                XYZ min = _newFamIns.get_BoundingBox(_doc.ActiveView).Min;
                double masshtab = _doc.ActiveView.Scale;
                XYZ normal = _doc.ActiveView.ViewDirection;
                double y = 0;

                // Shelf width in model feet is the X extent, plus the Y extent on elevations and
                // 3D views, plus a fixed margin times the view scale. For a plan at scale 100 with
                // an X extent of 1.0: y = 1.0 + 0.656 ≈ 1.656.
                if (_doc.ActiveView.ViewType == ViewType.Elevation || _doc.ActiveView.ViewType == ViewType.ThreeD)
                    y = Math.Abs(min.X - max.X) + Math.Abs(min.Y - max.Y) + 0.006561679790026247 * _doc.ActiveView.Scale;
                else
                    y = Math.Abs(min.X - max.X) + 0.006561679790026247 * _doc.ActiveView.Scale;

                using (Transaction t = new Transaction(_doc))
                {
                    t.Start("LannoVo" + TR.GT(" Запись параметров"));

                    // The width is divided by the view scale before it is stored. In the example,
                    // 1.656 / 100 ≈ 0.0166.
                    if (_newFamIns.GetParameters("Ширина полки").Count != 0)
                        _newFamIns.LookupParameter("Ширина полки").Set(y / _doc.ActiveView.Scale);

                    // On elevations and 3D views the shift is built from the view direction so it
                    // runs across the view. For normal (0,-1,0), _b gives (-y/2, 0, 0) and
                    // otherwise (y/2, 0, 0). The Z part is y/2 times normal.Z in both branches.
                    if (_doc.ActiveView.ViewType == ViewType.Elevation || _doc.ActiveView.ViewType == ViewType.ThreeD)
                    {
                        if (_b)
                        {
                            ElementTransformUtils.MoveElement(
                                _doc,
                                _newFamIns.Id,
                                new XYZ(
                                    (y / 2) * normal.Y,
                                    (-y / 2) * normal.X,
                                    (y / 2) * normal.Z));
                        }
                        else
                        {
                            ElementTransformUtils.MoveElement(
                                _doc,
                                _newFamIns.Id,
                                new XYZ(
                                    (-y / 2) * normal.Y,
                                    (y / 2) * normal.X,
                                    (y / 2) * normal.Z));
                        }
                    }
                    else
                    {
                        // In other views the shift runs along model X. With y ≈ 1.656, _b moves
                        // the instance by about -0.828, otherwise by +0.828.
                        if (_b)
                        {
                            ElementTransformUtils.MoveElement(
                                _doc,
                                _newFamIns.Id,
                                new XYZ(-y / 2, 0, 0));
                        }
                        else
                        {
                            ElementTransformUtils.MoveElement(
                                _doc,
                                _newFamIns.Id,
                                new XYZ(y / 2, 0, 0));
                        }
                    }

                    if (_newFamIns is AnnotationSymbol)
                    {
                        AnnotationSymbol annSym = _newFamIns as AnnotationSymbol;
                        // After a leader is added, the first leader in the returned list gets its
                        // end set to _P1.
                        annSym.addLeader();

                        IList<Leader> leaders = annSym.GetLeaders();
                        if (leaders.Count != 0)
                        {
                            Leader leader = leaders[0];
                            leader.End = _P1;
                        }
                    }

                    t.Commit();
                }

                this.Close();
            }
        }

        /// <summary>
        /// Saves the three texts under the keys the constructor reads. It runs on every close,
        /// including the one after Escape or Enter.
        /// </summary>
        private void FindChangeFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("FrmVynoskatextBox1", textBox1.Text);
            config.Write("FrmVynoskatextBox2", textBox2.Text);
            config.Write("FrmVynoskatextBox3", textBox3.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the boxes at y 0, 25 and 45, with the two-pixel divider at y 21 under the first
        /// box, inside a 100 by 65 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.myLine1 = new LannoVo.MyLine();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();

            // textBox1
            this.textBox1.Location = new System.Drawing.Point(0, 0);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 23);
            this.textBox1.TabIndex = 1;

            // textBox2
            this.textBox2.Location = new System.Drawing.Point(0, 25);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 23);
            this.textBox2.TabIndex = 2;

            // myLine1
            this.myLine1.Location = new System.Drawing.Point(0, 21);
            this.myLine1.Name = "myLine1";
            this.myLine1.Size = new System.Drawing.Size(100, 2);
            this.myLine1.TabIndex = 2;
            this.myLine1.Text = "myLine1";

            // textBox3
            this.textBox3.Location = new System.Drawing.Point(0, 45);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(100, 23);
            this.textBox3.TabIndex = 3;

            // FrmVynoska
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(100, 65);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.myLine1);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmVynoska";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmElevation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FindChangeFrm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
