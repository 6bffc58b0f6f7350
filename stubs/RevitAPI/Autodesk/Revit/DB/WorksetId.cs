// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.WorksetId.
namespace Autodesk.Revit.DB
{
    public class WorksetId
    {
        public WorksetId(int id) { IntegerValue = id; }
        public int IntegerValue { get; }
        public static WorksetId InvalidWorksetId => new WorksetId(-1);
        public override bool Equals(object obj) => obj is WorksetId o && o.IntegerValue == IntegerValue;
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString();
        public static bool operator ==(WorksetId a, WorksetId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(WorksetId a, WorksetId b) => !(a == b);
    }
}
