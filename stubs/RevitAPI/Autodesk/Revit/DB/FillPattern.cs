// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FillPattern.
namespace Autodesk.Revit.DB
{
    public class FillPattern
    {
        public FillPattern(string name, FillPatternTarget target, FillPatternHostOrientation hostOrientation) { Name = name; Target = target; HostOrientation = hostOrientation; }
        public string Name { get; set; }
        public FillPatternTarget Target { get; set; }
        public FillPatternHostOrientation HostOrientation { get; set; }
        public bool IsSolidFill { get; set; }
    }
}
