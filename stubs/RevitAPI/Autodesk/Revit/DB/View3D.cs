// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.View3D.
namespace Autodesk.Revit.DB
{
    public class View3D : View
    {
        BoundingBoxXYZ sectionBox = new BoundingBoxXYZ();
        public View3D(Document document) : base(document, ViewType.ThreeD) { ViewDirection = new XYZ(-1, 1, -1).Normalize(); UpDirection = new XYZ(1, -1, 2).Normalize(); }
        public bool IsSectionBoxActive { get; set; }
        public BoundingBoxXYZ GetSectionBox() => new BoundingBoxXYZ(sectionBox.Min, sectionBox.Max) { Transform = sectionBox.Transform };
        public void SetSectionBox(BoundingBoxXYZ boundingBoxXYZ) { sectionBox = boundingBoxXYZ; IsSectionBoxActive = true; }
        public static View3D CreateIsometric(Document document, ElementId viewFamilyTypeId)
        {
            View3D v = new View3D(document) { Name = "{3D}" };
            v.ChangeTypeId(viewFamilyTypeId);
            return v;
        }
    }
}
