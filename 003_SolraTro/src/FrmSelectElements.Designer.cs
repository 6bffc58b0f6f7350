namespace SolraTro
{
    partial class FrmSelectElements
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tvw1 = new System.Windows.Forms.TreeView();
            this.chbxAll = new System.Windows.Forms.CheckBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnIsolate = new System.Windows.Forms.Button();
            this.btnHide = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tvw1
            // 
            this.tvw1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tvw1.CheckBoxes = true;
            this.tvw1.Location = new System.Drawing.Point(12, 12);
            this.tvw1.Size = new System.Drawing.Size(360, 340);
            // 
            // chbxAll
            // 
            this.chbxAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chbxAll.AutoSize = true;
            this.chbxAll.Location = new System.Drawing.Point(12, 358);
            this.chbxAll.Text = "Выбрать все";
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelect.Location = new System.Drawing.Point(12, 384);
            this.btnSelect.Size = new System.Drawing.Size(84, 30);
            this.btnSelect.Text = "Выбрать";
            // 
            // btnIsolate
            // 
            this.btnIsolate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnIsolate.Location = new System.Drawing.Point(104, 384);
            this.btnIsolate.Size = new System.Drawing.Size(84, 30);
            this.btnIsolate.Text = "Изолировать";
            // 
            // btnHide
            // 
            this.btnHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnHide.Location = new System.Drawing.Point(196, 384);
            this.btnHide.Size = new System.Drawing.Size(84, 30);
            this.btnHide.Text = "Скрыть";
            // 
            // btnReturn
            // 
            this.btnReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnReturn.Location = new System.Drawing.Point(288, 384);
            this.btnReturn.Size = new System.Drawing.Size(84, 30);
            this.btnReturn.Text = "Вернуть вид";
            // 
            // FrmSelectElements
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(384, 424);
            this.Controls.Add(this.tvw1);
            this.Controls.Add(this.chbxAll);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnIsolate);
            this.Controls.Add(this.btnHide);
            this.Controls.Add(this.btnReturn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.Name = "FrmSelectElements";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Найденные элементы";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TreeView tvw1;
        private System.Windows.Forms.CheckBox chbxAll;
        public System.Windows.Forms.Button btnSelect;
        public System.Windows.Forms.Button btnIsolate;
        public System.Windows.Forms.Button btnHide;
        public System.Windows.Forms.Button btnReturn;
    }
}
