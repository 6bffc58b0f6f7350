using System.Drawing;
using System.Windows.Forms;

namespace MelreRa
{
    partial class FrmScheduleOnSheets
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

        Label AddLabel(string text, int x, int y)
        {
            Label l = new Label { Text = text, Location = new Point(x, y), Size = new Size(150, 20) };
            Controls.Add(l);
            return l;
        }

        private void InitializeComponent()
        {
            AddLabel("Спецификации проекта", 10, 10);
            AddLabel("Выбранные спецификации", 370, 10);
            listAllSchedules = new ListBox { Location = new Point(10, 32), Size = new Size(310, 200), SelectionMode = SelectionMode.MultiExtended };
            btnRight = new Button { Text = ">", Location = new Point(328, 90), Size = new Size(34, 30) };
            btnLeft = new Button { Text = "<", Location = new Point(328, 130), Size = new Size(34, 30) };
            listSelectedSchedules = new ListBox { Location = new Point(370, 32), Size = new Size(320, 200), SelectionMode = SelectionMode.MultiExtended };
            AddLabel("Основная надпись 1 листа", 10, 245);
            cbxFirstSheet = new ComboBox { Location = new Point(170, 242), Size = new Size(520, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            AddLabel("Основная надпись листов", 10, 275);
            cbxRestSheets = new ComboBox { Location = new Point(170, 272), Size = new Size(520, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            AddLabel("Первый номер", 10, 305);
            tbxFirstNumber = new TextBox { Location = new Point(170, 302), Size = new Size(80, 23) };
            AddLabel("Префикс", 260, 305);
            tbxPrefix = new TextBox { Location = new Point(330, 302), Size = new Size(80, 23) };
            AddLabel("Суффикс", 420, 305);
            tbxSuffix = new TextBox { Location = new Point(490, 302), Size = new Size(80, 23) };
            AddLabel("Имя листов", 10, 335);
            tbxNameSheet = new TextBox { Location = new Point(170, 332), Size = new Size(520, 23) };
            lblSheetGroup1 = AddLabel("", 10, 365);
            cbxSheetGroup1 = new ComboBox { Location = new Point(170, 362), Size = new Size(180, 23) };
            lblSheetGroup2 = AddLabel("", 360, 365);
            cbxSheetGroup2 = new ComboBox { Location = new Point(510, 362), Size = new Size(180, 23) };
            lblScheduleGroup1 = AddLabel("", 10, 395);
            cbxScheduleGroup1 = new ComboBox { Location = new Point(170, 392), Size = new Size(180, 23) };
            lblScheduleGroup2 = AddLabel("", 360, 395);
            cbxScheduleGroup2 = new ComboBox { Location = new Point(510, 392), Size = new Size(180, 23) };
            btnOk = new Button { Text = "Готово", Location = new Point(585, 475), Size = new Size(105, 35) };
            Controls.AddRange(new Control[] { listAllSchedules, btnRight, btnLeft, listSelectedSchedules, cbxFirstSheet, cbxRestSheets, tbxFirstNumber, tbxPrefix, tbxSuffix, tbxNameSheet,
                cbxSheetGroup1, cbxSheetGroup2, cbxScheduleGroup1, cbxScheduleGroup2, btnOk });
            ClientSize = new Size(700, 520);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "FrmScheduleOnSheets";
            StartPosition = FormStartPosition.Manual;
            Text = "Спецификации на листы";
            FormClosed += new FormClosedEventHandler(FrmScheduleOnSheets_FormClosed);
        }

        private ListBox listAllSchedules;
        private Button btnRight;
        private Button btnLeft;
        private Label lblSheetGroup1;
        private Label lblSheetGroup2;
        private Label lblScheduleGroup1;
        private Label lblScheduleGroup2;
        public ListBox listSelectedSchedules;
        public ComboBox cbxFirstSheet;
        public ComboBox cbxRestSheets;
        public TextBox tbxFirstNumber;
        public TextBox tbxPrefix;
        public TextBox tbxSuffix;
        public TextBox tbxNameSheet;
        public ComboBox cbxSheetGroup1;
        public ComboBox cbxSheetGroup2;
        public ComboBox cbxScheduleGroup1;
        public ComboBox cbxScheduleGroup2;
        public Button btnOk;
    }
}
