// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.InternalDefinition.
namespace Autodesk.Revit.DB
{
    public class InternalDefinition : Definition
    {
        public InternalDefinition(string name, ForgeTypeId dataType) : base(name, dataType) { }
        public BuiltInParameter BuiltInParameter { get; set; } = BuiltInParameter.INVALID;
        public bool VariesAcrossGroups { get; private set; }
        public bool Visible { get; set; } = true;
        public ForgeTypeId GetParameterTypeId() => BuiltInParameter == BuiltInParameter.INVALID ? new ForgeTypeId() : new ForgeTypeId("autodesk.revit.parameter:" + BuiltInParameter + "-1.0.0");
        public void SetAllowVaryBetweenGroups(Document document, bool allowVaryBetweenGroups) => VariesAcrossGroups = allowVaryBetweenGroups;
    }
}
