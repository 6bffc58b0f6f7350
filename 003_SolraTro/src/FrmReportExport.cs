/*
 * Borderless summary window shown after models are exported. It reports how many models were
 * exported out of the total and, when some failed, lists their names one per line.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SolraTro
{
    public class FrmReportExport : BimForm
    {
        public System.Windows.Forms.Button btnOk;
        private Label lblReport;
        private Panel panel1;
        private Label lblFailedModel;
        private TextBox textBox1;
        private System.ComponentModel.IContainer components = null;

        public FrmReportExport(List<string> FailedModels, int countTotal)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            // The exported count is the total minus the failures, so countTotal 10 with 2 failed
            // names shows 8 of 10. FailedModels must not be null.
            int countConsider = countTotal - FailedModels.Count;
            lblReport.Text = TR.GT(@"Выгружено моделей ") + countConsider.ToString() + TR.GT(@" из ") +
                             countTotal.ToString();
            if (FailedModels.Count > 0)
            {
                lblFailedModel.Visible = true;
                textBox1.Visible = true;
                textBox1.Text = string.Join(Environment.NewLine, FailedModels);
            }
            else
            {
                lblFailedModel.Visible = false;
                textBox1.Visible = false;
                // With no failures the list is hidden and the window shrinks. Because btnOk is
                // anchored bottom-right, it moves with the new size.
                Size = new Size(300, 90);
            }

            GARDELIX.Config config = new GARDELIX.Config("");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnOk = new Button();
            lblReport = new Label();
            panel1 = new Panel();
            lblFailedModel = new Label();
            textBox1 = new TextBox();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Location = new Point(308, 217);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(90, 30);
            btnOk.TabIndex = 9;
            btnOk.Text = "ОК";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // lblReport
            // 
            lblReport.AutoSize = true;
            lblReport.Font = new Font("Segoe UI", 12F);
            lblReport.Location = new Point(13, 11);
            lblReport.Name = "lblReport";
            lblReport.Size = new Size(52, 21);
            lblReport.TabIndex = 10;
            lblReport.Text = "label1";
            // 
            // panel1
            // 
            panel1.BackColor = SystemColors.ControlLightLight;
            panel1.Controls.Add(textBox1);
            panel1.Controls.Add(lblFailedModel);
            panel1.Controls.Add(lblReport);
            panel1.Controls.Add(btnOk);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(1, 1);
            panel1.Name = "panel1";
            panel1.Size = new Size(412, 260);
            panel1.TabIndex = 11;
            // 
            // lblFailedModel
            // 
            lblFailedModel.AutoSize = true;
            lblFailedModel.Location = new Point(14, 45);
            lblFailedModel.Margin = new Padding(4, 0, 4, 0);
            lblFailedModel.Name = "lblFailedModel";
            lblFailedModel.Size = new Size(191, 15);
            lblFailedModel.TabIndex = 40;
            lblFailedModel.Text = "Список невыгруженных моделей";
            // 
            // textBox1
            // 
            textBox1.Location = new Point(17, 70);
            textBox1.Multiline = true;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(274, 177);
            textBox1.TabIndex = 43;
            // 
            // FrmReportExport
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ActiveCaptionText;
            ClientSize = new Size(414, 262);
            Controls.Add(panel1);
            FormBorderStyle = FormBorderStyle.None;
            KeyPreview = true;
            Location = new Point(0, 0);
            Name = "FrmReportExport";
            Padding = new Padding(1);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Отчет о работе";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
