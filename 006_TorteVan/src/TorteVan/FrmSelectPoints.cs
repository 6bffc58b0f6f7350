using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace TorteVan
{
    /// <summary>
    /// Найденные проходки без отверстий: строка на точку (коммуникация, конструкция, уровень), Tag строки - точка
    /// </summary>
    public partial class FrmSelectPoints : BimForm
    {
        public FrmSelectPoints(List<PointInfoForHole> ListPoints, Document doc)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            dgv1.Columns.Add("id", "Id");
            dgv1.Columns.Add("category", "Категория");
            dgv1.Columns.Add("type", "Тип");
            dgv1.Columns.Add("constr", "Конструкция");
            dgv1.Columns.Add("level", "Уровень");
            TR.TranslateForm(this);
            List<LevelInfoForSearchPoint> levels = LevelInfoForSearchPoint.GetAllInfosLevels(doc);
            foreach (PointInfoForHole p in ListPoints)
            {
                PotentialPointHoleForTree pt = new PotentialPointHoleForTree(p, levels);
                int i = dgv1.Rows.Add(pt.id, pt.category, pt.familyName + ": " + pt.elTypeName, p.linkedElementData.category + " " + p.linkedElementData.name, pt.level?.Name);
                dgv1.Rows[i].Tag = pt;
            }
        }
    }
}
