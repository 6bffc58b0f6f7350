// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Family.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Family : Element
    {
        public Family(Document document) : base(document) { }
        public Category FamilyCategory { get; set; }
        public bool IsEditable { get; set; } = true;
        public bool IsInPlace { get; set; }
        public bool IsUserCreated => true;
        public FamilyPlacementType FamilyPlacementType { get; set; } = FamilyPlacementType.OneLevelBased;
        public ISet<ElementId> GetFamilySymbolIds() =>
            new HashSet<ElementId>(Document.Elements.OfType<FamilySymbol>().Where(s => s.Family == this).Select(s => s.Id));
    }
}
