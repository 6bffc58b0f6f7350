// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.RevitLinkInstance.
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
            RevitLinkInstance i = new RevitLinkInstance(document, null) { Name = document.GetElement(revitLinkTypeId).Name };
            i.ChangeTypeId(revitLinkTypeId);
            new Parameter(i, BuiltInParameter.ELEM_PARTITION_PARAM, StorageType.Integer);
            return i;
        }
    }
}
