// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.RevitLinkType.
namespace Autodesk.Revit.DB
{
    public class RevitLinkType : ElementType
    {
        public RevitLinkType(Document document) : base(document) { Category = Category.GetCategory(document, BuiltInCategory.OST_RvtLinks); }
        public bool IsLoaded { get; private set; } = true;
        public AttachmentType AttachmentType { get; set; } = AttachmentType.Overlay;
        public ElementId ParentId { get; set; } = ElementId.InvalidElementId;
        public ModelPath Path { get; set; }
        public ElementId GetParentId() => ParentId;
        public LinkLoadResult LoadFrom(ModelPath path, WorksetConfiguration config) { Path = path; return Reload(); }
        // Связь с файлом: тип связи с именем файла (содержимое файла заглушка не читает); файла нет - FileNotFoundException, как в Revit
        public static LinkLoadResult Create(Document document, ModelPath path, RevitLinkOptions options)
        {
            string file = ModelPathUtils.ConvertModelPathToUserVisiblePath(path);
            if (!System.IO.File.Exists(file)) throw new System.IO.FileNotFoundException(file, file);
            RevitLinkType t = new RevitLinkType(document) { Name = System.IO.Path.GetFileName(file.Replace('\\', '/')), Path = path };
            // рабочий набор связи (Id набора числом)
            new Parameter(t, BuiltInParameter.ELEM_PARTITION_PARAM, StorageType.Integer);
            return new LinkLoadResult { ElementId = t.Id };
        }
        public void Unload(ISaveSharedCoordinatesCallback callback) => IsLoaded = false;
        public LinkLoadResult Reload() { IsLoaded = true; return new LinkLoadResult { ElementId = Id }; }
    }
}
