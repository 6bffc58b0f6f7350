// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.PulldownButtonData.
namespace Autodesk.Revit.UI
{
    public class PulldownButtonData : ButtonData
    {
        public PulldownButtonData(string name, string text) : base(name, text) { }
    }
}
