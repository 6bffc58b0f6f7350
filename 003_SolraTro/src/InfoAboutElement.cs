/*
 * Pairs a Revit element with an IFC class name; both stay publicly settable after construction.
 */
using Autodesk.Revit.DB;

namespace SolraTro
{
    /// <summary>
    /// Класс с информацией о элементе
    /// </summary>
    public class InfoAboutElement
    {
        public Element el { get; set; }
        public string IFCClass { get; set; }       
        /// <summary>
        /// Stores both arguments as given, without null or format checks.
        /// </summary>
        public InfoAboutElement(Element el, string IFCClass)
        {
            this.el = el;
            this.IFCClass = IFCClass;
        }
    }
}
