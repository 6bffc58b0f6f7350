// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ImageType.
namespace Autodesk.Revit.DB
{
    public class ImageType : ElementType
    {
        public ImageType(Document document) : base(document) { }
        public string Path { get; set; } = "";
        public static ImageType Create(Document document, ImageTypeOptions options) => new ImageType(document) { Path = options.Path, Name = System.IO.Path.GetFileName(options.Path) };
    }
}
