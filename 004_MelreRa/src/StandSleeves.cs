using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace MelreRa
{
    /// <summary>
    /// Расстановка гильз и проходок: немодальное окно FrmStandSleeves, работа с моделью - через внешнее событие
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class StandSleeves : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;

            string progname = "MelreRa";
            int rr = Torrefen.LicWorker.IsLicValid(progname);
            if (Math.Abs(rr) != 1 && rr != 2 && rr != 3)
            {
                Torrefen.FActivateN newForm = new Torrefen.FActivateN(progname);
                newForm.ShowDialog();
                newForm.Dispose();
                return Result.Failed;
            }

            var stat = new ElriBex.StatPlugin()
            {
                dat = DateTime.Now.Date,
                cnt = 1,
                pluginname = "4.Инженерка: Гильзы и проходки. Расстановка"
            };
            ElriBex.DBStat.SaveStatPlugin(stat);

            RequestHandlerStandSleeves handler = new RequestHandlerStandSleeves();
            ExternalEvent exEvent = ExternalEvent.Create(handler);
            FrmStandSleeves f1 = new FrmStandSleeves(doc, uidoc, handler, exEvent, uiapp);
            //кнопки расстановки: запрос во внешнее событие
            f1.btnOk.Click += (sender, e) => { handler.Request.Make(RequestIdSleeves.CreateAll); exEvent.Raise(); };
            f1.btnCreateManual.Click += (sender, e) => { handler.Request.Make(RequestIdSleeves.CreateManual); exEvent.Raise(); };
            f1.btnUnion.Click += (sender, e) => { handler.Request.Make(RequestIdSleeves.Union); exEvent.Raise(); };
            f1.btnRefreshParameters.Click += (sender, e) => { handler.Request.Make(RequestIdSleeves.RefreshParameters); exEvent.Raise(); };
            f1.btnUpdateFamilies.Click += (sender, e) => { handler.Request.Make(RequestIdSleeves.UpdateFamilies); exEvent.Raise(); };
            f1.Show();
            return Result.Succeeded;
        }
    }

    /// <summary>
    /// Обработчик запросов окна гильз и окон найденных элементов и точек
    /// </summary>
    public class RequestHandlerStandSleeves : IExternalEventHandler
    {
        FrmStandSleeves f1;
        List<PotentialPointSleeveForTree> points = new List<PotentialPointSleeveForTree>();
        List<Element> elems = new List<Element>();

        private FormRequest m_request = new FormRequest();
        public FormRequest Request
        {
            get { return m_request; }
        }

        public string GetName()
        {
            return "Sleeves External Event";
        }

        public void InputData(FrmStandSleeves _f1) { f1 = _f1; }
        public void InputData(List<PotentialPointSleeveForTree> _points) { points = _points; }
        public void InputData(List<Element> _elems) { elems = _elems; }

        public void Execute(UIApplication uiapp)
        {
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;
            SleevesParamInfo info = new SleevesParamInfo(true);
            switch ((RequestIdSleeves)Request.Take())
            {
                case RequestIdSleeves.Start:
                    //семейства гильз (арматура труб) и проходок (обобщённые модели) в проекте
                    List<FamilySymbol> symbols = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().ToList();
                    f1.ListFamGilzi = symbols.Where(x => x.Category != null && x.Category.Id.Value == (long)BuiltInCategory.OST_PipeAccessory).ToList();
                    f1.ListFamProhodki = symbols.Where(x => x.Category != null && x.Category.Id.Value == (long)BuiltInCategory.OST_GenericModel).ToList();
                    break;
                case RequestIdSleeves.SelectElements:
                    uidoc.Selection.SetElementIds(elems.Where(x => x != null).Select(x => x.Id).ToList());
                    break;
                case RequestIdSleeves.IsolateElements:
                    using (Transaction t = new Transaction(doc, "MelreRa" + TR.GT(" Изоляция элементов")))
                    {
                        t.Start();
                        doc.ActiveView.IsolateElementsTemporary(elems.Where(x => x != null).Select(x => x.Id).ToList());
                        t.Commit();
                    }
                    break;
                case RequestIdSleeves.ReturnElements:
                    using (Transaction t = new Transaction(doc, "MelreRa" + TR.GT(" Восстановление вида")))
                    {
                        t.Start();
                        doc.ActiveView.DisableTemporaryViewMode(TemporaryViewMode.TemporaryHideIsolate);
                        t.Commit();
                    }
                    break;
                case RequestIdSleeves.StandPoints:
                    ShowPoint(uidoc, doc);
                    break;
                case RequestIdSleeves.CreateAll:
                    if (LoadFamilies(doc, info, false))
                        Create(doc, HelperChecksSleeves.GetPotentialPoints(f1), info);
                    break;
                case RequestIdSleeves.CreateManual:
                    CreateManual(uidoc, doc, info);
                    break;
                case RequestIdSleeves.Union:
                    Union(doc, info);
                    break;
                case RequestIdSleeves.RefreshParameters:
                    RefreshParameters(doc, info);
                    break;
                case RequestIdSleeves.UpdateFamilies:
                    LoadFamilies(doc, info, true);
                    break;
            }
        }

        //семейства DorriTia: найти в проекте или скачать (reload - загрузить заново)
        bool LoadFamilies(Document doc, SleevesParamInfo info, bool reload)
        {
            DownloadFamilyFromServer dfs = new DownloadFamilyFromServer();
            foreach (string name in new[] { info.nameFamGilza, info.nameFamOpening })
                if (reload || HelperStandSleeves.GetSymbol(doc, name, "") == null)
                    dfs.GetOrDownloadFamily(doc, name, "MEP", null, out bool isFind, reload);
            if (HelperStandSleeves.GetSymbol(doc, info.nameFamOpening, "") == null)
            {
                MessageBox.Show(TR.GT("В проекте не найдено семейство ") + info.nameFamOpening);
                return false;
            }
            return true;
        }

        //гильзы в точках, кроме точек внутри уже стоящих гильз
        public static int Create(Document doc, List<PointInfoForSleeve> ListPoints, SleevesParamInfo info)
        {
            List<SleevesInfo> sleeves = HelperStandSleeves.GetAllSleevesInfos(doc, info.nameFamGilza, info.nameFamOpening, info);
            int count = 0;
            using (Transaction t = new Transaction(doc, "MelreRa" + TR.GT(" Расстановка гильз и проходок")))
            {
                t.Start();
                foreach (PointInfoForSleeve p in ListPoints)
                {
                    if (HelperStandSleeves.CheckFamilyInstanceContainingPoint(doc, sleeves, p.point, out SleevesInfo s))
                        continue;
                    FamilyInstance fi = HelperStandSleeves.CreateSleeve(doc, p, info);
                    if (fi == null) continue;
                    count++;
                    try { sleeves.Add(new SleevesInfo(fi, info)); }
                    catch { }
                }
                t.Commit();
            }
            MessageBox.Show(TR.GT("Создано гильз и проходок: ") + count);
            return count;
        }

        //гильзы на выбранной коммуникации в отмеченных конструкциях
        void CreateManual(UIDocument uidoc, Document doc, SleevesParamInfo info)
        {
            Reference r;
            try
            {
                r = uidoc.Selection.PickObject(ObjectType.Element, new CommunSelectionFilter(), TR.GT("Выберите коммуникацию"));
            }
            catch { return; }
            if (!(doc.GetElement(r) is MEPCurve curve) || !LoadFamilies(doc, info, false)) return;
            CommunInfoForSleeve c = new CommunInfoForSleeve(curve, info);
            Create(doc, HelperStandSleeves.GetPointsIntersekts(c, HelperStandSleeves.GelWorkConstructions(f1)).ToList(), info);
        }

        /// <summary>
        /// Объединение проходок, чьи наружные тела (с допусками) пересекаются: одна проходка по общему габариту
        /// </summary>
        public static int Union(Document doc, SleevesParamInfo info)
        {
            List<SleevesInfo> openings = HelperStandSleeves.GetAllSleevesInfos(doc, info.nameFamGilza, info.nameFamOpening, info)
                .Where(x => x.type == SleevesInfo.typeSleeve.other && (x.solidOut ?? x.solid) != null).ToList();
            //группы пересекающихся
            List<List<SleevesInfo>> groups = new List<List<SleevesInfo>>();
            foreach (SleevesInfo s in openings)
            {
                List<List<SleevesInfo>> touch = groups.Where(g => g.Any(x => Overlap(x, s))).ToList();
                List<SleevesInfo> group = new List<SleevesInfo> { s };
                foreach (List<SleevesInfo> g in touch) { group.AddRange(g); groups.Remove(g); }
                groups.Add(group);
            }
            int count = 0;
            using (Transaction t = new Transaction(doc, "MelreRa" + TR.GT(" Объединение проходок")))
            {
                t.Start();
                foreach (List<SleevesInfo> g in groups.Where(x => x.Count > 1))
                {
                    //габарит группы в осях первой проходки
                    SleevesInfo first = g[0];
                    XYZ dir = first.sleeve.FacingOrientation.Normalize();
                    XYZ per = new XYZ(-dir.Y, dir.X, 0);
                    List<XYZ> pts = g.SelectMany(x => Corners(x.solid ?? x.solidOut)).ToList();
                    double a0 = pts.Min(p => p.DotProduct(dir)), a1 = pts.Max(p => p.DotProduct(dir));
                    double b0 = pts.Min(p => p.DotProduct(per)), b1 = pts.Max(p => p.DotProduct(per));
                    double z0 = pts.Min(p => p.Z), z1 = pts.Max(p => p.Z);
                    XYZ center = dir * ((a0 + a1) / 2) + per * ((b0 + b1) / 2) + new XYZ(0, 0, (z0 + z1) / 2);
                    if (!first.sleeve.Symbol.IsActive) first.sleeve.Symbol.Activate();
                    FamilyInstance fi = doc.Create.NewFamilyInstance(center, first.sleeve.Symbol, Autodesk.Revit.DB.Structure.StructuralType.NonStructural);
                    double angle = XYZ.BasisY.AngleOnPlaneTo(dir, XYZ.BasisZ);
                    if (Math.Abs(angle) > 1e-9)
                        ElementTransformUtils.RotateElement(doc, fi.Id, Line.CreateBound(center, center + XYZ.BasisZ), angle);
                    fi.LookupParameter(StandSleevesStat.paramX)?.Set(a1 - a0);
                    fi.LookupParameter(StandSleevesStat.paramY)?.Set(b1 - b0);
                    fi.LookupParameter(StandSleevesStat.paramZ)?.Set(z1 - z0);
                    doc.Delete(g.Select(x => x.elId).ToList());
                    count++;
                }
                t.Commit();
            }
            MessageBox.Show(TR.GT("Объединено проходок: ") + count);
            return count;
        }

        static bool Overlap(SleevesInfo a, SleevesInfo b)
        {
            BoundingBoxXYZ x = (a.solidOut ?? a.solid).GetBoundingBox(), y = (b.solidOut ?? b.solid).GetBoundingBox();
            XYZ x0 = x.Transform.OfPoint(x.Min), x1 = x.Transform.OfPoint(x.Max), y0 = y.Transform.OfPoint(y.Min), y1 = y.Transform.OfPoint(y.Max);
            return new Outline(x0, x1).Intersects(new Outline(y0, y1), 0);
        }

        static IEnumerable<XYZ> Corners(Solid solid)
        {
            BoundingBoxXYZ bb = solid.GetBoundingBox();
            for (int i = 0; i < 8; i++)
                yield return bb.Transform.OfPoint(new XYZ((i & 1) == 0 ? bb.Min.X : bb.Max.X, (i & 2) == 0 ? bb.Min.Y : bb.Max.Y, (i & 4) == 0 ? bb.Min.Z : bb.Max.Z));
        }

        /// <summary>
        /// Размеры стоящих гильз и проходок по коммуникациям внутри них
        /// </summary>
        public static int RefreshParameters(Document doc, SleevesParamInfo info)
        {
            int count = 0;
            using (Transaction t = new Transaction(doc, "MelreRa" + TR.GT(" Обновление параметров гильз")))
            {
                t.Start();
                foreach (SleevesInfo s in HelperStandSleeves.GetAllSleevesInfos(doc, info.nameFamGilza, info.nameFamOpening, info))
                {
                    HelperFillParamForSleeves.GetSizes(s, out List<CommunInfoForSleeve> communs, out string sleeveType, out List<double> listD, info);
                    if (communs.Count == 0) continue;
                    double w = info.Round(communs.Max(x => x.width) + 2 * info.zazor);
                    double h = info.Round(communs.Max(x => x.height) + 2 * info.zazor);
                    if (s.type == SleevesInfo.typeSleeve.pipe)
                        s.sleeve.LookupParameter(StandSleevesStat.paramDout)?.Set(info.Round(listD.Max() + 2 * info.zazor));
                    else
                    {
                        s.sleeve.LookupParameter(StandSleevesStat.paramY)?.Set(w);
                        s.sleeve.LookupParameter(sleeveType == "3" ? StandSleevesStat.paramX : StandSleevesStat.paramZ)?.Set(h);
                    }
                    count++;
                }
                t.Commit();
            }
            MessageBox.Show(TR.GT("Обновлено гильз и проходок: ") + count);
            return count;
        }

        //выбранная точка: коммуникация выделяется, на 3D виде - подрезка вокруг точки
        void ShowPoint(UIDocument uidoc, Document doc)
        {
            PotentialPointSleeveForTree p = points.FirstOrDefault();
            if (p == null) return;
            uidoc.Selection.SetElementIds(new List<ElementId> { p.el.Id });
            if (doc.ActiveView is View3D v3)
                using (Transaction t = new Transaction(doc, "MelreRa" + TR.GT(" Отображение точки")))
                {
                    t.Start();
                    double r = 1000 / 304.8;
                    v3.SetSectionBox(new BoundingBoxXYZ { Min = p.point - new XYZ(r, r, r), Max = p.point + new XYZ(r, r, r) });
                    t.Commit();
                }
            uidoc.ShowElements(p.el.Id);
        }
    }
}
