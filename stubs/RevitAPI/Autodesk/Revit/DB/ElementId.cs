// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ElementId.
using System;

namespace Autodesk.Revit.DB
{
    public class ElementId : IEquatable<ElementId>, IComparable<ElementId>
    {
        public ElementId(int id) { Value = id; }
        public ElementId(long id) { Value = id; }
        public ElementId(BuiltInCategory id) { Value = (long)id; }
        public ElementId(BuiltInParameter id) { Value = (long)id; }
        public long Value { get; }
        public int IntegerValue => (int)Value;
        public static ElementId InvalidElementId => new ElementId(-1);
        public bool Equals(ElementId other) => !(other is null) && other.Value == Value;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => Value.GetHashCode();
        public int CompareTo(ElementId other) => Value.CompareTo(other.Value);
        public int Compare(ElementId id) => CompareTo(id);
        public override string ToString() => Value.ToString();
        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
        public static bool operator <(ElementId a, ElementId b) => a.Value < b.Value;
        public static bool operator >(ElementId a, ElementId b) => a.Value > b.Value;
        public static bool operator <=(ElementId a, ElementId b) => a.Value <= b.Value;
        public static bool operator >=(ElementId a, ElementId b) => a.Value >= b.Value;
    }
}
