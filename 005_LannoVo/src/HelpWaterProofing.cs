/*
 * Maintains solid filled regions in the active Revit view that cover the unfilled tail of
 * repeating-detail lines tagged with the BS_Waterproofing extensible-storage schema.
 * MainWorkWaterProof is the entry point: it removes the fill linked to a line, resolves a filled
 * region type, then looks for tagged lines whose endpoints meet this line's endpoints to the
 * millimetre, and builds either a joint-shaped fill between two lines or a plain rectangle. The
 * link between a line and its fill is stored in both directions in the string field ExtraHatchId
 * through WriteStory, and DeleteOldLine reads it back before a fill is rebuilt. The chosen
 * FilledRegionType and its document are cached in static fields shared by all calls. Methods that
 * create or delete elements change the document, so callers need an open Revit transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
namespace LannoVo
{
    /// <summary>
    /// Every member is static; the only state kept between calls is the type cache in the two
    /// fields below.
    /// </summary>
    public class HelpWaterProofing
    {
        /// <summary>
        /// Cached filled region type returned by GetFilledRegionTypeStyle; it is reused while it is
        /// valid, belongs to activeDoc and carries the requested name.
        /// </summary>
        public static FilledRegionType frt;
        /// <summary>
        /// Document that frt was taken from; set at the end of each GetFilledRegionTypeStyle call
        /// and compared there to detect a switch of document.
        /// </summary>
        public static Document activeDoc;
        /// <summary>
        /// Returns the repeating-detail lines in the active view on which
        /// HelpWeldingExtraLine.GetSchema finds a BS_Waterproofing schema; untagged repeating
        /// details and other detail components are dropped.
        /// </summary>
        public static List<DetailLine> GetAllPlugFamilies(Document doc)
        {
            // Only instances owned by the active view are collected, so lines in other views are
            // never joined; the DetailLine cast and the RepeatingDetail check keep plain detail
            // lines out.
            List<DetailLine> detailLines = new FilteredElementCollector(doc, doc.ActiveView.Id)
           .OfCategory(BuiltInCategory.OST_DetailComponents)
           .WhereElementIsNotElementType()
           .ToElements().Where(x => x is DetailLine).Select(x => (DetailLine)x).ToList().Where(x => x.CurveElementType == CurveElementType.RepeatingDetail).Select(x => x).ToList();
            detailLines = detailLines.Where(x => HelpWeldingExtraLine.GetSchema(x, "BS_Waterproofing") != null).Select(x => x).ToList();
            return detailLines;
        }
        /// <summary>
        /// Rebuilds the fills around one tagged line. The old fill is deleted first, which can also
        /// set nameType from the deleted region's type when the caller passed none; only then are
        /// neighbours gathered and new fills made.
        /// </summary>
        public static void MainWorkWaterProof(DetailLine el, string nameType)
        {
            Document doc = el.Document;
            // On a freshly created entity ExtraHatchId holds an empty string, so the DeleteOldLine
            // call below then deletes nothing.
            Schema sch = HelpWeldingExtraLine.GetSchema(el, "BS_Waterproofing");
            //проверка наличия у элемента schema
            if (sch == null) sch = CreateEntityWelding(el);
            //удаление старой заливки
            DeleteOldLine(el, sch, ref nameType);

            //проверка наличия типоразмера заливки
            FilledRegionType frt = GetFilledRegionTypeStyle(el, nameType);

            //получаем все линии, которые имеют схему wp
            List<DetailLine> pps = GetAllPlugFamilies(doc);
            // Each tagged line is wrapped in WaterProofInfo; its p1 and p2 keys are compared below
            // with the endpoint keys of el.
            List<WaterProofInfo> wpInfos = pps.Select(x => WaterProofInfo.CreateWaterProofInfo(x)).ToList();
            Curve curve = el.GeometryCurve;
            XYZ p_end = curve.GetEndPoint(1);
            // Endpoint key: X and Y in feet times 304.8 give millimetres, each rounded to a whole
            // number (midpoints go to the even neighbour) and joined as text with no separator; Z
            // is ignored. An end at X = 1000.4 mm, Y = 250.6 mm gives "1000251".
            var pEndText = Convert.ToString(Math.Round(p_end.X * 304.8)) + Convert.ToString(Math.Round(p_end.Y * 304.8));
            //проверяем p1 в wpInfos с точкой конца линии
            WaterProofInfo wpinfo = wpInfos.Where(x => x.p1 == pEndText).FirstOrDefault();
            if (wpinfo != null)
            {
                //есть wp с начальной точкой со стороны конечной точки кривой
                //конец кривой соединен с началом кваливали
                //создаем заливку 
                //выбираем wp текущего элемента
                WaterProofInfo? wpinfof = wpInfos.Where(x => x.elId == el.Id).FirstOrDefault();
                // Here el's own info supplies the tail to fill, and the neighbour that starts at
                // el's end supplies the offset edge that trims it.
                CreateFilledRegionBetweenTwoWP(doc, wpinfof, wpinfo.waterProof, ref nameType);
            }
            else
            {
                //иначе кривая без финиша: 
                //создаем экстра заливку
                CreateExtraFilled(doc, el, ref nameType);
            }
            //с обратной стороны
            XYZ p_Start = curve.GetEndPoint(0);
            // Same key format for the start point, matched below against the p2 keys of the other
            // lines.
            var pStartText = Convert.ToString(Math.Round(p_Start.X * 304.8)) + Convert.ToString(Math.Round(p_Start.Y * 304.8));
            //проверяем p2 в wpInfos с точкой начала линии
            WaterProofInfo? wpinfo2 = wpInfos.Where(x => x.p2 == pStartText).FirstOrDefault();
            // The roles swap: the neighbour ending at el's start has its tail refilled against el,
            // and that neighbour's earlier fill is deleted inside CreateFilledRegionBetweenTwoWP.
            // With no match this side gets no fill.
            if (wpinfo2 != null)
            {
                //есть кривая с конечной точкой со стороны начальной точки кривой
                //начало кривой соединен с концом кваливали
                //создаем заливку 
                CreateFilledRegionBetweenTwoWP(doc, wpinfo2, el, ref nameType);

            }
        }
        /// <summary>
        /// Fills the leftover tail of waterProofInfo.waterProof ending at its point2, cutting the
        /// far edge where that line's offset band meets the band of el. Parallel bands fall back to
        /// CreateExtraFilled. If the curve is not a Line or the repeats cover its full length, no
        /// fill is made, but the line's old fill is still deleted.
        /// </summary>
        public static void CreateFilledRegionBetweenTwoWP(Document doc, WaterProofInfo? waterProofInfo, DetailLine el, ref string nameType)
        {
            //проверка наличия типоразмера заливки
            FilledRegionType frt = GetFilledRegionTypeStyle(el, nameType);
            //берем текущее вью
            View viewFamily = doc.GetElement(el.OwnerViewId) as View;
            // Band widths are the family's Высота parameter times the active view scale, turning a
            // paper height into model length; at scale 50 a height of 2 mm gives 100 mm.
            double viewScale = doc.ActiveView.Scale;

            // кривая первая


            ElementType frtype1 = doc.GetElement(el.get_Parameter(BuiltInParameter.ELEM_FAMILY_AND_TYPE_PARAM).AsElementId()) as ElementType;
            // The line type's REPEATING_DETAIL_ELEMENT parameter points to the family symbol
            // repeated along the line; its Высота parameter is the band height.
            FamilySymbol famSymbol1 = doc.GetElement(frtype1.get_Parameter(BuiltInParameter.REPEATING_DETAIL_ELEMENT).AsElementId()) as FamilySymbol;
            double weldSizeParam1 = famSymbol1.GetParameters("Высота").FirstOrDefault().AsDouble();
            weldSizeParam1 = weldSizeParam1 * viewScale;
            Curve curve1 = el.GeometryCurve;




            // кривая вторая


            Schema sch2 = HelpWeldingExtraLine.GetSchema(waterProofInfo.waterProof, "BS_Waterproofing");
            // The tail being rebuilt belongs to waterProofInfo.waterProof, so its previous fill is
            // removed here, before any check that could skip creating a new one.
            DeleteOldLine(waterProofInfo.waterProof, sch2, ref nameType);

            XYZ pnt_end = waterProofInfo.point2;
            Curve curve = waterProofInfo.waterProof.GeometryCurve;
            ElementType frtype = doc.GetElement(waterProofInfo.waterProof.get_Parameter(BuiltInParameter.ELEM_FAMILY_AND_TYPE_PARAM).AsElementId()) as ElementType;
            FamilySymbol famSymbol = doc.GetElement(frtype.get_Parameter(BuiltInParameter.REPEATING_DETAIL_ELEMENT).AsElementId()) as FamilySymbol;
            double weldSizeParam = famSymbol.GetParameters("Высота").FirstOrDefault().AsDouble();
            weldSizeParam = weldSizeParam * viewScale;
            double aLength = 0D;
            // The length taken by one repeat depends on the layout value: for 1 it is the spacing
            // parameter, for any other value the length of one element from
            // HelpWeldingExtraLine.GetOneLength; times the repeat count it gives how far the
            // repeats reach.
            if (frtype.get_Parameter(BuiltInParameter.REPEATING_DETAIL_LAYOUT).AsInteger() != 1)
            {
                //длина одного элемента
                aLength = HelpWeldingExtraLine.GetOneLength(famSymbol, viewFamily, doc);
            }
            else
            {
                //шаг элементов
                aLength = frtype.get_Parameter(BuiltInParameter.REPEATING_DETAIL_SPACING).AsDouble();
            }
            //количество элементов
            int arrgenetParam = waterProofInfo.waterProof.get_Parameter(BuiltInParameter.REPEATING_DETAIL_NUMBER).AsInteger();

            //общая длина элементов
            double aLengthAll = aLength * arrgenetParam;

            //длина линии
            double instNum = waterProofInfo.waterProof.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH).AsDouble();
            //длина линии превышает общую длину элементов
            if (instNum > aLengthAll)
            {
                if (curve is Line)
                {
                    Line cLine = (Line)curve;
                    XYZ direction = cLine.Direction.Normalize();
                    // The tail runs back from pnt_end by the uncovered length: a 1.0 ft line with
                    // 3 repeats of 0.3 ft leaves 0.1 ft, so newPnt_start lies 0.1 ft before
                    // pnt_end along the line's direction.
                    XYZ newPnt_start = pnt_end - direction * (instNum - aLengthAll);
                    Line newLine = Line.CreateBound(newPnt_start, pnt_end);

                    // Crossing the direction with BasisZ turns it clockwise in plan: direction
                    // (1,0,0) gives (0,-1,0). The band is drawn on that side, weldSizeParam away
                    // from the tail start.
                    XYZ nPerpLine = newLine.Direction.CrossProduct(XYZ.BasisZ).Normalize();
                    XYZ nPerpMidPoint = newPnt_start + nPerpLine * weldSizeParam;

                    XYZ directComparison = ((Line)curve1).Direction.Normalize();
                    XYZ nPerpendicularComparison = directComparison.CrossProduct(XYZ.BasisZ).Normalize();
                    // el is shifted to the same side by its own width; p1 is its shifted start,
                    // and the unbound lineComparison through it is the edge of el's band.
                    XYZ p1 = curve1.GetEndPoint(0) + nPerpendicularComparison * weldSizeParam1;
                    XYZ p2 = curve1.GetEndPoint(1) + nPerpendicularComparison * weldSizeParam1;
                    Line lineComparison = Line.CreateUnbound(p1, directComparison);
                    // An unbound line through nPerpMidPoint parallel to the tail is the offset
                    // edge of this line's band; its crossing with el's edge gives the far corner
                    // p.
                    Line line = Line.CreateUnbound(nPerpMidPoint, direction);
                    // Parallel lines have no single intersection, so p is null and the
                    // remainder is filled as a plain rectangle instead.
                    XYZ p = FindIntersectionPoint(lineComparison, line);
                    if (p == null)
                    {
                        CreateExtraFilled(doc, waterProofInfo.waterProof, ref nameType);
                        return;
                    }
                    // The loop runs from pnt_end back along the tail, across the band, along the
                    // offset edge to p, then back to pnt_end; each segment must start where the
                    // previous one ended.
                    CurveLoop cl = new CurveLoop();
                    List<CurveLoop> lcl = new List<CurveLoop> { cl };
                    cl.Append(Line.CreateBound(pnt_end, newPnt_start));
                    cl.Append(Line.CreateBound(newPnt_start, nPerpMidPoint));

                    cl.Append(Line.CreateBound(nPerpMidPoint, p));
                    // If el's shifted start p1 lies within half a millimetre of the tail segment,
                    // p closes the outline straight to pnt_end; otherwise p1 is added as an extra
                    // corner so the outline follows el's band edge.
                    if (CheckPointOnLine(Line.CreateBound(pnt_end, newPnt_start), p1))
                    {
                        cl.Append(Line.CreateBound(p, pnt_end));
                    }
                    else
                    {
                        cl.Append(Line.CreateBound(p, p1));
                        cl.Append(Line.CreateBound(p1, pnt_end));
                    }



                    // Any exception from creating the region is caught and dropped, so no fill and
                    // no links are written and the caller is not told.
                    try
                    {
                        //create a solid fill region representing pattern between these two lines on the actual plane of the participating wp
                        FilledRegion fr = FilledRegion.Create(doc, frt.Id, viewFamily.Id, lcl);
                        // The link is written both ways: the line stores the region's id and the
                        // region stores the line's id, which DeleteOldLine reads on the next
                        // rebuild.
                        WriteStory(waterProofInfo.waterProof, fr);
                        WriteStory(fr, waterProofInfo.waterProof);
                    }
                    catch { }

                }

            }
        }
        /// <summary>
        /// Fills the whole uncovered tail at the end of el with a rectangle of the band width; used
        /// when el has no neighbour at its end or the two bands are parallel. It deletes no earlier
        /// fill itself; both callers do that first through DeleteOldLine.
        /// </summary>
        public static void CreateExtraFilled(Document doc, DetailLine el, ref string nameType)
        {
            FilledRegionType frt = GetFilledRegionTypeStyle(el, nameType);
            ElementType frtype = doc.GetElement(el.get_Parameter(BuiltInParameter.ELEM_FAMILY_AND_TYPE_PARAM).AsElementId()) as ElementType;
            FamilySymbol famSymbol = doc.GetElement(frtype.get_Parameter(BuiltInParameter.REPEATING_DETAIL_ELEMENT).AsElementId()) as FamilySymbol;
            double aWidth = famSymbol.GetParameters("Высота").FirstOrDefault().AsDouble();
            View viewFamily = doc.GetElement(el.OwnerViewId) as View;
            double viewScale = doc.ActiveView.Scale;
            aWidth = aWidth * viewScale;
            double aLength = 0D;
            if (frtype.get_Parameter(BuiltInParameter.REPEATING_DETAIL_LAYOUT).AsInteger() != 1)
            {
                //длина одного элемента
                aLength = HelpWeldingExtraLine.GetOneLength(famSymbol, viewFamily, doc);
            }
            else
            {
                //шаг элементов
                aLength = frtype.get_Parameter(BuiltInParameter.REPEATING_DETAIL_SPACING).AsDouble();
            }

            //количество элементов
            int arrgenetParam = el.get_Parameter(BuiltInParameter.REPEATING_DETAIL_NUMBER).AsInteger();

            //общая длина элементов
            double aLengthAll = aLength * arrgenetParam;

            //длина линии
            double instNum = el.get_Parameter(BuiltInParameter.CURVE_ELEM_LENGTH).AsDouble();

            Curve curve = el.GeometryCurve;
            //длина линии превышает общую длину элементов
            if (instNum > aLengthAll)
            {
                if (curve is Line)
                {
                    Line line = (Line)curve;
                    XYZ pnt_end = line.GetEndPoint(1);
                    XYZ direction = line.Direction.Normalize();
                    XYZ newPnt_start = pnt_end - direction * (instNum - aLengthAll);
                    // newLine points from the end back to the tail start, so subtracting its
                    // clockwise normal puts the rectangle on the same side as in
                    // CreateFilledRegionBetweenTwoWP: for direction (1,0,0) the corners shift by
                    // (0,-aWidth,0).
                    Line newLine = Line.CreateBound(pnt_end, newPnt_start);

                    XYZ nPerpLine = newLine.Direction.CrossProduct(XYZ.BasisZ).Normalize();
                    XYZ nPerpPointEnd = pnt_end - nPerpLine * aWidth;
                    XYZ nPerpPointStart = newPnt_start - nPerpLine * aWidth;
                    // Four sides in order: end, tail start, shifted start, shifted end, closing
                    // back on pnt_end.
                    CurveLoop cl = new CurveLoop();
                    cl.Append(Line.CreateBound(pnt_end, newPnt_start));
                    cl.Append(Line.CreateBound(newPnt_start, nPerpPointStart));
                    cl.Append(Line.CreateBound(nPerpPointStart, nPerpPointEnd));
                    cl.Append(Line.CreateBound(nPerpPointEnd, pnt_end));
                    List<CurveLoop> lcl = new List<CurveLoop> { cl };

                    try
                    {
                        //create a solid fill region representing pattern between these two lines on the actual plane of the participating elements
                        FilledRegion fr = FilledRegion.Create(doc, frt.Id, viewFamily.Id, lcl);
                        WriteStory(el, fr);
                        WriteStory(fr, el);
                    }
                    catch { }

                }

            }

        }
        /// <summary>
        /// Stores dc1's id as text in el's ExtraHatchId field, tagging el with a new schema first
        /// if GetSchema finds none. SetEntity replaces any entity of that schema, so each element
        /// keeps only the last id written.
        /// </summary>
        public static void WriteStory(Element el, Element dc1)
        {
            Schema sch = HelpWeldingExtraLine.GetSchema(el, "BS_Waterproofing");
            //проверка наличия у элемента schema
            if (sch == null) sch = CreateEntityWelding(el);
            Entity ent = new Entity(sch);
            Field fieldSupportType = sch.GetField("ExtraHatchId");
            ent.Set(fieldSupportType, dc1.Id.ToString());
            el.SetEntity(ent);
        }
        /// <summary>
        /// Builds a schema named BS_Waterproofing under a newly generated GUID, publicly readable,
        /// with one string field ExtraHatchId, and attaches an entity holding an empty string to
        /// el; DeleteOldLine treats that empty value as no fill to delete.
        /// </summary>
        public static Schema CreateEntityWelding(Element el)
        {
            Guid guid = Guid.NewGuid();
            SchemaBuilder sb = new SchemaBuilder(guid);
            sb.SetReadAccessLevel(Autodesk.Revit.DB.ExtensibleStorage.AccessLevel.Public);
            FieldBuilder fieldEleIds = sb.AddSimpleField("ExtraHatchId", typeof(String));
            sb.SetSchemaName("BS_Waterproofing");
            Schema schema = sb.Finish();
            Entity entity = new Entity(schema);
            Field supportType = schema.GetField("ExtraHatchId");
            entity.Set(supportType, "");
            el.SetEntity(entity);
            return schema;
        }
        /// <summary>
        /// Deletes the fill whose id is stored in el's ExtraHatchId. When nameType is empty and the
        /// stored element is a FilledRegion, its type name is returned through nameType so the
        /// replacement keeps the old type. If the element no longer exists nothing is deleted, and
        /// the stored id is left as it is.
        /// </summary>
        public static void DeleteOldLine(Element el, Schema sch, ref string nameType)
        {
            //если заливка уже есть - удалить
            Entity ent = el.GetEntity(sch);
            Field fieldSupportId = sch.GetField("ExtraHatchId");
            //проверка наличия сохраненного id заливки
            if (!string.IsNullOrEmpty(ent.Get<string>(fieldSupportId)))
            {
                //проверка наличия доп. заливки
                ElementId id = new ElementId((long)Convert.ToInt32(ent.Get<string>(fieldSupportId)));
                // The stored text is parsed as a 32-bit integer before it becomes an ElementId.
                Element element = el.Document.GetElement(id);

                //если тип заливки не задан явно, то присвоить ему тот же тип, что был у заливки, которую удаляем
                if (string.IsNullOrEmpty(nameType))
                {
                    //вносим тип старой заливки
                    if (element is FilledRegion)
                    {
                        FilledRegion oldFR = (FilledRegion)element;
                        nameType = oldFR.Document.GetElement(oldFR.GetTypeId()).Name;
                    }
                }
                // The type name is read before this point because a deleted element can no longer
                // be queried.
                if (element != null) el.Document.Delete(id);
            }

        }
        /// <summary>
        /// Resolves the fill type: reuse or look up frt by nameType, look it up again if the cached
        /// type has another name, and when nothing has that name fall back to BS_AddHatch, creating
        /// it as a black solid fill by duplicating the document's first FilledRegionType. The
        /// fallback name is set only on the local parameter, so the caller's nameType is unchanged.
        /// </summary>
        public static FilledRegionType GetFilledRegionTypeStyle(Element el, string nameType)
        {
            // The cached type is reused across calls, and is looked up again only when it is
            // missing, invalid or from another document.
            if (frt == null || !frt.IsValidObject || !activeDoc.IsValidObject || !activeDoc.Equals(el.Document)) frt = GetFilledRegionType(el.Document).Where(x => x is FilledRegionType && x.Name == nameType).Select(x => x as FilledRegionType).FirstOrDefault();
            // A valid cached type with a different name forces a fresh lookup, so a BS_AddHatch
            // fallback is not kept when another name is requested.
            if (frt != null && frt.IsValidObject == true && frt.Name != null && frt.Name != nameType) frt = GetFilledRegionType(el.Document).Where(x => x is FilledRegionType && x.Name == nameType).Select(x => x as FilledRegionType).FirstOrDefault();
            if (frt == null || frt.IsValidObject == false)
            {
                nameType = "BS_AddHatch";
                List<Element> fillerReg = GetFilledRegionType(el.Document);
                frt = fillerReg.Where(x => x.Name == nameType).ToList().FirstOrDefault() as FilledRegionType;
                // Поиск типоразмера по имени (создаем, если не найден)
                if (frt == null)
                {
                    // Типоразмер для дублирования
                    FilledRegionType originalRegion = fillerReg.FirstOrDefault() as FilledRegionType;

                    // Создаем новый типоразмер, дублируя существующий

                    ElementType duplicateType = originalRegion.Duplicate(nameType);
                    // The duplicate is fetched again by id as a FilledRegionType so its colour and
                    // pattern can be set.
                    frt = el.Document.GetElement(duplicateType.Id) as FilledRegionType;

                    // Устанавливаем черный цвет
                    frt.ForegroundPatternColor = new Color(0, 0, 0);

                    // Устанавливаем сплошной узор
                    FillPatternElement solidFillPattern = new FilteredElementCollector(el.Document)
                        .OfClass(typeof(FillPatternElement))
                        .Cast<FillPatternElement>()
                        .FirstOrDefault(fp => fp.GetFillPattern().IsSolidFill);
                    if (solidFillPattern == null) // если сплошного шаблона нет - создаем такой шаблон, иначе используем найденный
                    {
                        FillPattern pattern = new FillPattern("Solid Fill", FillPatternTarget.Drafting, FillPatternHostOrientation.ToView); // создаем новый шаблон
                        solidFillPattern = FillPatternElement.Create(el.Document, pattern); // создаем элемент шаблона
                    }
                    frt.ForegroundPatternId = solidFillPattern.Id; // добавляем шаблон в тело нового типа


                }

            }
            // This records the document that the cached frt belongs to, for the document check above.
            activeDoc = el.Document;
            return frt;

        }
        /// <summary>
        /// All FilledRegionType elements of the document, returned as plain Elements; callers
        /// filter by name and cast.
        /// </summary>
        public static List<Element> GetFilledRegionType(Document doc)
        {
            List<Element> filRegTypes = new FilteredElementCollector(doc)
           .OfClass(typeof(FilledRegionType))
           .ToElements()
           .ToList();

            return filRegTypes;

        }
        /// <summary>
        /// True when p is within half a millimetre of l: the distance to the nearest point found by
        /// Project is rounded to whole millimetres and compared with zero. A 0.4 mm gap rounds to 0
        /// and counts as on the line; 0.6 mm rounds to 1 and does not.
        /// </summary>
        private static bool CheckPointOnLine(Line l, XYZ p)
        {
            IntersectionResult resR = l.Project(p);
            XYZ q = resR.XYZPoint; // ближайшая точка к введенной на линии
            double dist = Math.Round(p.DistanceTo(q) * 304.8);//сравнение мм
            if (dist == 0) return true; else return false;
        }
        /// <summary>
        /// Returns the first point of a detailed Intersect whose result is Overlap with at least
        /// one overlap point; any other result gives null.
        /// </summary>
        public static XYZ FindIntersectionPoint(Line line1, Line line2)
        {
            // Используем метод Intersect с подробным результатом
            CurveIntersectResult result = line1.Intersect(line2, CurveIntersectResultOption.Detailed);
            SetComparisonResult res = result.Result;
            List<CurveOverlapPoint> overlaps = result.GetOverlaps().ToList();

            // Проверка результата на пересечение
            if (res == SetComparisonResult.Overlap && result != null && overlaps.Count > 0)
            {
                XYZ intersectionPoint = overlaps[0].Point; // Получаем точку пересечения
                return intersectionPoint;
            }


            return null;
        }
        /// <summary>
        /// Returns the nearest point on line to point, or null when Project gives no result; a null
        /// line throws ArgumentNullException.
        /// </summary>
        public static XYZ ProjectPointOntoLine(Document doc, XYZ point, Line line)
        {
            if (line == null)
                throw new ArgumentNullException(nameof(line), "Линия не должна быть null.");

            IntersectionResult proj = line.Project(point);
            if (proj == null)
                return null; // проекция невозможна

            XYZ projection = proj.XYZPoint;
            return projection;
        }
        /// <summary>
        /// Draws l as a model curve on a new sketch plane through its first two tessellation points
        /// and the origin, returning the new ModelLine, or null if the created curve is not one.
        /// </summary>
        public static ModelLine DrawLine(Document _doc, Curve l)
        {
            Plane plane = Plane.CreateByThreePoints(l.Tessellate()[0], l.Tessellate()[1], new XYZ(0, 0, 0));

            SketchPlane sp = SketchPlane.Create(_doc, plane);

            ModelLine ml = _doc.Create.NewModelCurve(l, sp) as ModelLine;
            return ml;
        }
        /// <summary>
        /// Same test as FindIntersectionPoint, reported as a bool with the point in the out
        /// parameter, which stays null when there is no intersection.
        /// </summary>
        public static bool CheckLineIntersection(Line line1, Line line2, out XYZ intersectionPoint)
        {
            intersectionPoint = null;

            CurveIntersectResult result = line1.Intersect(line2, CurveIntersectResultOption.Detailed);
            SetComparisonResult res = result.Result;
            List<CurveOverlapPoint> overlaps = result.GetOverlaps().ToList();

            // Проверка результата на пересечение
            if (res == SetComparisonResult.Overlap && result != null && overlaps.Count > 0)
            {
                intersectionPoint = overlaps[0].Point; // Получаем точку пересечения
                return true; // Пересечение найдено
            }


            return false; // Пересечения нет
        }
    }
}
