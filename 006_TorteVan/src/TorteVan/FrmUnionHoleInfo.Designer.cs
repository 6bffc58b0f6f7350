using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TorteVan
{
    public class FrmUnionHoleInfo : BimForm
    {
        private List<InfoOldUnionHole> ListInfosUnion;
        public TextBox tbxStory;
        public ListBox lbxIds;
        private IContainer components = null;
        Label label1;

        public FrmUnionHoleInfo(List<InfoOldUnionHole> _ListInfosUnion)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            this.Location = HelpForms.Position();
            TR.TranslateForm(this);
            ListInfosUnion = _ListInfosUnion;
            lbxIds.Items.AddRange(ListInfosUnion.Select(x => x.id).ToList().ToArray());
        }

        private void lbxIds_SelectedIndexChanged(object sender, EventArgs e)
        {
            var selectedId = lbxIds.SelectedItem as string;
            var result = ListInfosUnion.Where(x => x.id == selectedId).FirstOrDefault();
            if (result != null) tbxStory.Text = result.story;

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
            this.tbxStory = new System.Windows.Forms.TextBox();
            this.lbxIds = new System.Windows.Forms.ListBox();
            label1 = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // tbxStory
            // 
            this.tbxStory.Location = new System.Drawing.Point(185, 8);
            this.tbxStory.Multiline = true;
            this.tbxStory.Name = "tbxStory";
            this.tbxStory.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxStory.Size = new System.Drawing.Size(411, 423);
            this.tbxStory.TabIndex = 4;
            // 
            // lbxIds
            // 
            this.lbxIds.FormattingEnabled = true;
            this.lbxIds.Location = new System.Drawing.Point(12, 38);
            this.lbxIds.Name = "lbxIds";
            this.lbxIds.Size = new System.Drawing.Size(167, 394);
            this.lbxIds.TabIndex = 5;
            this.lbxIds.SelectedIndexChanged += new System.EventHandler(this.lbxIds_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Выберите id";
            // 
            // FrmUnionHoleInfo
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(608, 443);
            Controls.Add(this.label1);
            Controls.Add(this.lbxIds);
            Controls.Add(this.tbxStory);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Name = "FrmUnionHoleInfo";
            Text = "История объединенных отверстий";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
