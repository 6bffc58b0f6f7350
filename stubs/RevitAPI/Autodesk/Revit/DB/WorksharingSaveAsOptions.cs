// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.WorksharingSaveAsOptions.
namespace Autodesk.Revit.DB
{
    public class WorksharingSaveAsOptions
    {
        public bool SaveAsCentral { get; set; }
    }
}
