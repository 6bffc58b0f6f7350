// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ReferenceWithContext.
namespace Autodesk.Revit.DB
{
    public class ReferenceWithContext
    {
        readonly Reference reference;
        internal ReferenceWithContext(Reference reference, double proximity) { this.reference = reference; Proximity = proximity; }
        public double Proximity { get; }
        public Reference GetReference() => reference;
    }
}
