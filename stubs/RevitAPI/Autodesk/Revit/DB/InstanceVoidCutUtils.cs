// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.InstanceVoidCutUtils.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public static class InstanceVoidCutUtils
    {
        public static void AddInstanceVoidCut(Document document, Element element, Element cuttingInstance) { if (!element.voidCuts.Contains(cuttingInstance.Id)) element.voidCuts.Add(cuttingInstance.Id); }
        // Вырезать пустотой можно основы: стены, перекрытия, потолки, крыши
        public static bool CanBeCutWithVoid(Element element) => element is HostObject;
        public static ICollection<ElementId> GetCuttingVoidInstances(Element element) => element.voidCuts.ToList();
    }
}
