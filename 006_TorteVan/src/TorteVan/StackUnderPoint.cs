using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace TorteVan
{
    /// <summary>
    /// Ищет ВСЕ элементы (Перекрытия/Потолки – хост и из связей), через которые луч
    /// вниз от точки пересекает СОЛИДЫ (не попадание осью в элемент).
    /// Затем считает "стек" вплотную (зазор ≤ maxGapMm) и возвращает:
    /// topZHost, bottomZHost (в координатах вашего текущего документа).
    /// </summary>
    public static class StackUnderPoint
    {
        private const double MmPerFoot = 304.8;

        // Публичный результат: точный вертикальный диапазон пересечения с телами
        public static bool TryGetTopBottomZUnderPoint(
            Document hostDoc, XYZ pointHost,
            out double topZHost, out double bottomZHost,
            out List<StackItem> items,
            double maxGapMm = 20.0, double searchDownMm = 10000.0, double xySearchMm = 200.0)
        {
            topZHost = 0; bottomZHost = 0; items = new List<StackItem>();
            if (hostDoc == null || pointHost == null) return false;

            // All inputs are in mm and are converted to feet, which is Revit's internal length
            // unit.
            double maxGap = maxGapMm / MmPerFoot;
            double searchDown = searchDownMm / MmPerFoot;
            double xy = xySearchMm / MmPerFoot;

            // Луч вниз в координатах хоста
            var topRay = pointHost + XYZ.BasisZ * (1.0 / MmPerFoot);
            var botRay = pointHost - XYZ.BasisZ * searchDown;
            Line hostRayLine = Line.CreateBound(topRay, botRay);

            var hits = new List<Hit>();

            // 1) Хост‑документ: пересечения со СОЛИДАМИ
            CollectHitsInDoc(hostDoc, hostRayLine, pointHost, Transform.Identity,
                             isLinked: false, linkInstance: null, sourceName: hostDoc.Title,
                             xyFt: xy, searchDownFt: searchDown, hits: hits);

            // 2) Связи: трансформируем луч/точку в координаты связи, интерсектим, поднимаем обратно
            var links = new FilteredElementCollector(hostDoc)
                .OfClass(typeof(RevitLinkInstance))
                .Cast<RevitLinkInstance>()
                .Where(li => li.GetLinkDocument() != null);

            // Only links whose document is loaded are searched. The ray is moved into link space
            // for the intersection, and the results are transformed back into the host.
            foreach (var li in links)
            {
                var linkedDoc = li.GetLinkDocument();
                var linkToHost = li.GetTotalTransform();       // связь → хост
                var hostToLink = linkToHost.Inverse;           // хост → связь

                // Луч в системе координат связи
                Line rayInLink = TransformLine(hostRayLine, hostToLink);
                XYZ pointInLink = hostToLink.OfPoint(pointHost);

                CollectHitsInDoc(linkedDoc, rayInLink, pointInLink, linkToHost,
                                 isLinked: true, linkInstance: li, sourceName: linkedDoc.Title,
                                 xyFt: xy, searchDownFt: searchDown, hits: hits);
            }

            if (hits.Count == 0) return false;

            // Сортировка сверху вниз по top
            hits.Sort((a, b) => b.TopZHost.CompareTo(a.TopZHost));

            // Склейка вплотную (зазор ≤ maxGap)
            Hit? prev = null;
            double resTop = double.NaN;
            double resBottom = double.NaN;

            foreach (var h in hits)
            {
                if (prev == null)
                {
                    items.Add(h.Item);
                    prev = h;
                    resTop = h.TopZHost;
                    resBottom = h.BottomZHost;
                    continue;
                }

                // A positive gap is the vertical space below the lowest bottom of the stack so far.
                // Overlapping elements give a negative gap and are always joined to the stack.
                double gap = resBottom - h.TopZHost;
                // The 1e-9 tolerance absorbs floating-point error when two faces exactly touch.
                if (gap <= maxGap + 1e-9)
                {
                    items.Add(h.Item);
                    prev = h;
                    // resBottom keeps the lowest bottom in the stack, so an element nested inside a
                    // thicker one does not raise it.
                    resBottom = Math.Min(resBottom, h.BottomZHost);
                }
                else
                {
                    // The first gap larger than the allowed limit ends the stack, and all lower
                    // elements are ignored.
                    break;
                }
            }

            if (items.Count == 0) return false;

            topZHost = resTop;        // высшая грань перекрытия/потолка под точкой
            bottomZHost = resBottom;  // нижняя грань нижнего элемента в «вплотную сидящем» стеке
            return true;
        }

        // Сбор пересечений в одном документе (хост или связка)
        private static void CollectHitsInDoc(
            Document doc,
            Curve rayInDoc,
            XYZ pointInDoc,
            Transform docToHost,               // identity для хоста, связь → хост для связки
            bool isLinked,
            RevitLinkInstance linkInstance,    // null для хоста
            string sourceName,
            double xyFt,
            double searchDownFt,
            List<Hit> hits)
        {
            // Пространственный фильтр в координатах этого документа
            var bbMin = new XYZ(pointInDoc.X - xyFt, pointInDoc.Y - xyFt, pointInDoc.Z - searchDownFt);
            // The box reaches xyFt above the point, which covers the 1 mm that the ray starts
            // above it.
            var bbMax = new XYZ(pointInDoc.X + xyFt, pointInDoc.Y + xyFt, pointInDoc.Z + xyFt);
            var outline = new Outline(bbMin, bbMax);
            var bbFilter = new BoundingBoxIntersectsFilter(outline);

            // Категории Перекрытия и Потолки
            ElementCategoryFilter floors = new ElementCategoryFilter(BuiltInCategory.OST_Floors);
            ElementCategoryFilter ceilings = new ElementCategoryFilter(BuiltInCategory.OST_Ceilings);
            LogicalOrFilter fOrC = new LogicalOrFilter(floors, ceilings);

            // This is a cheap bounding-box and category prefilter before the more expensive solid
            // intersection is run.
            IList<Element> candidates = new FilteredElementCollector(doc)
                .WherePasses(bbFilter)
                .WherePasses(fOrC)
                .WhereElementIsNotElementType()
                .ToElements();

            foreach (var el in candidates)
            {
                // Пересечение СОЛИДА с лучом в координатах ДOКУМЕНТА элемента
                // ВАЖНО: НЕ трансформируем луч к хосту, а возвращаем найденные точки к хосту

                if (!TryGetIntersectionRange(doc, el, rayInDoc, out var topPointInDoc, out var bottomPointInDoc))
                    continue;

                // Конвертируем найденные точки в координаты хоста
                var topPtHost = docToHost.OfPoint(topPointInDoc);
                var bottomPtHost = docToHost.OfPoint(bottomPointInDoc);

                var item = isLinked
                    ? new StackItem(linkInstance, el.Id, sourceName)
                    : new StackItem(el);   // хост

                // The Z values are ordered again after the transform, because a link transform
                // could flip the vertical direction.
                hits.Add(new Hit
                {
                    Item = item,
                    TopZHost = Math.Max(topPtHost.Z, bottomPtHost.Z),
                    BottomZHost = Math.Min(topPtHost.Z, bottomPtHost.Z)
                });
            }
        }

        // Пересечение элемента ЖЕСТКО с лучом: возвращает ВЕРХНЮЮ и НИЖНЮЮ конкретные точки пересечения
        private static bool TryGetIntersectionRange(
            Document doc,
            Element el,
            Curve ray,
            out XYZ topPoint,
            out XYZ bottomPoint)
        {
            topPoint = null;
            bottomPoint = null;

            // Fine detail level gives the full layered geometry of the element, and references are
            // not needed for intersection.
            var opt = new Options
            {
                ComputeReferences = false,
                IncludeNonVisibleObjects = false,
                DetailLevel = ViewDetailLevel.Fine
            };

            var ge = el.get_Geometry(opt);
            if (ge == null) return false;

            // Собираем все СОЛИДЫ (в том числе вложенные в GeometryInstance)
            var solids = new List<Solid>();
            CollectSolids(ge, solids);
            if (solids.Count == 0) return false;

            var inter = new SolidCurveIntersectionOptions();
            bool any = false;
            double bestTopZ = double.NegativeInfinity;
            double bestBottomZ = double.PositiveInfinity;
            XYZ bestTopPoint = null;
            XYZ bestBottomPoint = null;

            foreach (var s in solids)
            {
                // Empty solids, which Revit can return as placeholders, are skipped.
                if (s == null || s.Volume < 1e-9) continue;

                var res = s.IntersectWithCurve(ray, inter);
                if (res == null || res.SegmentCount == 0) continue;

                // Each solid can produce several segments, and the overall highest and lowest
                // endpoints across all of them are kept. A gap inside one element is therefore
                // counted as part of its thickness.
                for (int i = 0; i < res.SegmentCount; i++)
                {
                    var seg = res.GetCurveSegment(i);
                    if (seg == null) continue;

                    var p0 = seg.GetEndPoint(0);
                    var p1 = seg.GetEndPoint(1);

                    // Определяем верхнюю и нижнюю точки сегмента
                    var upPoint = (p0.Z >= p1.Z) ? p0 : p1;
                    var downPoint = (p0.Z >= p1.Z) ? p1 : p0;

                    // Проверяем, является ли верхняя точка новой верхней границей
                    if (upPoint.Z > bestTopZ)
                    {
                        bestTopZ = upPoint.Z;
                        bestTopPoint = upPoint;
                    }

                    // Проверяем, является ли нижняя точка новой нижней границей
                    if (downPoint.Z < bestBottomZ)
                    {
                        bestBottomZ = downPoint.Z;
                        bestBottomPoint = downPoint;
                    }

                    any = true;
                }
            }

            if (!any || bestTopPoint == null || bestBottomPoint == null) return false;

            topPoint = bestTopPoint;
            bottomPoint = bestBottomPoint;

            // Возвращаем true только если это реальный вертикальный проход через элемент
            return topPoint.Z > bottomPoint.Z + 1e-9;
        }

        /// <summary>
        /// The method recurses into GeometryInstance so that nested family geometry is included,
        /// using its instance coordinates.
        /// </summary>
        private static void CollectSolids(GeometryElement ge, List<Solid> solids)
        {
            foreach (GeometryObject obj in ge)
            {
                if (obj is Solid s)
                {
                    if (s.Volume > 1e-9) solids.Add(s);
                    continue;
                }

                if (obj is GeometryInstance gi)
                {
                    var inst = gi.GetInstanceGeometry();
                    if (inst != null) CollectSolids(inst, solids);
                }
            }
        }

        /// <summary>
        /// Transforming only the two endpoints is enough, because the transform is affine and the
        /// ray is a straight segment.
        /// </summary>
        private static Line TransformLine(Line line, Transform t)
        {
            var p0 = t.OfPoint(line.GetEndPoint(0));
            var p1 = t.OfPoint(line.GetEndPoint(1));
            return Line.CreateBound(p0, p1);
        }

        // ------- Модели результата

        public sealed class StackItem
        {
            /// <summary>true — из связанного RVT, false — из текущего документа</summary>
            public bool IsLinked { get; }
            /// <summary>RevitLinkInstance, если из связки</summary>
            public RevitLinkInstance LinkInstance { get; }
            /// <summary>Id элемента в исходном документе</summary>
            public ElementId ElementId { get; }
            /// <summary>Сам элемент в ХОСТЕ (если его получается вычислить)</summary>
            public Element HostElement { get; }
            /// <summary>Имя исходного документа/связи</summary>
            public string SourceName { get; }

            internal StackItem(Element hostEl)
            {
                IsLinked = false;
                HostElement = hostEl;
                ElementId = hostEl.Id;
                SourceName = hostEl.Document.Title;
            }

            /// <summary>
            /// For linked elements, ElementId belongs to the link document and HostElement stays
            /// null.
            /// </summary>
            internal StackItem(RevitLinkInstance link, ElementId linkedId, string sourceName)
            {
                IsLinked = true;
                LinkInstance = link;
                ElementId = linkedId;
                SourceName = sourceName;
            }
        }

        private struct Hit
        {
            public StackItem Item;
            public double TopZHost;
            public double BottomZHost;
        }
    }
}
