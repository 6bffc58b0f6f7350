using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;

namespace MelreRa
{
    /// <summary>
    /// Менеджер изоляции: группы труб и воздуховодов (система, тип, размер, тип и толщина изоляции).
    /// Строки пишутся теми же строками, с которыми их сверяет RequestHandlerIsolate
    /// </summary>
    public partial class FrmAddIsolate : BimForm
    {
        Document doc;

        public FrmAddIsolate(Document _doc)
        {
            _designerSize = new System.Drawing.Size(760, 520);
            InitializeComponent();
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            doc = _doc;
            UpdateDGVPipes();
            UpdateDGVDucts();
            FormClosed += (sender, e) =>
            {
                GARDELIX.Config config = new GARDELIX.Config("");
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
            };
        }

        //система, тип, размер, тип изоляции, толщина изоляции
        public static List<string[]> GetRows(Document doc, bool pipes)
        {
            List<string[]> rows = new List<string[]>();
            BuiltInCategory bic = pipes ? BuiltInCategory.OST_PipeCurves : BuiltInCategory.OST_DuctCurves;
            foreach (MEPCurve c in new FilteredElementCollector(doc).OfCategory(bic).WhereElementIsNotElementType().ToElements().OfType<MEPCurve>())
            {
                if (!(c is Pipe) && !(c is Duct)) continue;
                string sys = TR.GT("Нет системы");
                if (c.MEPSystem != null && c.MEPSystem.GetTypeId() != null)
                    sys = doc.GetElement(c.MEPSystem.GetTypeId()).Name;
                string size;
                if (c is Pipe pipe)
                    size = Convert.ToString(pipe.get_Parameter(BuiltInParameter.RBS_PIPE_DIAMETER_PARAM).AsDouble() * 304.8);
                else
                {
                    Duct d = (Duct)c;
                    size = "";
                    if (d.DuctType.Shape == ConnectorProfileType.Rectangular)
                        size = Convert.ToString(d.get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).AsDouble() * 304.8) + "х" + Convert.ToString(d.get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM).AsDouble() * 304.8);
                    if (d.DuctType.Shape == ConnectorProfileType.Round)
                        size = "⌀" + Convert.ToString(d.get_Parameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM).AsDouble() * 304.8);
                }
                string insType = TR.GT("Без изоляции");
                string insDim = "-";
                ICollection<ElementId> ids = InsulationLiningBase.GetInsulationIds(doc, c.Id);
                Element ins = ids.Count != 0 ? doc.GetElement(ids.First()) : null;
                if (pipes ? ins is PipeInsulation : ins is DuctInsulation)
                {
                    insType = doc.GetElement(ins.GetTypeId()).Name;
                    insDim = Convert.ToString(ins.get_Parameter(pipes ? BuiltInParameter.RBS_PIPE_INSULATION_THICKNESS : BuiltInParameter.RBS_DUCT_INSULATION_THICKNESS).AsDouble() * 304.8);
                }
                string[] row = { sys, doc.GetElement(c.GetTypeId()).Name, size, insType, insDim };
                if (!rows.Any(x => x.SequenceEqual(row))) rows.Add(row);
            }
            return rows.OrderBy(x => x[0]).ThenBy(x => x[1]).ThenBy(x => x[2], new NameComparer()).ToList();
        }

        void Fill(DataGridView dgv, bool pipes)
        {
            dgv.Rows.Clear();
            foreach (string[] row in GetRows(doc, pipes))
                dgv.Rows.Add(row);
        }

        public void UpdateDGVPipes() { Fill(dgvPipes, true); }
        public void UpdateDGVDucts() { Fill(dgvDucts, false); }
    }
}
