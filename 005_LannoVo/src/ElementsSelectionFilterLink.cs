using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace LannoVo
{
    /// <summary>
    /// Выбор элементов в связях документа: экземпляр связи, а в нём элемент с категорией (не тип)
    /// </summary>
    public class ElementsSelectionFilterLink : ISelectionFilter
    {
        private readonly Document doc;

        public ElementsSelectionFilterLink(Document doc)
        {
            this.doc = doc;
        }

        public bool AllowElement(Element elem)
        {
            return elem is RevitLinkInstance;
        }

        public bool AllowReference(Reference reference, XYZ position)
        {
            Document linkDoc = (doc.GetElement(reference.ElementId) as RevitLinkInstance)?.GetLinkDocument();
            Element el = linkDoc?.GetElement(reference.LinkedElementId);
            return el != null && el.Category != null && !(el is ElementType);
        }
    }
}
