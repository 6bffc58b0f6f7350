// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.PaperSizeSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class PaperSizeSet : IEnumerable
    {
        readonly List<PaperSize> items = new List<PaperSize>();
        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public void Insert(PaperSize item) => items.Add(item);
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
