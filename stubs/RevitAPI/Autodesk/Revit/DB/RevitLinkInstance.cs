// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.RevitLinkInstance.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class RevitLinkInstance : Instance
    {
        public RevitLinkInstance(Document document, Document linkDocument) : base(document)
        {
            this.linkDocument = linkDocument;
            Category = Category.GetCategory(document, BuiltInCategory.OST_RvtLinks);
            if (linkDocument != null) linkDocument.IsLinked = true;
        }
        readonly Document linkDocument;
        public Document GetLinkDocument() => linkDocument;
        public static RevitLinkInstance Create(Document document, ElementId revitLinkTypeId, ImportPlacement placement)
        {
            RevitLinkInstance i = new RevitLinkInstance(document, Open(document, (document.GetElement(revitLinkTypeId) as RevitLinkType)?.Path)) { Name = document.GetElement(revitLinkTypeId).Name };
            i.ChangeTypeId(revitLinkTypeId);
            new Parameter(i, BuiltInParameter.ELEM_PARTITION_PARAM, StorageType.Integer);
            return i;
        }
        // Документ связи - документ по пути типа связи: уже загруженный как связь или открытый из файла;
        // файла нет - связь не загружена (документа нет)
        static Document Open(Document host, ModelPath path)
        {
            string file = path == null ? "" : ModelPathUtils.ConvertModelPathToUserVisiblePath(path);
            if (file.Length == 0) return null;
            return host.Application.Documents.Cast<Document>().FirstOrDefault(d => d.IsLinked && d.PathName == file)
                ?? (System.IO.File.Exists(file) ? host.Application.OpenDocumentFile(file) : null);
        }
    }
}
