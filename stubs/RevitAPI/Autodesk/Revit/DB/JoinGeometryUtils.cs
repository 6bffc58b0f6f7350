// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.JoinGeometryUtils.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    // Соединения геометрии - пары Id элементов документа
    public static class JoinGeometryUtils
    {
        static readonly HashSet<(Document, long, long)> joins = new HashSet<(Document, long, long)>();
        public static void JoinGeometry(Document document, Element firstElement, Element secondElement)
        {
            if (AreElementsJoined(document, firstElement, secondElement)) throw new Autodesk.Revit.Exceptions.ArgumentException("The elements are already joined.");
            joins.Add((document, firstElement.Id.Value, secondElement.Id.Value));
        }
        public static bool AreElementsJoined(Document document, Element firstElement, Element secondElement) =>
            joins.Contains((document, firstElement.Id.Value, secondElement.Id.Value)) || joins.Contains((document, secondElement.Id.Value, firstElement.Id.Value));
        public static ICollection<ElementId> GetJoinedElements(Document document, Element element) =>
            joins.Where(j => j.Item1 == document && (j.Item2 == element.Id.Value || j.Item3 == element.Id.Value)).Select(j => new ElementId(j.Item2 == element.Id.Value ? j.Item3 : j.Item2)).ToList();
    }
}
