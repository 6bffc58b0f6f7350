using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace BriraRel
{
    /// <summary>
    /// Замена стены-колонны: строка на каждый тип выбранных колонн ("Семейство;Тип") и на каждый тип и длину стен;
    /// в третьем столбце - тип, на который заменить
    /// </summary>
    public partial class FrmChangeColumnWall : BimForm
    {
        public FrmChangeColumnWall(List<Element> ListColumns, List<Element> ListWalls, List<string> ColumnTypesStrList, List<string> WallTypesStrList)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            // ключи строк те же, что ищет ChangeColumnWall.Ok_Click
            var columns = ListColumns.OfType<FamilyInstance>().GroupBy(x => x.Symbol.FamilyName + ";" + x.Symbol.Name);
            var walls = ListWalls.OfType<Wall>().GroupBy(x => x.WallType.Name + TR.GT(";Длина= ") + Convert.ToString(Math.Round(x.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH).AsDouble() * 304.8)) + TR.GT("мм"));
            foreach (var g in columns)
                AddRow(g.Key, g.Count(), WallTypesStrList);
            foreach (var g in walls)
                AddRow(g.Key, g.Count(), ColumnTypesStrList);
            dgv1.CurrentCellDirtyStateChanged += (sender, e) => HelpForms.DataGridView_CurrentCellDirtyStateChanged(this, e, dgv1);
            FormClosing += (sender, e) =>
            {
                GARDELIX.Config config = new GARDELIX.Config("");
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
            };
        }

        private void AddRow(string key, int count, List<string> types)
        {
            int i = dgv1.Rows.Add(key, count.ToString());
            DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dgv1.Rows[i].Cells[2];
            cell.Items.AddRange(types.ToArray());
        }
    }
}
