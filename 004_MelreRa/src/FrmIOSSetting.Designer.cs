using System.Windows.Forms;

namespace MelreRa
{
    partial class FrmIOSSetting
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

        //подпись и выпадающий список в строке row вкладки
        ComboBox AddCombo(TabPage page, int row, string text, string name)
        {
            page.Controls.Add(new Label { Text = text, Location = new System.Drawing.Point(10, 12 + row * 30), Size = new System.Drawing.Size(230, 20) });
            ComboBox cbx = new ComboBox { Name = name, Location = new System.Drawing.Point(245, 10 + row * 30), Size = new System.Drawing.Size(250, 23) };
            page.Controls.Add(cbx);
            return cbx;
        }

        private void InitializeComponent()
        {
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            tabPage2 = new TabPage();
            tabPage3 = new TabPage();
            btnOk = new Button();
            SuspendLayout();
            tabControl1.Location = new System.Drawing.Point(6, 6);
            tabControl1.Size = new System.Drawing.Size(508, 420);
            tabControl1.Controls.AddRange(new Control[] { tabPage1, tabPage2, tabPage3 });
            tabPage1.Name = "tabPage1";
            tabPage1.Text = "Системы";
            tabPage2.Name = "tabPage2";
            tabPage2.Text = "Пространства";
            tabPage3.Name = "tabPage3";
            tabPage3.Text = "Подвесы";
            // 
            // tabPage1
            // 
            tp1cbx1 = AddCombo(tabPage1, 0, "Параметр фильтра по имени системы", "tp1cbx1");
            tp1cbx4 = AddCombo(tabPage1, 1, "Параметр фильтра по рабочему набору", "tp1cbx4");
            chbxSetParametersDorriTiaSystems = new CheckBox { Text = "Добавлять параметры DorriTia из ФОП", Location = new System.Drawing.Point(10, 72), AutoSize = true };
            tabPage1.Controls.Add(chbxSetParametersDorriTiaSystems);
            // 
            // tabPage2
            // 
            tp2cbx2 = AddCombo(tabPage2, 0, "Номер помещения", "tp2cbx2");
            tp2cbx3 = AddCombo(tabPage2, 1, "Имя помещения", "tp2cbx3");
            tp2cbx4 = AddCombo(tabPage2, 2, "Номер пространства", "tp2cbx4");
            tp2cbx5 = AddCombo(tabPage2, 3, "Имя пространства", "tp2cbx5");
            tabPage2.Controls.Add(new Label { Text = "Допуск изменения площади, кв.м", Location = new System.Drawing.Point(10, 132), Size = new System.Drawing.Size(230, 20) });
            nud1 = new NumericUpDown { Location = new System.Drawing.Point(245, 130), Size = new System.Drawing.Size(80, 23), Maximum = 1000 };
            tabPage2.Controls.Add(nud1);
            // 
            // tabPage3
            // 
            string[] names = { "Позиция", "Наименование", "Обозначение", "Количество (длина)", "Масса", "Единица измерения",
                "Код оборудования", "Завод-изготовитель", "Примечание", "Группирование", "Наименование краткое" };
            tp3cbx = new ComboBox[names.Length];
            for (int i = 0; i < names.Length; i++)
                tp3cbx[i] = AddCombo(tabPage3, i, names[i], "tp3cbx" + (i + 1));
            chbxSetParBSSuspension = new CheckBox { Text = "Добавлять параметры DorriTia для подвесов из ФОП", Location = new System.Drawing.Point(10, 345), AutoSize = true };
            tabPage3.Controls.Add(chbxSetParBSSuspension);
            // 
            // btnOk
            // 
            btnOk.Location = new System.Drawing.Point(409, 436);
            btnOk.Size = new System.Drawing.Size(105, 35);
            btnOk.Text = "Готово";
            btnOk.DialogResult = DialogResult.OK;
            // 
            // FrmIOSSetting
            // 
            AcceptButton = btnOk;
            ClientSize = new System.Drawing.Size(520, 480);
            Controls.Add(tabControl1);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            Name = "FrmIOSSetting";
            StartPosition = FormStartPosition.Manual;
            Text = "Настройки";
            FormClosed += new FormClosedEventHandler(FrmIOSSetting_FormClosed);
            ResumeLayout(false);
        }

        public TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private TabPage tabPage3;
        public Button btnOk;
        public ComboBox tp1cbx1;
        public ComboBox tp1cbx4;
        public CheckBox chbxSetParametersDorriTiaSystems;
        public ComboBox tp2cbx2;
        public ComboBox tp2cbx3;
        public ComboBox tp2cbx4;
        public ComboBox tp2cbx5;
        public NumericUpDown nud1;
        public ComboBox[] tp3cbx;
        public CheckBox chbxSetParBSSuspension;
    }
}
