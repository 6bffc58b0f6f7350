using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using System.Collections.Generic;

namespace LannoVo
{
    /// <summary>
    /// TypeSelectionFilter filters the selection on the user specifying class types.
    /// </summary>
    public class TypeSelectionFilter : ISelectionFilter
    {
        /// <summary>
        /// The caller's list is kept by reference, not copied, so changes made to it after
        /// construction change what can be picked.
        /// </summary>
        private readonly List<System.Type> typeList;
        /// <summary>
        /// Construct the class filter.
        /// </summary>
        /// <param name="TypeList">List of type to be filtered on</param>
        public TypeSelectionFilter(List<System.Type> TypeList)
        {
            typeList = TypeList;
        }
        /// <summary>
        /// Allow the element to be selected if its type is present in the filter list.
        /// </summary>
        /// <param name="elem">Candidate element</param>
        /// <returns>True if allowed</returns>
        public bool AllowElement(Element elem)
        {
            // IsInstanceOfType also accepts subclasses of a listed type. An empty list rejects
            // every element, and a null element never matches.
            foreach (System.Type type in typeList)
            {
                if (type.IsInstanceOfType(elem))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Allow a reference to be selected.
        /// </summary>
        /// <param name="reference">Candidate reference</param>
        /// <param name="position">Position on candidate reference</param>
        /// <returns>True if allowed</returns>
        public bool AllowReference(Reference reference, XYZ position)
        {
            // References are never restricted, so only AllowElement limits the selection.
            return true;
        }
    }
}
