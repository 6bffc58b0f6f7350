// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.SplitButtonData.
namespace Autodesk.Revit.UI
{
    public class SplitButtonData : PulldownButtonData
    {
        public SplitButtonData(string name, string text) : base(name, text) { }
    }
}
