// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.ExternalCommandData.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application) { Application = application; }
        public UIApplication Application { get; set; }
        public View View => Application.ActiveUIDocument?.Document.ActiveView;
    }
}
