using Torrefen;

namespace LannoVo
{
    partial class FrmSettings
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.Windows.Forms.Label l1;
            this.btnOk = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.main_panel = new System.Windows.Forms.TableLayoutPanel();
            this.btnPnl = new System.Windows.Forms.TableLayoutPanel();
            this.cbxl1 = new System.Windows.Forms.CheckedListBox();
            l1 = new System.Windows.Forms.Label();
            this.main_panel.SuspendLayout();
            this.btnPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // l1
            // 
            l1.Dock = System.Windows.Forms.DockStyle.Fill;
            l1.Location = new System.Drawing.Point(4, 1);
            l1.Margin = new System.Windows.Forms.Padding(4, 1, 3, 0);
            l1.Name = "l1";
            l1.Size = new System.Drawing.Size(391, 17);
            l1.TabIndex = 7;
            l1.Text = "TR.GT(\'Выберите видимые на ленте закладки\')";
            l1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnOk
            // 
            this.btnOk.AutoSize = true;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnOk.Location = new System.Drawing.Point(3, 3);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(50, 26);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "TR.GT(\'Ok\')";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // cancel
            // 
            this.cancel.AutoSize = true;
            this.cancel.CausesValidation = false;
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.cancel.Location = new System.Drawing.Point(333, 3);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(59, 26);
            this.cancel.TabIndex = 2;
            this.cancel.Text = "TR.GT(\'Отмена\')";
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // main_panel
            // 
            this.main_panel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.main_panel.ColumnCount = 1;
            this.main_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.main_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.main_panel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.main_panel.Controls.Add(l1, 1, 0);
            this.main_panel.Controls.Add(this.cbxl1, 1, 1);
            this.main_panel.Controls.Add(this.btnPnl, 1, 2);
            this.main_panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.main_panel.Location = new System.Drawing.Point(0, 0);
            this.main_panel.Name = "main_panel";
            this.main_panel.RowCount = 3;
            this.main_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.main_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.main_panel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.main_panel.Size = new System.Drawing.Size(418, 264);
            this.main_panel.TabIndex = 6;
            // 
            // btnPnl
            // 
            this.btnPnl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPnl.ColumnCount = 3;
            this.btnPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.btnPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.btnPnl.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.btnPnl.Controls.Add(this.btnOk, 0, 0);
            this.btnPnl.Controls.Add(this.cancel, 2, 0);
            this.btnPnl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnPnl.Location = new System.Drawing.Point(23, 232);
            this.btnPnl.Name = "btnPnl";
            this.btnPnl.Padding = new System.Windows.Forms.Padding(3);
            this.btnPnl.RowCount = 1;
            this.btnPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.btnPnl.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.btnPnl.Size = new System.Drawing.Size(395, 32);
            this.btnPnl.TabIndex = 0;
            // 
            // cbxl1
            // 
            this.cbxl1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cbxl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbxl1.FormattingEnabled = true;
            this.cbxl1.IntegralHeight = false;
            this.cbxl1.Location = new System.Drawing.Point(23, 23);
            this.cbxl1.Name = "cbxl1";
            this.cbxl1.ScrollAlwaysVisible = true;
            this.cbxl1.Size = new System.Drawing.Size(395, 204);
            this.cbxl1.TabIndex = 9;
            this.cbxl1.UseCompatibleTextRendering = true;
            // 
            // FrmSettings
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(418, 264);
            this.Controls.Add(this.main_panel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "TR.GT(\'LannoVo : Выберите видимые на ленте закладки\')";
            this.main_panel.ResumeLayout(false);
            this.btnPnl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel main_panel;
        private System.Windows.Forms.TableLayoutPanel btnPnl;
        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button cancel;
        public System.Windows.Forms.CheckedListBox cbxl1;
    }
}
