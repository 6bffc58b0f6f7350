// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FamilyType.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class FamilyType
    {
        internal Dictionary<ElementId, object> values = new Dictionary<ElementId, object>();
        internal FamilyType(string name) { Name = name; }
        public string Name { get; internal set; }
        public bool HasValue(FamilyParameter familyParameter) => values.ContainsKey(familyParameter.Id);
        public string AsString(FamilyParameter familyParameter) => Get(familyParameter) as string;
        public int? AsInteger(FamilyParameter familyParameter) => Get(familyParameter) as int?;
        public double? AsDouble(FamilyParameter familyParameter) => Get(familyParameter) as double?;
        public ElementId AsElementId(FamilyParameter familyParameter) => Get(familyParameter) as ElementId;
        public string AsValueString(FamilyParameter familyParameter) => System.Convert.ToString(Get(familyParameter), System.Globalization.CultureInfo.CurrentCulture);
        object Get(FamilyParameter p) => values.TryGetValue(p.Id, out object v) ? v : null;
    }
}
