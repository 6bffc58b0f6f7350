// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.RevitLinkOptions.
namespace Autodesk.Revit.DB
{
    public class RevitLinkOptions
    {
        public RevitLinkOptions(bool relative) { IsRelative = relative; }
        public RevitLinkOptions(bool relative, WorksetConfiguration config) : this(relative) { this.config = config; }
        public bool IsRelative { get; set; }
        WorksetConfiguration config;
        public WorksetConfiguration GetWorksetConfiguration() => config;
        public void SetWorksetConfiguration(WorksetConfiguration config) => this.config = config;
    }
}
