/*
 * Carries one parameter reading: the constructor used fills exactly one of s, d, i or elId,
 * leaving the others at their defaults, plus the display text in value and the source Parameter in
 * par.
 */
using Autodesk.Revit.DB;

namespace LannoVo
{
    public class ParametersValue
    {
        public Parameter par;
        public string s { get; set; }
        public double d { get; set; }
        public int i { get; set; }
        public ElementId elId { get; set; }
        public string value { get; set; }
        public ParametersValue(string s, string value, Parameter par)
        { this.s = s; this.value = value; this.par = par; }
        public ParametersValue(double d, string value, Parameter par)
         { this.d =d; this.value = value; this.par = par; }
        public ParametersValue(int i, string value, Parameter par)
         { this.i = i; this.value = value; this.par = par; }
        public ParametersValue(ElementId elId, string value, Parameter par)
        { this.elId = elId; this.value = value; this.par = par; }
    }
}
