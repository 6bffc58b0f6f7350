// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ImageTypeOptions.
namespace Autodesk.Revit.DB
{
    public class ImageTypeOptions
    {
        public ImageTypeOptions(string path, bool useRelativePath, ImageTypeSource sourceType) { Path = path; SourceType = sourceType; }
        public string Path { get; set; }
        public ImageTypeSource SourceType { get; set; }
    }
}
