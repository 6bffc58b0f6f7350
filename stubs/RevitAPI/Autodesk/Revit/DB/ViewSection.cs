// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewSection.
namespace Autodesk.Revit.DB
{
    public class ViewSection : View
    {
        public ViewSection(Document document, ViewType viewType) : base(document, viewType) { }
        // Разрез по рамке: начало и направления вида - из преобразования рамки (BasisZ - к наблюдателю)
        public static ViewSection CreateSection(Document document, ElementId viewFamilyTypeId, BoundingBoxXYZ sectionBox)
        {
            ViewSection v = new ViewSection(document, ViewType.Section) { CropBox = sectionBox, CropBoxActive = true, Origin = sectionBox.Transform.Origin, ViewDirection = sectionBox.Transform.BasisZ, UpDirection = sectionBox.Transform.BasisY };
            v.ChangeTypeId(viewFamilyTypeId);
            v.Name = "Разрез " + v.Id;
            return v;
        }
    }
}
