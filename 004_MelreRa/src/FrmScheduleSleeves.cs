using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace MelreRa
{
    /// <summary>
    /// Спецификации гильз и проходок: по одной на семейство гильзы и проходки из настроек,
    /// сгруппированные по размерам с количеством (по образцу FrmCreateScheduleSuspension)
    /// </summary>
    public partial class FrmScheduleSleeves : BimForm
    {
        private Document _doc;
        private UIDocument _uidoc;

        public FrmScheduleSleeves(UIDocument uidoc, Document doc)
        {
            _designerSize = new System.Drawing.Size(429, 120);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            _doc = doc; _uidoc = uidoc;
            tbx1.Text = new GARDELIX.Config("").Read("FrmScheduleSleevestbx1", TR.GT("Спецификация гильз и проходок"));
            FormClosed += (sender, e) =>
            {
                GARDELIX.Config config = new GARDELIX.Config("");
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("FrmScheduleSleevestbx1", tbx1.Text);
            };
        }

        private void btnCreateScheduleSleeves_Click(object sender, System.EventArgs e)
        {
            List<ViewSchedule> created = CreateSchedules(_doc, tbx1.Text, new SleevesParamInfo(true));
            if (created.Count == 0) return;
            MessageBox.Show(TR.GT("Создано спецификаций: ") + created.Count);
            DialogResult = DialogResult.OK;
            _uidoc.RequestViewChange(created[0]);
        }

        /// <summary>
        /// Для гильз поля Dout и L, для проходок X, Y, Z; строки - по размерам, последний столбец - количество
        /// </summary>
        public static List<ViewSchedule> CreateSchedules(Document doc, string name, SleevesParamInfo info)
        {
            List<ViewSchedule> result = new List<ViewSchedule>();
            List<string> names = new FilteredElementCollector(doc).OfClass(typeof(ViewSchedule)).ToElements().Select(x => x.Name).ToList();
            var kinds = new[]
            {
                new { fam = info.nameFamGilza, suffix = TR.GT(" (гильзы)"), pars = new[] { StandSleevesStat.paramDout, StandSleevesStat.paramL } },
                new { fam = info.nameFamOpening, suffix = TR.GT(" (проходки)"), pars = new[] { StandSleevesStat.paramX, StandSleevesStat.paramY, StandSleevesStat.paramZ } }
            };
            using (Transaction t = new Transaction(doc))
            {
                t.Start("MelreRa" + TR.GT(" Создание спецификации гильз"));
                foreach (var kind in kinds)
                {
                    FamilySymbol symbol = HelperStandSleeves.GetSymbol(doc, kind.fam, "");
                    if (symbol == null || symbol.Category == null || !new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().Any(x => x.Symbol?.FamilyName == kind.fam)) continue;
                    if (names.Contains(name + kind.suffix))
                    {
                        MessageBox.Show(TR.GT("В проекте уже существует спецификация с именем ") + name + kind.suffix + TR.GT("! Задайте другое имя спецификации"));
                        return new List<ViewSchedule>();
                    }
                    ViewSchedule vs = ViewSchedule.CreateSchedule(doc, symbol.Category.Id);
                    vs.Name = name + kind.suffix;
                    vs.Definition.IsItemized = false;
                    IList<SchedulableField> fields = vs.Definition.GetSchedulableFields();
                    bool first = true;
                    foreach (string par in kind.pars)
                    {
                        SchedulableField sf = fields.FirstOrDefault(x => x.GetName(doc) == par);
                        if (sf == null) continue;
                        ScheduleField field = vs.Definition.AddField(sf);
                        //только экземпляры, у которых есть размер этого вида гильз
                        if (first) vs.Definition.AddFilter(new ScheduleFilter(field.FieldId, ScheduleFilterType.HasValue));
                        first = false;
                        vs.Definition.AddSortGroupField(new ScheduleSortGroupField(field.FieldId));
                    }
                    vs.Definition.AddField(ScheduleFieldType.Count, ElementId.InvalidElementId);
                    result.Add(vs);
                }
                t.Commit();
            }
            if (result.Count == 0)
                MessageBox.Show(TR.GT("В проекте не найдены семейства гильз и проходок"));
            return result;
        }
    }
}
