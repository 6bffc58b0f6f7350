/*
 * Holds a Revit element together with a list of its parameters; the two-argument constructor sets
 * both, and the empty one leaves both null until assigned.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.UI;
using System.Collections.Generic;


namespace MelreRa
{
    public class ElementParametersInfo
    {
        public Element el { get; set; }
        public List<Parameter> ListParameters { get; set; }
        public ElementParametersInfo(Element el, List<Parameter> ListParameters)
        {
            this.el = el;
            this.ListParameters = ListParameters;
        }
        public ElementParametersInfo()
        {

        }
    }
}
