// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.InsulationLiningBase.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class InsulationLiningBase : Element
    {
        public InsulationLiningBase(Document document) : base(document) { }
        public ElementId HostElementId { get; set; } = ElementId.InvalidElementId;
        public double Thickness { get; set; }
        public static ICollection<ElementId> GetInsulationIds(Document document, ElementId elementId) =>
            document.Elements.OfType<InsulationLiningBase>().Where(i => i.HostElementId == elementId).Select(i => i.Id).ToList();
        internal override bool DependsOn(ElementId id) => HostElementId == id || base.DependsOn(id);
    }
}
