using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BriraRel
{
    /// <summary>
    /// Немодальное окно менеджера отделки: типы отделочных элементов модели (вид отделки, тип, количество, площадь).
    /// Отметка "Показать" изолирует элементы на активном виде, кнопки выделяют и удаляют элементы выбранных строк;
    /// действия выполняет RequestHandlerManagerFinishing через ExternalEvent
    /// </summary>
    public partial class ManagerFinishingFrm : BimForm
    {
        private Document _doc;

        public ManagerFinishingFrm(Document doc, RequestHandlerManagerFinishing handler, ExternalEvent exEvent)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            _doc = doc;
            dgvFinishingTypes.CurrentCellDirtyStateChanged += (sender, e) => HelpForms.DataGridView_CurrentCellDirtyStateChanged(this, e, dgvFinishingTypes);
            FormClosing += (sender, e) =>
            {
                GARDELIX.Config config = new GARDELIX.Config("");
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
            };
            FillGrid();
        }

        /// <summary>
        /// Строка на каждый тип отделки (значения параметра типа из настроек отделки); в Tag строки - Id ее элементов
        /// </summary>
        public void FillGrid()
        {
            dgvFinishingTypes.Rows.Clear();
            GARDELIX.Config config = new GARDELIX.Config("");
            Setting setting = new Setting
            {
                parType = config.Read("FrmSettingFinishingPar1", ""),
                parWallTypeValue = config.Read("FrmSettingFinishingPar3", ""),
                parFloorTypeValue = config.Read("FrmSettingFinishingPar4", ""),
                parCeilingTypeValue = config.Read("FrmSettingFinishingPar5", ""),
                parColumnsTypeValue = config.Read("FrmSettingFinishingcbxValueForFinishingColumns", ""),
                parUnCeilingTypeValue = config.Read("FrmSettingFinishingcbxValueForCeilingSpace", "")
            };
            foreach (var g in HelperFinishingElement.GetAllFinishingElement(_doc, setting, true, "").GroupBy(x => x.typeFinishing + ";" + x.elType.Id).OrderBy(x => x.Key))
            {
                FinishingElement first = g.First();
                double area = g.Sum(x => x.elFinis.get_Parameter(BuiltInParameter.HOST_AREA_COMPUTED)?.AsDouble() ?? 0) * 0.09290304;
                int i = dgvFinishingTypes.Rows.Add(false, TR.GT(first.typeFinishing.ToString()), first.elType.Name, g.Count().ToString(), System.Math.Round(area, 2).ToString());
                dgvFinishingTypes.Rows[i].Tag = g.Select(x => x.elFinis.Id).ToList();
            }
        }

        /// <summary>
        /// Id элементов строк
        /// </summary>
        public List<ElementId> GetElementIds(IEnumerable<int> rows)
        {
            return rows.Distinct().Where(x => x >= 0 && x < dgvFinishingTypes.Rows.Count)
                .SelectMany(x => (List<ElementId>)dgvFinishingTypes.Rows[x].Tag).Where(x => _doc.GetElement(x) != null).ToList();
        }
    }
}
