// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Definition.
namespace Autodesk.Revit.DB
{
    public abstract class Definition
    {
        readonly ForgeTypeId dataType;
        protected Definition(string name, ForgeTypeId dataType) { Name = name; this.dataType = dataType ?? new ForgeTypeId(); }
        public string Name { get; }
        public ForgeTypeId GetDataType() => dataType;
        public ForgeTypeId GetGroupTypeId() => GroupTypeId ?? new ForgeTypeId();
        public ForgeTypeId GroupTypeId { get; set; }
        // Группа по старому перечислению - та же группа, что GroupTypeId
        public BuiltInParameterGroup ParameterGroup { get => ParameterUtils.GetBuiltInParameterGroup(GroupTypeId); set => GroupTypeId = ParameterUtils.GetParameterGroupTypeId(value); }
    }
}
