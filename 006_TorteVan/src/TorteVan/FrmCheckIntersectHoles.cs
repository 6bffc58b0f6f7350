using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.Linq;

namespace TorteVan
{
    /// <summary>
    /// Отверстия, расположенные ближе допустимых расстояний (SettingsForIntersectHoles) друг к другу: по строке на каждое
    /// отверстие пары (id, уровень, категория, id второго отверстия)
    /// </summary>
    public partial class FrmCheckIntersectHoles : BimForm
    {
        public List<IntersectHolesInfo> ListIntersections;

        public FrmCheckIntersectHoles(Document doc, UIDocument uidoc, RequestHandlerHoles handler, ExternalEvent exEvent, UIApplication uiapp)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            dgv1.Columns.Add("id", "Id");
            dgv1.Columns.Add("level", "Уровень");
            dgv1.Columns.Add("category", "Категория");
            dgv1.Columns.Add("id2", "Пересекается с");
            TR.TranslateForm(this);
            SettingsForIntersectHoles settings = new SettingsForIntersectHoles();
            List<BigHoleInfo> holes = HelperHoles.GetAllHoleInfoClass(doc).Where(x => x.level != null).Select(x => new BigHoleInfo(x, settings)).ToList();
            ListIntersections = HelperCheckIntersectHoles.GetAllIntersections(holes);
            foreach (IntersectHolesInfo info in ListIntersections)
            {
                dgv1.Rows.Add(info.hole1.elId.ToString(), info.level, info.hole1.holeInfoClass.hole.Category.Name, info.hole2.elId.ToString());
                dgv1.Rows.Add(info.hole2.elId.ToString(), info.level, info.hole2.holeInfoClass.hole.Category.Name, info.hole1.elId.ToString());
            }
        }
    }
}
