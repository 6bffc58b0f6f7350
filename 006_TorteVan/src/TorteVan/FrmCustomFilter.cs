using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TorteVan
{
    /// <summary>
    /// Правила фильтра менеджера отверстий: параметр отверстий, условие, значение; сохраняются по Готово
    /// </summary>
    public partial class FrmCustomFilter : BimForm
    {
        public FrmCustomFilter(Document doc, List<HoleInfoClass> AllHoles)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            List<string> pars = GetAnything.GetUniqParametersFromElements(AllHoles.Select(x => (Element)x.hole).ToList(),
                new List<StorageType> { StorageType.String, StorageType.Double, StorageType.Integer }, true, false, false);
            dgv1.Columns.Add(new DataGridViewComboBoxColumn { Name = "namePar", HeaderText = "Параметр", DataSource = pars, Width = 200 });
            dgv1.Columns.Add(new DataGridViewComboBoxColumn { Name = "uslovie", HeaderText = "Условие", DataSource = CondHelp.ListCondsString(Enum.GetValues(typeof(Cond)).Cast<Cond>().ToList()), Width = 150 });
            dgv1.Columns.Add("value", "Значение");
            TR.TranslateForm(this);
            foreach (CustomFilterRule r in CustomFilterRule.GetFromStoryFilterRules().Where(x => pars.Contains(x.namePar)))
                dgv1.Rows.Add(r.namePar, r.uslovie, r.value);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            CustomFilterRule.SaveFilterRules(dgv1.Rows.Cast<DataGridViewRow>().Where(x => !x.IsNewRow)
                .Select(x => new CustomFilterRule(HelpWorkDGV.GetValueFromDGV(x.Cells[0].Value), HelpWorkDGV.GetValueFromDGV(x.Cells[1].Value), HelpWorkDGV.GetValueFromDGV(x.Cells[2].Value)))
                .Where(x => !string.IsNullOrEmpty(x.namePar) && !string.IsNullOrEmpty(x.uslovie)).ToList());
        }
    }
}
