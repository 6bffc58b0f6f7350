// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ParameterValueProvider.
namespace Autodesk.Revit.DB
{
    public class ParameterValueProvider
    {
        public ParameterValueProvider(ElementId parameter) { Parameter = parameter; }
        public ElementId Parameter { get; set; }
    }
}
