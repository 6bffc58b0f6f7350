/*
 * Two Revit selection filters limit picking to elements whose category id matches one of three
 * fixed values. The first checks elements in the host document and rejects every reference. The
 * second accepts every element and applies the category check to references into linked documents,
 * going through the link instance.
 */
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB;


namespace MelreRa
{
    public class CommunSelectionFilter : ISelectionFilter
    {
        public bool AllowElement(Element element)
        {
            // ID категорий (параметр BuiltInCategory: коммуникации, трубы, воздуховоды)
            if (element.Category != null)
                if (element.Category.Id.Value == -2008130 || element.Category.Id.Value == -2008044 || element.Category.Id.Value == -2008000)
                    return true;
            return false;
        }
        public bool AllowReference(Reference refer, XYZ point) { return false; }
    }

    public class CommunSelectionFilterLink : ISelectionFilter
    {
        /// <summary>
        /// Host document kept so that AllowReference can resolve the picked link instance.
        /// </summary>
        private Document doc = null;

        public CommunSelectionFilterLink(Document document)
        {
            doc = document;
        }

        public bool AllowElement(Element element)
        {
            return true;
        }
        /// <summary>
        /// The reference is resolved in the host document to a link instance, and that link's
        /// document then yields the element by LinkedElementId; its category id is compared with
        /// the same three values as the host filter.
        /// </summary>
        public bool AllowReference(Reference refer, XYZ point)
        {
            RevitLinkInstance linkInstance = doc.GetElement(refer) as RevitLinkInstance;
            Document docLink = linkInstance.GetLinkDocument();
            Element e = docLink.GetElement(refer.LinkedElementId);
            // ID категорий (параметр BuiltInCategory: коммуникации, трубы, воздуховоды)
            if (e.Category.Id.Value == -2008130 || e.Category.Id.Value == -2008044 || e.Category.Id.Value == -2008000)
            {
                return true;
            }
            return false;
        }
    }
}
