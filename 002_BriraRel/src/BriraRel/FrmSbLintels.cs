using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

namespace BriraRel
{
    /// <summary>
    /// Сборные ж/б перемычки: набор до пяти перемычек по сечению стены (марки из каталога ConstantSbLintels, типы которых
    /// есть в модели), размещаемый над выбранными проемами. Набор - тип семейства "BS_Перемычка сборная" с именем из марок
    /// </summary>
    public partial class FrmSbLintels : BimForm
    {
        private Document _doc;
        private List<Element> ListFamIns;

        public FrmSbLintels(UIDocument uidoc, Document doc, List<Element> _ListFamIns)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            _doc = doc;
            ListFamIns = _ListFamIns;
            ConstantSbLintels.SetValues();
            // марки каталога, чьи типы загружены в модель (вложенное семейство сборной перемычки)
            List<string> marks = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Select(x => x.Name)
                .Where(x => ConstantSbLintels.ListNames.Contains(x)).Distinct().OrderBy(x => x, new NameComparer()).ToList();
            GARDELIX.Config config = new GARDELIX.Config("");
            ComboBox[] cbxs = { cbx1, cbx2, cbx3, cbx4, cbx5 };
            for (int i = 0; i < cbxs.Length; i++)
            {
                cbxs[i].Items.Add("");
                cbxs[i].Items.AddRange(marks.ToArray());
                string mark = config.Read("FrmSbLintelscbx" + (i + 1), "");
                cbxs[i].Text = marks.Contains(mark) ? mark : "";
            }
            btnOk.Click += btnOk_Click;
            FormClosing += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                for (int i = 0; i < cbxs.Length; i++)
                    config.Write("FrmSbLintelscbx" + (i + 1), cbxs[i].Text);
            };
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> marks = new[] { cbx1, cbx2, cbx3, cbx4, cbx5 }.Select(x => x.Text).Where(x => x != "").ToList();
            if (marks.Count == 0)
            {
                MessageBox.Show(TR.GT("Не выбраны перемычки набора!"));
                return;
            }
            FamilySymbol lintelType = UpdateLintels.UpdateReinforCementLintel(_doc, false, false);
            if (lintelType == null) return;
            using (Transaction tx = new Transaction(_doc))
            {
                tx.Start("BriraRel" + TR.GT(" Расстановка перемычек"));
                FamilySymbol setType = CreateSetType(lintelType, marks);
                setType.Activate();
                foreach (Element el in ListFamIns)
                    CreateLintel(el, setType);
                tx.Commit();
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Тип набора: ТипПеремычкиN - тип марки, ПеремычкаN (N = 2..5) - слот занят
        /// </summary>
        public FamilySymbol CreateSetType(FamilySymbol lintelType, List<string> marks)
        {
            string name = string.Join(" + ", marks);
            FamilySymbol setType = lintelType.Family.GetFamilySymbolIds().Select(x => _doc.GetElement(x)).OfType<FamilySymbol>().FirstOrDefault(x => x.Name == name)
                ?? (FamilySymbol)lintelType.Duplicate(name);
            List<FamilySymbol> symbols = new FilteredElementCollector(_doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().ToList();
            for (int i = 1; i <= 5; i++)
            {
                FamilySymbol part = i <= marks.Count ? symbols.FirstOrDefault(x => x.Name == marks[i - 1]) : null;
                setType.LookupParameter("ТипПеремычки" + i)?.Set(part == null ? ElementId.InvalidElementId : part.Id);
                if (i > 1) setType.LookupParameter("Перемычка" + i)?.Set(part == null ? 0 : 1);
            }
            return setType;
        }

        /// <summary>
        /// Перемычка над проемом: точка и поворот проема, ширина проема, отметка верха проема от этажа
        /// </summary>
        public FamilyInstance CreateLintel(Element el, FamilySymbol setType)
        {
            FamilyInstance opening = el as FamilyInstance;
            if (opening == null || !(el.Location is LocationPoint lp)) return null;
            double width = opening.get_Parameter(BuiltInParameter.DOOR_WIDTH)?.AsDouble() ?? opening.Symbol.get_Parameter(BuiltInParameter.DOOR_WIDTH)?.AsDouble()
                ?? opening.Symbol.get_Parameter(BuiltInParameter.WINDOW_WIDTH)?.AsDouble() ?? 0;
            double height = opening.get_Parameter(BuiltInParameter.DOOR_HEIGHT)?.AsDouble() ?? opening.Symbol.get_Parameter(BuiltInParameter.DOOR_HEIGHT)?.AsDouble()
                ?? opening.Symbol.get_Parameter(BuiltInParameter.WINDOW_HEIGHT)?.AsDouble() ?? 0;
            double sill = el.get_Parameter(BuiltInParameter.INSTANCE_SILL_HEIGHT_PARAM)?.AsDouble() ?? 0;
            Level level = _doc.GetElement(el.LevelId) as Level;
            FamilyInstance lintel = _doc.Create.NewFamilyInstance(lp.Point, setType, level, StructuralType.NonStructural);
            ElementTransformUtils.RotateElement(_doc, lintel.Id, Line.CreateBound(lp.Point, lp.Point + XYZ.BasisZ), lp.Rotation);
            lintel.LookupParameter("Проем_Ширина")?.Set(width);
            lintel.LookupParameter("Отметка от этажа")?.Set(height);
            lintel.get_Parameter(BuiltInParameter.INSTANCE_ELEVATION_PARAM)?.Set(sill);
            _doc.Regenerate();
            UpdateLintels.CalculateWeightLintel(lintel, true, _doc);
            if (chbxCheckMovings.Checked) UpdateLintels.CreateLintelIpdater(el, lintel);
            return lintel;
        }
    }
}
