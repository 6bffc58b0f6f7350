// Заглушка (stand-in) типа Revit API Autodesk.Revit.Creation.FamilyItemFactory.
namespace Autodesk.Revit.Creation
{
    public class FamilyItemFactory : ItemFactoryBase
    {
        internal FamilyItemFactory(Autodesk.Revit.DB.Document document) : base(document) { }
    }
}
