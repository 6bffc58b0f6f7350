using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;

namespace MelreRa
{
    /// <summary>
    /// Постоянные плагина гильз и проходок: семейства DorriTia, категории и имена параметров семейств
    /// </summary>
    public static class StandSleevesStat
    {
        public static string nameSleeveFam = "BS_Гильза";
        public static string nameOpeningFam = "BS_Проходка";
        //строительные конструкции, в которых ставятся гильзы
        public static List<BuiltInCategory> structuralCategories = new List<BuiltInCategory>
        { BuiltInCategory.OST_Walls, BuiltInCategory.OST_Floors, BuiltInCategory.OST_StructuralFraming, BuiltInCategory.OST_StructuralFoundation };
        //коммуникации
        public static List<BuiltInCategory> communCategories = new List<BuiltInCategory>
        { BuiltInCategory.OST_PipeCurves, BuiltInCategory.OST_DuctCurves, BuiltInCategory.OST_CableTray };
        //параметры гильзы: наружный диаметр и длина; проходки: вдоль, поперёк, высота, смещение
        public static string paramDout = "Dout";
        public static string paramL = "L";
        public static string paramX = "X";
        public static string paramY = "Y";
        public static string paramZ = "Z";
        public static string paramS = "S";
    }

    /// <summary>
    /// Проверки расстановки гильз
    /// </summary>
    public enum ChecksSleeves
    {
        CommunInSleeve,
        SleeveInConstr1,
        SleeveInConstr2
    }

    /// <summary>
    /// Настройки гильз из окна настроек (FrmSettingForSleeves), размеры во внутренних единицах (футы)
    /// </summary>
    public class SleevesParamInfo
    {
        public double dopusk;           //допуск для объединения вдоль оси
        public double dopusk1;          //допуск для объединения поперёк
        public string nameFamGilza;     //семейство гильзы
        public string nameTypeGilza;    //типоразмер гильзы (пусто - первый)
        public string nameFamOpening;   //семейство проходки
        public string nameTypeOpening;
        public bool withWallCurt;       //учитывать витражи
        public bool withIsolation;      //учитывать изоляцию
        public bool isGilzi;            //трубы - гильзами, иначе проходками
        public double zazor;            //зазор для проходок
        public double roundSize;        //округление размера, мм
        public double vystup;           //выступ гильзы за конструкцию

        public SleevesParamInfo(bool readConfig)
        {
            GARDELIX.Config cfg = new GARDELIX.Config("");
            Func<string, string, string> read = (key, def) => readConfig ? cfg.Read(key, def) : def;
            dopusk = ToDouble(read("FrmStandSleevestbxDopuskForUnion", "0")) / 304.8;
            dopusk1 = ToDouble(read("FrmStandSleevestbxDopuskForUnion1", "0")) / 304.8;
            string[] gilza = read("FrmStandSleevesOldGilza", StandSleevesStat.nameSleeveFam).Split(';');
            nameFamGilza = gilza[0];
            nameTypeGilza = gilza.Length > 1 ? gilza[1] : "";
            string[] opening = read("FrmStandSleevesOldProhodka", StandSleevesStat.nameOpeningFam).Split(';');
            nameFamOpening = opening[0];
            nameTypeOpening = opening.Length > 1 ? opening[1] : "";
            withWallCurt = read("FrmStandSleeveschbxSetWallCurt", "Нет") == "Да";
            withIsolation = read("FrmStandSleeveschbxWithIsolation", "Нет") == "Да";
            isGilzi = read("FrmStandSleevesFormatPipe", "1") == "1";
            zazor = ToDouble(read("FrmStandSleevestbxZazor", "50")) / 304.8;
            roundSize = ToDouble(read("FrmStandSleevestbxRoundSize", "50"));
            vystup = read("FrmSettingForSleeveschbxVystup", "Нет") == "Да" ? ToDouble(read("FrmStandSleevestbxVystup", "50")) / 304.8 : 0;
        }

        //число из настройки: запятая или точка, пусто и ошибка - 0
        public static double ToDouble(string s)
        {
            double.TryParse((s ?? "").Replace(",", "."), NumberStyles.Float, CultureInfo.InvariantCulture, out double d);
            return d;
        }

        //размер в футах, округлённый вверх до шага roundSize мм
        public double Round(double size)
        {
            double mm = size * 304.8;
            if (roundSize > 0) mm = Math.Ceiling(Math.Round(mm / roundSize, 6)) * roundSize;
            return mm / 304.8;
        }
    }

    /// <summary>
    /// Коммуникация для гильзы: ось и наружные размеры (с изоляцией, если так задано в настройках)
    /// </summary>
    public class CommunInfoForSleeve
    {
        public MEPCurve mepCurve;
        public Line line;
        public bool round;
        public double width;    //диаметр или ширина
        public double height;   //диаметр или высота

        public CommunInfoForSleeve(MEPCurve mepCurve, SleevesParamInfo sleevesParamInfo)
        {
            this.mepCurve = mepCurve;
            line = (mepCurve.Location as LocationCurve)?.Curve as Line;
            round = !(mepCurve is CableTray) && mepCurve.Diameter > 0;
            width = round ? mepCurve.Diameter : mepCurve.Width;
            height = round ? mepCurve.Diameter : mepCurve.Height;
            if (sleevesParamInfo.withIsolation)
            {
                foreach (ElementId id in InsulationLiningBase.GetInsulationIds(mepCurve.Document, mepCurve.Id))
                {
                    double t = (mepCurve.Document.GetElement(id) as InsulationLiningBase)?.Thickness ?? 0;
                    width += 2 * t;
                    height += 2 * t;
                }
            }
        }

        //коммуникация идёт вертикально (через перекрытие)
        public bool IsVertical => line != null && Math.Abs(line.Direction.Z) > 0.5;
    }

    /// <summary>
    /// Точка пересечения коммуникации со строительной конструкцией
    /// </summary>
    public class PointInfoForSleeve
    {
        public XYZ point;
        public LinkedElementData linkedElementData;
        public CommunInfoForSleeve communInfoForSleeve;

        public PointInfoForSleeve(XYZ point, LinkedElementData linkedElementData, CommunInfoForSleeve communInfoForSleeve)
        {
            this.point = point;
            this.linkedElementData = linkedElementData;
            this.communInfoForSleeve = communInfoForSleeve;
        }
    }

    /// <summary>
    /// Строительная конструкция текущей или связанной модели: тела в координатах текущей модели и толщина
    /// </summary>
    public class LinkedElementData
    {
        public Element Element;
        public Transform Transform;
        public Document docEl;
        public RevitLinkInstance rli;
        public List<Solid> ListSolids = new List<Solid>();
        public string category;
        public string name;
        public double widthConstr;

        public LinkedElementData(Element element, Transform transform, Document docEl, RevitLinkInstance rli)
        {
            Element = element;
            Transform = transform;
            this.docEl = docEl;
            this.rli = rli;
            category = element.Category?.Name ?? "";
            name = docEl.GetElement(element.GetTypeId())?.Name ?? element.Name;
            foreach (GeometryObject go in element.get_Geometry(new Options()))
            {
                List<Solid> solids = go is GeometryInstance gi ? gi.GetInstanceGeometry().OfType<Solid>().ToList() : new List<Solid> { go as Solid };
                foreach (Solid s in solids.Where(x => x != null && x.Volume > 0))
                    ListSolids.Add(transform == null ? s : SolidUtils.CreateTransformed(s, transform));
            }
            //толщина: у стены - её ширина, у остальных - меньший размер габарита
            if (element is Wall wall) widthConstr = wall.Width;
            else
            {
                BoundingBoxXYZ bb = element.get_BoundingBox(null);
                if (bb != null)
                {
                    XYZ d = bb.Max - bb.Min;
                    widthConstr = Math.Min(Math.Abs(d.X), Math.Min(Math.Abs(d.Y), Math.Abs(d.Z)));
                }
            }
        }
    }

    /// <summary>
    /// Поиск конструкций, коммуникаций, гильз и точек их пересечения
    /// </summary>
    public static class HelperStandSleeves
    {
        //отмеченные в дереве конструкции
        public static List<LinkedElementData> GelWorkConstructions(FrmStandSleeves f1)
        {
            return HelpForms.GetAllNodes(f1.treeConstructions).Where(x => x.Checked && x.Tag is List<LinkedElementData>)
                .SelectMany(x => (List<LinkedElementData>)x.Tag).ToList();
        }

        //коммуникации в работе: выбранные в модели или отмеченные в дереве
        public static List<CommunInfoForSleeve> GetWorkCommuns(FrmStandSleeves f1, SleevesParamInfo sleevesParamInfo)
        {
            List<MEPCurve> curves;
            if (f1.rbtComminSelected.Checked)
                curves = f1.uidoc.Selection.GetElementIds().Select(x => f1.doc.GetElement(x)).OfType<MEPCurve>().ToList();
            else
                curves = HelpForms.GetAllNodes(f1.treeCommuns).Where(x => x.Checked && x.Tag is List<MEPCurve>)
                    .SelectMany(x => (List<MEPCurve>)x.Tag).ToList();
            return curves.Distinct().Select(x => new CommunInfoForSleeve(x, sleevesParamInfo)).Where(x => x.line != null).ToList();
        }

        //все гильзы и проходки заданных семейств
        public static List<SleevesInfo> GetAllSleevesInfos(Document doc, string nameFamGilza, string nameFamOpening, SleevesParamInfo sleevesParamInfo)
        {
            List<SleevesInfo> result = new List<SleevesInfo>();
            foreach (FamilyInstance fi in new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>()
                .Where(x => x.Symbol != null && (x.Symbol.FamilyName == nameFamGilza || x.Symbol.FamilyName == nameFamOpening)))
            {
                try { result.Add(new SleevesInfo(fi, sleevesParamInfo)); }
                catch { }
            }
            return result;
        }

        //коммуникации текущей модели, ось которых проходит через тело гильзы
        public static List<CommunInfoForSleeve> GetListComminForSleeveIntersect(SleevesInfo sleevesInfo, SleevesParamInfo sleevesParamInfo)
        {
            Solid solid = sleevesInfo.solid ?? sleevesInfo.solidOut;
            if (solid == null) return new List<CommunInfoForSleeve>();
            return new FilteredElementCollector(sleevesInfo.sleeve.Document).WherePasses(new ElementMulticategoryFilter(StandSleevesStat.communCategories))
                .WhereElementIsNotElementType().OfType<MEPCurve>()
                .Select(x => new CommunInfoForSleeve(x, sleevesParamInfo))
                .Where(x => x.line != null && IsLineIntersectSolid(solid, x.line)).ToList();
        }

        public static bool IsLineIntersectSolid(Solid solid, Line line)
        {
            try
            {
                return solid.IntersectWithCurve(line, new SolidCurveIntersectionOptions()).SegmentCount > 0;
            }
            catch { return false; }
        }

        //середины участков оси коммуникации внутри конструкций
        public static IEnumerable<PointInfoForSleeve> GetPointsIntersekts(CommunInfoForSleeve communInfoForSleeve, List<LinkedElementData> ListElems)
        {
            foreach (LinkedElementData led in ListElems)
                foreach (Solid s in led.ListSolids)
                {
                    SolidCurveIntersection sci;
                    try { sci = s.IntersectWithCurve(communInfoForSleeve.line, new SolidCurveIntersectionOptions()); }
                    catch { continue; }
                    for (int i = 0; i < sci.SegmentCount; i++)
                        yield return new PointInfoForSleeve(sci.GetCurveSegment(i).Evaluate(0.5, true), led, communInfoForSleeve);
                }
        }

        //точка внутри наружного тела одной из гильз
        public static bool CheckFamilyInstanceContainingPoint(Document doc, List<SleevesInfo> ListSleevesInfos, XYZ point, out SleevesInfo sleevesInfo)
        {
            Line probe = Line.CreateBound(point - new XYZ(0, 0, 1 / 304.8), point + new XYZ(0, 0, 1 / 304.8));
            sleevesInfo = ListSleevesInfos.FirstOrDefault(x => (x.solidOut ?? x.solid) != null && IsLineIntersectSolid(x.solidOut ?? x.solid, probe));
            return sleevesInfo != null;
        }

        public static bool HasParam(FamilyInstance fi, string name)
        {
            return fi.GetParameters(name).Count > 0;
        }

        //типоразмер семейства гильзы или проходки в документе
        public static FamilySymbol GetSymbol(Document doc, string nameFam, string nameType)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
                .Where(x => x.FamilyName == nameFam).OrderBy(x => x.Name == nameType ? 0 : 1).FirstOrDefault();
        }

        /// <summary>
        /// Гильза (круглая коммуникация в стене при формате «Гильзы») или проходка в точке пересечения.
        /// Размеры: коммуникация + 2 зазора, округлённые; длина - толщина конструкции + 2 выступа
        /// </summary>
        public static FamilyInstance CreateSleeve(Document doc, PointInfoForSleeve p, SleevesParamInfo info)
        {
            CommunInfoForSleeve c = p.communInfoForSleeve;
            bool vert = c.IsVertical;
            bool gilza = info.isGilzi && c.round && !vert;
            FamilySymbol symbol = gilza ? GetSymbol(doc, info.nameFamGilza, info.nameTypeGilza) : GetSymbol(doc, info.nameFamOpening, info.nameTypeOpening);
            if (symbol == null) return null;
            if (!symbol.IsActive) symbol.Activate();
            FamilyInstance fi = doc.Create.NewFamilyInstance(p.point, symbol, Autodesk.Revit.DB.Structure.StructuralType.NonStructural);
            //разворот: ось семейства (Y) по коммуникации в плане
            XYZ dir = vert ? XYZ.BasisY : new XYZ(c.line.Direction.X, c.line.Direction.Y, 0).Normalize();
            double angle = XYZ.BasisY.AngleOnPlaneTo(dir, XYZ.BasisZ);
            if (Math.Abs(angle) > 1e-9)
                ElementTransformUtils.RotateElement(doc, fi.Id, Line.CreateBound(p.point, p.point + XYZ.BasisZ), angle);
            double len = p.linkedElementData.widthConstr + 2 * info.vystup;
            if (gilza)
            {
                fi.LookupParameter(StandSleevesStat.paramDout)?.Set(info.Round(c.width + 2 * info.zazor));
                fi.LookupParameter(StandSleevesStat.paramL)?.Set(len);
            }
            else
            {
                fi.LookupParameter(StandSleevesStat.paramX)?.Set(vert ? info.Round(c.height + 2 * info.zazor) : len);
                fi.LookupParameter(StandSleevesStat.paramY)?.Set(info.Round(c.width + 2 * info.zazor));
                fi.LookupParameter(StandSleevesStat.paramZ)?.Set(vert ? len : info.Round(c.height + 2 * info.zazor));
            }
            return fi;
        }
    }

    /// <summary>
    /// Размеры гильзы по коммуникациям, проходящим через неё
    /// </summary>
    public static class HelperFillParamForSleeves
    {
        /// <summary>
        /// sleeveType: "1" - круглые коммуникации, "2" - прямоугольные, "3" - вертикальные (через перекрытие);
        /// listD - наружные размеры коммуникаций
        /// </summary>
        public static void GetSizes(SleevesInfo sleevesInfo, out List<CommunInfoForSleeve> communInfosForSleeve, out string sleeveType, out List<double> listD, SleevesParamInfo sleevesParamInfo)
        {
            communInfosForSleeve = HelperStandSleeves.GetListComminForSleeveIntersect(sleevesInfo, sleevesParamInfo);
            listD = communInfosForSleeve.Select(x => Math.Max(x.width, x.height)).ToList();
            if (communInfosForSleeve.Any(x => x.IsVertical)) sleeveType = "3";
            else if (communInfosForSleeve.Count > 0 && communInfosForSleeve.All(x => x.round)) sleeveType = "1";
            else sleeveType = "2";
        }
    }
}
