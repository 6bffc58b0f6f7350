/*
 * Shows a small borderless panel beside the cursor with one size box. Its value, taken as
 * millimetres, is written in feet to the "R" parameter of the given family instance. The last size
 * is restored from Config on opening and saved again when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GARDELIX;
using Autodesk.Revit.DB;


namespace LannoVo
{
    public class FrmSectionWeldingCustom : BimForm
    {
        Document doc;
        Autodesk.Revit.DB.FamilyInstance newFamIns;
        public FrmSectionWeldingCustom(Autodesk.Revit.DB.FamilyInstance _newFamIns, Autodesk.Revit.DB.Document _doc)
        {
            _designerSize = new Size(90, 77);
            InitializeComponent();
            newFamIns = _newFamIns;
            doc = _doc;
            System.Drawing.Point point = Cursor.Position;
            Location = SPDSHelper.Position(Convert.ToString(point.X + 100), Convert.ToString(point.Y - 50));
            // Attached before tbxSize is filled from Config, so that assignment already runs
            // SetParameters and writes the restored size.
            tbxSize.TextChanged += (sender, e) => SetParameters(sender, e);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.AllowTransparency = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.TransparencyKey = this.BackColor;

            Config setting = new Config("");
            string formatWork = setting.Read("FrmSectionWeldingFormatWork", "3");
            tbxSize.Text = setting.Read("FrmSectionWeldingtbxSize", "5");
        }
        private void FrmSectionWelding_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config setting = new GARDELIX.Config("");
            setting.Write("FrmSectionWeldingtbxSize", tbxSize.Text);
        }
        private void SetParameters(object sender, EventArgs e)
        {
            // When called from the text box, the cast yields null and the write goes ahead; only
            // an unchecked RadioButton returns early.
            RadioButton button = sender as RadioButton;
            if (button != null && !button.Checked)
                return;
            double size;
            // A failed parse leaves size at 0, which, like a typed 0, falls back to 5. An empty
            // box gives 5 / 304.8 ≈ 0.0164 ft, and 8 gives ≈ 0.0262 ft. No view scale is applied
            // here.
            double.TryParse(tbxSize.Text, out size);
            if (size == 0)
                size = 5;
            using (Transaction ts = new Transaction(doc))
            {
                ts.Start("LannoVo" + TR.GT(" Запись параметров"));
                if (newFamIns.GetParameters("R").Count != 0)
                    newFamIns.LookupParameter("R").Set(size / 304.8);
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbxSize = new System.Windows.Forms.TextBox();
            this.btnUpdateScale = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 15);
            this.label1.TabIndex = 9;
            this.label1.Text = "Катет";
            // 
            // tbxSize
            // 
            this.tbxSize.Location = new System.Drawing.Point(49, 12);
            this.tbxSize.Name = "tbxSize";
            this.tbxSize.Size = new System.Drawing.Size(31, 23);
            this.tbxSize.TabIndex = 8;
            // 
            // btnUpdateScale
            // 
            this.btnUpdateScale.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnUpdateScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, 
            System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnUpdateScale.Location = new System.Drawing.Point(23, 38);
            this.btnUpdateScale.Name = "btnUpdateScale";
            this.btnUpdateScale.Size = new System.Drawing.Size(57, 33);
            this.btnUpdateScale.TabIndex = 0;
            this.btnUpdateScale.Text = "Готово";
            this.btnUpdateScale.UseVisualStyleBackColor = true;
            // 
            // FrmSectionWeldingCustom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(90, 77);
            this.Controls.Add(this.btnUpdateScale);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxSize);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmSectionWeldingCustom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmElevation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSectionWelding_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }



        #endregion
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// btnUpdateScale has DialogResult OK, so on a modally shown form a click closes it and
        /// FrmSectionWelding_FormClosing saves the size.
        /// </summary>
        public System.Windows.Forms.TextBox tbxSize; public System.Windows.Forms.Button btnUpdateScale;
        private System.ComponentModel.IContainer components = null;
    }
}
