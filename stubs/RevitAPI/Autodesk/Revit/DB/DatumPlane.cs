// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DatumPlane.
namespace Autodesk.Revit.DB
{
    public class DatumPlane : Element
    {
        public DatumPlane(Document document) : base(document) { }
        readonly System.Collections.Generic.Dictionary<string, DatumExtentType> extents = new System.Collections.Generic.Dictionary<string, DatumExtentType>();
        public void SetDatumExtentType(DatumEnds datumEnd, View view, DatumExtentType extentType) => extents[datumEnd + ":" + view.Id] = extentType;
    }
}
