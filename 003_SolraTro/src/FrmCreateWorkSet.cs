using System;
using System.IO;
using System.Windows.Forms;
using GARDELIX;

namespace SolraTro
{
    /// <summary>
    /// Создание рабочих наборов: имена в столбце A листа xlsx или в первом поле строк csv
    /// </summary>
    public partial class FrmCreateWorkSet : BimForm
    {
        public FrmCreateWorkSet()
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnSelect.Click += (sender, e) => HelpForms.btnSelectExcel(tbx1);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            tbx1.TextChanged += (sender, e) => ChangePath();
            Config config = new Config("");
            // путь заполняет список листов, затем выбирается сохраненный лист
            tbx1.Text = config.Read("FrmCreateWorkSettbx1", "");
            cbx1.Text = config.Read("FrmCreateWorkSetcbx1", "");
            FormClosing += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("FrmCreateWorkSettbx1", tbx1.Text);
                config.Write("FrmCreateWorkSetcbx1", cbx1.Text);
            };
        }

        /// <summary>
        /// Листы книги xlsx в список; у csv листов нет
        /// </summary>
        private void ChangePath()
        {
            cbx1.Items.Clear();
            cbx1.Enabled = Path.GetExtension(tbx1.Text) == ".xlsx";
            if (!cbx1.Enabled || !File.Exists(tbx1.Text)) return;
            dynamic app = null;
            try
            {
                // Позднее связывание
                Type excelAppType = Type.GetTypeFromProgID("Excel.Application");
                if (excelAppType == null)
                    throw new Exception("Excel не установлен.");
                app = Activator.CreateInstance(excelAppType);
                dynamic sheets = app.Workbooks.Open(tbx1.Text).Sheets;
                for (int sheetIndex = 1; sheetIndex < sheets.Count + 1; sheetIndex++)
                    cbx1.Items.Add(sheets[sheetIndex].Name);
                app.Quit();
            }
            catch
            {
                MessageBox.Show(TR.GT("Не удалось открыть документ Excel!"));
            }
        }
    }
}
