/*
 * Two selection filters limit picking to rooms. One checks host-model elements by type. The other
 * resolves a picked reference through its link instance to the element inside the linked document.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.UI;

namespace BriraRel
{
    public class RoomSelectionFilterInModel : ISelectionFilter
    {
        Document doc = null;
        public RoomSelectionFilterInModel (Document document)
        {
            doc = document;
        }
        public bool AllowElement(Element element)
        {
            if (element is Room)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Rejects every reference, so in the host model only AllowElement decides.
        /// </summary>
        public bool AllowReference(Reference refer, XYZ point)
        {
            return false;
        }
    }

    public class RoomSelectionFilterInLink : ISelectionFilter
    {
        Document doc = null;
        public RoomSelectionFilterInLink(Document document)
        {
            doc = document;
        }
        /// <summary>
        /// Passes every element, so the room test happens in AllowReference.
        /// </summary>
        public bool AllowElement(Element element)
        {
            return true;
        }

        public bool AllowReference(Reference refer, XYZ point)
        {
            // The reference's own id gives the link instance in the host document. LinkedElementId
            // then finds the element in that link's document.
            RevitLinkInstance selected = doc.GetElement(refer) as RevitLinkInstance;
            Document l = selected.GetLinkDocument();
            Element r = l.GetElement(refer.LinkedElementId);
            if (r is Room)
                return true;
            else
                return false;
        }
    }
}
