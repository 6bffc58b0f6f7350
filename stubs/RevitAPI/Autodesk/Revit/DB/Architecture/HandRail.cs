// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Architecture.HandRail.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Architecture
{
    public class HandRail : ContinuousRail
    {
        public HandRail(Document document) : base(document) { }
        public IList<ElementId> GetSupports() => Document.Elements.OfType<FamilyInstance>().Where(f => f.Host?.Id == Id).Select(f => f.Id).ToList();
    }
}
