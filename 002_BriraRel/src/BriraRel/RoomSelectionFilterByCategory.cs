/*
 * Restricts interactive picks to room elements through a Revit selection filter, and defines three
 * plain data holders. PointsInfo pairs two points with a distance, MappingWallType pairs a name
 * string with an element, and MappingFloorCeilingType pairs a name, a FloorCeilig value and a type
 * element.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace BriraRel
{
    public class RoomSelectionFilter : ISelectionFilter
    {
        Document doc = null;

        public RoomSelectionFilter(Document document)
        {
            doc = document;
        }

        public bool AllowElement(Element element)
        {

            // Elements without a category are rejected before the Id comparison. Only the Rooms
            // built-in category passes.
            if (element.Category != null && element.Category.Id == new ElementId(BuiltInCategory.OST_Rooms))
            {
                // element is a member of the category to select
                return true;
            }
            else
                return false;
        }

        public bool AllowReference(Reference reference, XYZ point)
        {
            // Every reference-level pick is refused, so only whole elements that pass AllowElement
            // can be selected.
            return false;
        }
    }

    public class PointsInfo
    {
        public XYZ p1 { get; set; }
        public XYZ p2 { get; set; }
        /// <summary>
        /// The constructor stores distance as given and does not compute it from p1 and p2.
        /// </summary>
        public double distance { get; set; }

        public PointsInfo(XYZ p1, XYZ p2, double distance)
        {
            this.p1 = p1;
            this.p2 = p2;
            this.distance = distance;
        }
    }

    public class MappingWallType
    {
        public MappingWallType(string val, Element el)
        {
            // The string argument goes to wallTypeblackName and the element to wallTypeWhite.
            wallTypeWhite = el;
            wallTypeblackName = val;
            
        }
        public string wallTypeblackName { get; set; }
        public Element wallTypeWhite { get; set; }
    }

    public class MappingFloorCeilingType
    {
        public MappingFloorCeilingType(string name, FloorCeilig family, Element elType)
        {
            this.name = name;
            this.family = family;
            this.elType = elType;

        }
        public string name { get;set; }
        public FloorCeilig family { get; set; }
        public Element elType { get; set; }
    }
}
