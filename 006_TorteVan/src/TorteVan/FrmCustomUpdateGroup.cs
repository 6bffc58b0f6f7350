using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TorteVan
{
    /// <summary>
    /// Выборочное обновление группы: какие отверстия задания брать (согласованные, на удаление, по маркам раздела,
    /// по заданию, по условиям на параметры). Марки показаны как "марка - число отверстий"
    /// </summary>
    public partial class FrmCustomUpdateGroup : BimForm
    {
        public FrmCustomUpdateGroup(List<HoleFamilyInfo> ListHoles)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            foreach (var g in ListHoles.GroupBy(x => x.holeInfoClass.markaRazdels).OrderBy(x => x.Key))
                chlbxMarksTasks.Items.Add(g.Key + " - " + g.Count());
            foreach (var g in ListHoles.GroupBy(x => x.holeInfoClass.holeTask).OrderBy(x => x.Key))
                chlbxMarksConstr.Items.Add(g.Key + " - " + g.Count());
            List<string> pars = GetAnything.GetUniqParametersFromElements(ListHoles.Select(x => (Element)x.hole).ToList(),
                new List<StorageType> { StorageType.String, StorageType.Double, StorageType.Integer }, true, false, false);
            dgv2.Columns.Add(new DataGridViewComboBoxColumn { Name = "dgwNameParameter", HeaderText = "Параметр", DataSource = pars, Width = 180 });
            dgv2.Columns.Add(new DataGridViewComboBoxColumn { Name = "uslovie", HeaderText = "Условие", DataSource = CondHelp.ListCondsString(Enum.GetValues(typeof(Cond)).Cast<Cond>().ToList()), Width = 140 });
            dgv2.Columns.Add("value", "Значение");
            dgv2.Columns.Add("customValue", "Своё значение");
            TR.TranslateForm(this);
        }
    }
}
