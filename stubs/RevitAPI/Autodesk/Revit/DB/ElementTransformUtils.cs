// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ElementTransformUtils.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    // Копирование, перенос и поворот элементов: преобразуются их Location, габарит и центр видового экрана
    public static class ElementTransformUtils
    {
        internal static void Apply(Element e, Transform t)
        {
            if (e.Location is LocationPoint lp)
            {
                double angle = XYZ.BasisX.AngleOnPlaneTo(t.OfVector(XYZ.BasisX), XYZ.BasisZ);
                lp.Point = t.OfPoint(lp.Point);
                if (Math.Abs(angle) > 1e-12) lp.Rotate(Line.CreateUnbound(lp.Point, XYZ.BasisZ), angle);
            }
            if (e.Location is LocationCurve lc) lc.Curve = lc.Curve.CreateTransformed(t);
            if (e.BoundingBox != null) e.BoundingBox = new BoundingBoxXYZ { Min = e.BoundingBox.Min, Max = e.BoundingBox.Max, Transform = t.Multiply(e.BoundingBox.Transform) };
            // видовой экран переносится на листе своим центром
            if (e is Viewport vp) vp.BoxCenter = t.OfPoint(vp.BoxCenter);
        }

        public static void MoveElement(Document document, ElementId elementToMove, XYZ translation) => Apply(document.GetElement(elementToMove), Transform.CreateTranslation(translation));
        public static void RotateElement(Document document, ElementId elementToRotate, Line axis, double angle) =>
            Apply(document.GetElement(elementToRotate), Transform.CreateRotationAtPoint(axis.Direction, angle, axis.Origin));

        public static ICollection<ElementId> CopyElement(Document document, ElementId elementToCopy, XYZ translation) => CopyElements(document, new List<ElementId> { elementToCopy }, translation);
        public static ICollection<ElementId> CopyElements(Document document, ICollection<ElementId> elementsToCopy, XYZ translation) =>
            CopyElements(document, elementsToCopy, document, Transform.CreateTranslation(translation), null);

        // Копия в другой документ: типы с тем же именем берутся из документа назначения, прочие копируются вместе с экземплярами
        public static ICollection<ElementId> CopyElements(Document sourceDocument, ICollection<ElementId> elementsToCopy, Document destinationDocument, Transform transform, CopyPasteOptions options)
        {
            Dictionary<ElementId, ElementId> map = new Dictionary<ElementId, ElementId>();
            List<ElementId> result = new List<ElementId>();
            List<ElementId> duplicates = new List<ElementId>();
            Func<Element, ElementType> existing = e => sourceDocument == destinationDocument ? null
                : destinationDocument.Elements.OfType<ElementType>().FirstOrDefault(t => t.GetType() == e.GetType() && t.Name == e.Name);
            foreach (ElementId id in elementsToCopy)
                if (sourceDocument.GetElement(id) is ElementType et && existing(et) != null) duplicates.Add(id);
            if (duplicates.Count > 0 && options?.handler != null
                && options.handler.OnDuplicateTypeNamesFound(new DuplicateTypeNamesHandlerArgs(duplicates)) == DuplicateTypeAction.Abort)
                throw new Autodesk.Revit.Exceptions.OperationCanceledException("Copying was cancelled because of duplicate type names.");
            Func<ElementId, ElementId> copyOf = null;
            copyOf = id =>
            {
                if (map.TryGetValue(id, out ElementId m)) return m;
                Element e = sourceDocument.GetElement(id);
                if (e is ElementType t && existing(t) is ElementType d) return map[id] = d.Id;
                Element c = e.CopyTo(destinationDocument);
                map[id] = c.Id;
                if (e.Category != null) c.Category = Category.GetCategory(destinationDocument, e.Category.Id);
                if (e.GetTypeId() != ElementId.InvalidElementId && sourceDocument != destinationDocument) c.ChangeTypeId(copyOf(e.GetTypeId()));
                if (sourceDocument != destinationDocument && e.LevelId != ElementId.InvalidElementId)
                    c.LevelId = destinationDocument.Elements.OfType<Level>().FirstOrDefault(l => l.Name == sourceDocument.GetElement(e.LevelId)?.Name)?.Id ?? ElementId.InvalidElementId;
                Apply(c, transform);
                return c.Id;
            };
            foreach (ElementId id in elementsToCopy) result.Add(copyOf(id));
            return result;
        }
        public static ICollection<ElementId> CopyElements(View sourceView, ICollection<ElementId> elementsToCopy, View destinationView, Transform additionalTransform, CopyPasteOptions options)
        {
            ICollection<ElementId> ids = CopyElements(sourceView.Document, elementsToCopy, destinationView.Document, additionalTransform ?? Transform.Identity, options);
            foreach (ElementId id in ids)
            {
                Element e = destinationView.Document.GetElement(id);
                if (e.ViewSpecific) e.OwnerViewId = destinationView.Id;
            }
            return ids;
        }
    }
}
