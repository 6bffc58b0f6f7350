#region Usings

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace BriraRel;

public partial class FrmSelectRooms : BimForm
{
    /// <summary>
    /// Обязательный метод для поддержки конструктора - не изменяйте
    /// содержимое данного метода при помощи редактора кода.
    /// </summary>
    private void InitializeComponent()
    {
        this.btnOk = new Button();
        this.rbtRoomsOnView = new RadioButton();
        this.rbtAllRoomsInModel = new RadioButton();
        this.rbtAllRoomsInLevel = new RadioButton();
        this.cbxListLevels = new ComboBox();
        this.chbx1 = new CheckedListBox();
        this.label1 = new Label();
        this.checkBox1 = new CheckBox();
        this.groupBox1 = new GroupBox();
        this.label2 = new Label();
        this.cbxStadia = new ComboBox();
        this.rbtRoomInLink = new RadioButton();
        this.rbtRoomInModel = new RadioButton();
        this.cbxLinks = new ComboBox();
        this.label3 = new Label();
        this.groupBox1.SuspendLayout();
        this.SuspendLayout();
        //
        // btnOk
        //
        this.btnOk.DialogResult = DialogResult.OK;
        this.btnOk.Font = new Font("Microsoft Sans Serif", (float)9, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
        this.btnOk.Location = new Point(324, 606);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new Size(90, 30);
        this.btnOk.TabIndex = 0;
        this.btnOk.Text = "Готово";
        this.btnOk.UseVisualStyleBackColor = true;
        //
        // rbtRoomsOnView
        //
        this.rbtRoomsOnView.AutoSize = true;
        this.rbtRoomsOnView.Font = new Font("Segoe UI", 8F);
        this.rbtRoomsOnView.Location = new Point(9, 21);
        this.rbtRoomsOnView.Name = "rbtRoomsOnView";
        this.rbtRoomsOnView.Size = new Size(153, 17);
        this.rbtRoomsOnView.TabIndex = 2;
        this.rbtRoomsOnView.TabStop = true;
        this.rbtRoomsOnView.Text = "Все помещения на виде";
        this.rbtRoomsOnView.UseVisualStyleBackColor = true;
        //
        // rbtAllRoomsInModel
        //
        this.rbtAllRoomsInModel.AutoSize = true;
        this.rbtAllRoomsInModel.Font = new Font("Segoe UI", 8F);
        this.rbtAllRoomsInModel.Location = new Point(9, 44);
        this.rbtAllRoomsInModel.Name = "rbtAllRoomsInModel";
        this.rbtAllRoomsInModel.Size = new Size(161, 17);
        this.rbtAllRoomsInModel.TabIndex = 2;
        this.rbtAllRoomsInModel.TabStop = true;
        this.rbtAllRoomsInModel.Text = "Все помещения в модели";
        this.rbtAllRoomsInModel.UseVisualStyleBackColor = true;
        //
        // rbtAllRoomsInLevel
        //
        this.rbtAllRoomsInLevel.AutoSize = true;
        this.rbtAllRoomsInLevel.Font = new Font("Segoe UI", 8F);
        this.rbtAllRoomsInLevel.Location = new Point(9, 67);
        this.rbtAllRoomsInLevel.Name = "rbtAllRoomsInLevel";
        this.rbtAllRoomsInLevel.Size = new Size(166, 17);
        this.rbtAllRoomsInLevel.TabIndex = 2;
        this.rbtAllRoomsInLevel.TabStop = true;
        this.rbtAllRoomsInLevel.Text = "Все помещения на уровне";
        this.rbtAllRoomsInLevel.UseVisualStyleBackColor = true;
        //
        // cbxListLevels
        //
        this.cbxListLevels.FormattingEnabled = true;
        this.cbxListLevels.Location = new Point(9, 94);
        this.cbxListLevels.Name = "cbxListLevels";
        this.cbxListLevels.Size = new Size(156, 23);
        this.cbxListLevels.TabIndex = 3;
        //
        // chbx1
        //
        this.chbx1.CheckOnClick = true;
        this.chbx1.FormattingEnabled = true;
        this.chbx1.Location = new Point(12, 201);
        this.chbx1.Name = "chbx1";
        this.chbx1.Size = new Size(402, 382);
        this.chbx1.TabIndex = 4;
        //
        // label1
        //
        this.label1.AutoSize = true;
        this.label1.Location = new Point(18, 175);
        this.label1.Name = "label1";
        this.label1.Size = new Size(237, 15);
        this.label1.TabIndex = 5;
        this.label1.Text = "Выберите имена помещения для отделки";
        //
        // checkBox1
        //
        this.checkBox1.AutoSize = true;
        this.checkBox1.Location = new Point(12, 617);
        this.checkBox1.Name = "checkBox1";
        this.checkBox1.Size = new Size(94, 19);
        this.checkBox1.TabIndex = 6;
        this.checkBox1.Text = "Выбрать все";
        this.checkBox1.UseVisualStyleBackColor = true;
        //
        // groupBox1
        //
        this.groupBox1.Controls.Add(this.rbtAllRoomsInModel);
        this.groupBox1.Controls.Add(this.rbtRoomsOnView);
        this.groupBox1.Controls.Add(this.rbtAllRoomsInLevel);
        this.groupBox1.Controls.Add(this.cbxListLevels);
        this.groupBox1.Location = new Point(12, 12);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new Size(201, 140);
        this.groupBox1.TabIndex = 7;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Выберите формат работы";
        //
        // label2
        //
        this.label2.AutoSize = true;
        this.label2.Location = new Point(219, 107);
        this.label2.Name = "label2";
        this.label2.Size = new Size(104, 15);
        this.label2.TabIndex = 10;
        this.label2.Text = "Выберите стадию";
        //
        // cbxStadia
        //
        this.cbxStadia.FormattingEnabled = true;
        this.cbxStadia.Location = new Point(221, 129);
        this.cbxStadia.Name = "cbxStadia";
        this.cbxStadia.Size = new Size(193, 23);
        this.cbxStadia.TabIndex = 8;
        //
        // rbtRoomInLink
        //
        this.rbtRoomInLink.AutoSize = true;
        this.rbtRoomInLink.Location = new Point(221, 30);
        this.rbtRoomInLink.Name = "rbtRoomInLink";
        this.rbtRoomInLink.Size = new Size(207, 19);
        this.rbtRoomInLink.TabIndex = 11;
        this.rbtRoomInLink.TabStop = true;
        this.rbtRoomInLink.Text = "Помещения в связанной модели";
        this.rbtRoomInLink.UseVisualStyleBackColor = true;
        //
        // rbtRoomInModel
        //
        this.rbtRoomInModel.AutoSize = true;
        this.rbtRoomInModel.Location = new Point(221, 7);
        this.rbtRoomInModel.Name = "rbtRoomInModel";
        this.rbtRoomInModel.Size = new Size(197, 19);
        this.rbtRoomInModel.TabIndex = 9;
        this.rbtRoomInModel.TabStop = true;
        this.rbtRoomInModel.Text = "Помещения в текущей модели";
        this.rbtRoomInModel.UseVisualStyleBackColor = true;
        //
        // cbxLinks
        //
        this.cbxLinks.FormattingEnabled = true;
        this.cbxLinks.Location = new Point(221, 80);
        this.cbxLinks.Name = "cbxLinks";
        this.cbxLinks.Size = new Size(193, 23);
        this.cbxLinks.TabIndex = 12;
        //
        // label3
        //
        this.label3.AutoSize = true;
        this.label3.Location = new Point(221, 56);
        this.label3.MaximumSize = new Size(200, 0);
        this.label3.Name = "label3";
        this.label3.Size = new Size(93, 15);
        this.label3.TabIndex = 13;
        this.label3.Text = "Выберите связь";
        //
        // FrmSelectRooms
        //
        this.AutoScaleDimensions = new SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = Color.WhiteSmoke;
        this.ClientSize = new Size(426, 648);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.cbxStadia);
        this.Controls.Add(this.rbtRoomInLink);
        this.Controls.Add(this.rbtRoomInModel);
        this.Controls.Add(this.cbxLinks);
        this.Controls.Add(this.label3);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.checkBox1);
        this.Controls.Add(this.label1);
        this.Controls.Add(this.chbx1);
        this.Controls.Add(this.btnOk);
        this.FormBorderStyle = FormBorderStyle.FixedSingle;
        this.KeyPreview = true;
        this.Location = new Point(0, 0);
        this.Name = "FrmSelectRooms";
        this.StartPosition = FormStartPosition.Manual;
        this.Text = "Выбор обрабатываемых помещений";
        this.FormClosed += this.FrmSettingFinishing_FormClosed;
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    #region Элементы управления

    public Button btnOk;
    public RadioButton rbtRoomsOnView;
    public RadioButton rbtAllRoomsInModel;
    public RadioButton rbtAllRoomsInLevel;
    public ComboBox cbxListLevels;
    public CheckedListBox chbx1;
    private Label label1;
    public CheckBox checkBox1;
    private GroupBox groupBox1;
    private Label label2;
    public ComboBox cbxStadia;
    public RadioButton rbtRoomInLink;
    public RadioButton rbtRoomInModel;
    public ComboBox cbxLinks;
    private Label label3;

    #endregion

    /// <summary>
    /// Требуется переменная конструктора.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// Освободить все используемые ресурсы.
    /// </summary>
    /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
}
