using System.Drawing;
using System.Windows.Forms;

namespace LannoVo
{
    public partial class FrmNotes
    {
        private System.ComponentModel.IContainer components = null;

        public DataGridView dgv2;
        private Label label1;
        public ComboBox cbx1;
        private Label label2;
        public ComboBox cbx2;
        public Button btnCard;
        private Label label10;
        private TextBox T_fio;
        private DataGridViewTextBoxColumn Number;
        private DataGridViewTextBoxColumn status;
        private DataGridViewTextBoxColumn cat1;
        private DataGridViewTextBoxColumn id2;
        private DataGridViewTextBoxColumn cat2;
        private DataGridViewTextBoxColumn nameModel;
        private DataGridViewTextBoxColumn dateComplete;
        private CheckBox chbx1;
        private Button btnExportToExcel;
        private Button btnYouTube;
        private Button btnGuide;
        public Button btnDeleteAgree;
        public Button btnComplete;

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
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
            dgv2 = new DataGridView();
            Number = new DataGridViewTextBoxColumn();
            status = new DataGridViewTextBoxColumn();
            cat1 = new DataGridViewTextBoxColumn();
            id2 = new DataGridViewTextBoxColumn();
            cat2 = new DataGridViewTextBoxColumn();
            nameModel = new DataGridViewTextBoxColumn();
            dateComplete = new DataGridViewTextBoxColumn();
            label1 = new Label();
            cbx1 = new ComboBox();
            label2 = new Label();
            cbx2 = new ComboBox();
            btnCard = new Button();
            label10 = new Label();
            T_fio = new TextBox();
            chbx1 = new CheckBox();
            btnDeleteAgree = new Button();
            btnComplete = new Button();
            btnGuide = new Button();
            btnYouTube = new Button();
            btnExportToExcel = new Button();
            ((System.ComponentModel.ISupportInitialize)dgv2).BeginInit();
            SuspendLayout();
            // 
            // dgv2
            // 
            dgv2.AllowUserToAddRows = false;
            dgv2.AllowUserToDeleteRows = false;
            dgv2.AllowUserToResizeColumns = false;
            dgv2.AllowUserToResizeRows = false;
            alternatingStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            alternatingStyle.BackColor = Color.FromArgb(224, 224, 224);
            dgv2.AlternatingRowsDefaultCellStyle = alternatingStyle;
            dgv2.BackgroundColor = SystemColors.Control;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Segoe UI", 9F);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            dgv2.ColumnHeadersDefaultCellStyle = headerStyle;
            dgv2.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgv2.Columns.AddRange(new DataGridViewColumn[] { Number, status, cat1, id2, cat2, nameModel, dateComplete });
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = SystemColors.Window;
            cellStyle.Font = new Font("Segoe UI", 9F);
            cellStyle.ForeColor = SystemColors.ControlText;
            cellStyle.SelectionBackColor = SystemColors.Highlight;
            cellStyle.SelectionForeColor = SystemColors.HighlightText;
            cellStyle.WrapMode = DataGridViewTriState.False;
            dgv2.DefaultCellStyle = cellStyle;
            dgv2.EditMode = DataGridViewEditMode.EditProgrammatically;
            dgv2.Location = new Point(12, 88);
            dgv2.Name = "dgv2";
            rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            rowHeaderStyle.BackColor = SystemColors.Control;
            rowHeaderStyle.Font = new Font("Segoe UI", 9F);
            rowHeaderStyle.ForeColor = SystemColors.WindowText;
            rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
            rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
            rowHeaderStyle.WrapMode = DataGridViewTriState.True;
            dgv2.RowHeadersDefaultCellStyle = rowHeaderStyle;
            dgv2.RowHeadersVisible = false;
            dgv2.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv2.Size = new Size(1190, 699);
            dgv2.TabIndex = 1;
            // 
            // Number
            // 
            Number.HeaderText = "Номер";
            Number.Name = "Number";
            Number.Width = 50;
            // 
            // status
            // 
            status.HeaderText = "Статус";
            status.Name = "status";
            // 
            // cat1
            // 
            cat1.HeaderText = "ФИО Создателя";
            cat1.Name = "cat1";
            cat1.Width = 200;
            // 
            // id2
            // 
            id2.HeaderText = "Дата создания";
            id2.Name = "id2";
            // 
            // cat2
            // 
            cat2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            cat2.HeaderText = "Комментарий";
            cat2.Name = "cat2";
            // 
            // nameModel
            // 
            nameModel.HeaderText = "ФИО кому";
            nameModel.Name = "nameModel";
            nameModel.Width = 200;
            // 
            // dateComplete
            // 
            dateComplete.HeaderText = "Дата выполнения";
            dateComplete.Name = "dateComplete";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(212, 18);
            label1.Name = "label1";
            label1.Size = new Size(65, 15);
            label1.TabIndex = 10;
            label1.Text = "ФИО кому";
            // 
            // cbx1
            // 
            cbx1.FormattingEnabled = true;
            cbx1.Location = new Point(59, 15);
            cbx1.Name = "cbx1";
            cbx1.Size = new Size(138, 23);
            cbx1.TabIndex = 9;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(12, 18);
            label2.Name = "label2";
            label2.Size = new Size(43, 15);
            label2.TabIndex = 12;
            label2.Text = "Статус";
            // 
            // cbx2
            // 
            cbx2.FormattingEnabled = true;
            cbx2.Location = new Point(280, 15);
            cbx2.Name = "cbx2";
            cbx2.Size = new Size(253, 23);
            cbx2.TabIndex = 11;
            // 
            // btnCard
            // 
            btnCard.Location = new Point(552, 15);
            btnCard.Name = "btnCard";
            btnCard.Size = new Size(212, 28);
            btnCard.TabIndex = 13;
            btnCard.Text = "Открыть карточку пометки";
            btnCard.UseVisualStyleBackColor = true;
            btnCard.Click += btnCard_Click;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new Point(13, 51);
            label10.Name = "label10";
            label10.Size = new Size(182, 15);
            label10.TabIndex = 30;
            label10.Text = "Укажите свое ФИО для истории";
            // 
            // T_fio
            // 
            T_fio.Location = new Point(215, 49);
            T_fio.Name = "T_fio";
            T_fio.Size = new Size(279, 23);
            T_fio.TabIndex = 29;
            // 
            // chbx1
            // 
            chbx1.AutoSize = true;
            chbx1.Location = new Point(552, 52);
            chbx1.Name = "chbx1";
            chbx1.Size = new Size(222, 19);
            chbx1.TabIndex = 31;
            chbx1.Text = "Показать пометки с активного вида";
            chbx1.UseVisualStyleBackColor = true;
            // 
            // btnDeleteAgree
            // 
            btnDeleteAgree.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDeleteAgree.FlatAppearance.BorderColor = SystemColors.Control;
            btnDeleteAgree.FlatAppearance.BorderSize = 0;
            btnDeleteAgree.FlatStyle = FlatStyle.Flat;
            btnDeleteAgree.Image = LannoVo.Properties.Resources.BS_Отказать32;
            btnDeleteAgree.Location = new Point(1132, 8);
            btnDeleteAgree.Name = "btnDeleteAgree";
            btnDeleteAgree.Size = new Size(32, 32);
            btnDeleteAgree.TabIndex = 35;
            btnDeleteAgree.UseVisualStyleBackColor = true;
            // 
            // btnComplete
            // 
            btnComplete.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnComplete.FlatAppearance.BorderColor = SystemColors.Control;
            btnComplete.FlatAppearance.BorderSize = 0;
            btnComplete.FlatStyle = FlatStyle.Flat;
            btnComplete.Image = LannoVo.Properties.Resources.BS_Согласовать32;
            btnComplete.Location = new Point(1170, 8);
            btnComplete.Name = "btnComplete";
            btnComplete.Size = new Size(32, 32);
            btnComplete.TabIndex = 36;
            btnComplete.UseVisualStyleBackColor = true;
            // 
            // btnGuide
            // 
            btnGuide.BackColor = SystemColors.Control;
            btnGuide.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnGuide.FlatAppearance.BorderSize = 0;
            btnGuide.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btnGuide.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btnGuide.FlatStyle = FlatStyle.Flat;
            btnGuide.ForeColor = SystemColors.ButtonHighlight;
            btnGuide.Image = LannoVo.Properties.Resources.BS_info_color_24;
            btnGuide.Location = new Point(808, 8);
            btnGuide.Name = "btnGuide";
            btnGuide.Size = new Size(32, 32);
            btnGuide.TabIndex = 34;
            btnGuide.UseVisualStyleBackColor = false;
            // 
            // btnYouTube
            // 
            btnYouTube.BackColor = SystemColors.Control;
            btnYouTube.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderSize = 0;
            btnYouTube.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btnYouTube.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btnYouTube.FlatStyle = FlatStyle.Flat;
            btnYouTube.ForeColor = SystemColors.ButtonHighlight;
            btnYouTube.Image = LannoVo.Properties.Resources.YouTube;
            btnYouTube.Location = new Point(846, 8);
            btnYouTube.Name = "btnYouTube";
            btnYouTube.Size = new Size(40, 32);
            btnYouTube.TabIndex = 33;
            btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnExportToExcel
            // 
            btnExportToExcel.BackColor = SystemColors.Control;
            btnExportToExcel.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnExportToExcel.FlatAppearance.BorderSize = 0;
            btnExportToExcel.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btnExportToExcel.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btnExportToExcel.FlatStyle = FlatStyle.Flat;
            btnExportToExcel.ForeColor = SystemColors.ButtonHighlight;
            btnExportToExcel.Image = LannoVo.Properties.Resources.BS_Excel321;
            btnExportToExcel.Location = new Point(770, 8);
            btnExportToExcel.Name = "btnExportToExcel";
            btnExportToExcel.Size = new Size(32, 32);
            btnExportToExcel.TabIndex = 32;
            btnExportToExcel.UseVisualStyleBackColor = false;
            // 
            // FrmNotes
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = false;
            ClientSize = new Size(1214, 799);
            Controls.Add(btnComplete);
            Controls.Add(btnDeleteAgree);
            Controls.Add(btnGuide);
            Controls.Add(btnYouTube);
            Controls.Add(btnExportToExcel);
            Controls.Add(chbx1);
            Controls.Add(label10);
            Controls.Add(T_fio);
            Controls.Add(btnCard);
            Controls.Add(label2);
            Controls.Add(cbx2);
            Controls.Add(label1);
            Controls.Add(cbx1);
            Controls.Add(dgv2);
            KeyPreview = true;
            MinimumSize = new Size(1230, 838);
            Name = "FrmNotes";
            StartPosition = FormStartPosition.Manual;
            Text = "Marks";
            FormClosing += FindChangeFrm_FormClosing;
            SizeChanged += FrmNotes_SizeChanged;
            ((System.ComponentModel.ISupportInitialize)dgv2).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
