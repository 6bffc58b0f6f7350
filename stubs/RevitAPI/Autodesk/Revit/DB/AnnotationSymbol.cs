// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.AnnotationSymbol.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class AnnotationSymbol : FamilyInstance
    {
        public AnnotationSymbol(Document document, FamilySymbol symbol) : base(document, symbol) { }
        readonly List<Leader> leaders = new List<Leader>();
        public AnnotationSymbolType AnnotationSymbolType => Symbol as AnnotationSymbolType;
        public IList<Leader> GetLeaders() => leaders.ToList();
        public void addLeader() => leaders.Add(new Leader { Anchor = (Location as LocationPoint)?.Point ?? XYZ.Zero, End = (Location as LocationPoint)?.Point ?? XYZ.Zero });
        public void removeLeader() { if (leaders.Count > 0) leaders.RemoveAt(leaders.Count - 1); }
    }
}
