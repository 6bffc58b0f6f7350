// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FamilySymbol.
namespace Autodesk.Revit.DB
{
    public class FamilySymbol : ElementType
    {
        public FamilySymbol(Document document, Family family) : base(document) { Family = family; Category = family.FamilyCategory; }
        public Family Family { get; }
        public override string FamilyName { get => Family.Name; set { } }
        public bool IsActive { get; private set; }
        public void Activate() => IsActive = true;
        internal override bool DependsOn(ElementId id) => Family.Id == id || base.DependsOn(id);
    }
}
