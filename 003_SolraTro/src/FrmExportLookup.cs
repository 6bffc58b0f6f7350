using System.Collections.Generic;
using GARDELIX;

namespace SolraTro
{
    /// <summary>
    /// Выгрузка таблицы выбора (lookup) семейства в книгу Excel
    /// </summary>
    public partial class FrmExportLookup : BimForm
    {
        public FrmExportLookup(List<string> ListNamesTables)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnSelect.Click += (sender, e) => HelpForms.btnSelectExcel(textBox1);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            cbx1.Items.AddRange(ListNamesTables.ToArray());
            if (cbx1.Items.Count > 0) cbx1.SelectedIndex = 0;
            HelpForms.AutoSizeCombobox(cbx1);
            Config config = new Config("");
            textBox1.Text = config.Read("FrmExportLookuptextBox1", "");
            FormClosing += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("FrmExportLookuptextBox1", textBox1.Text);
            };
        }
    }
}
