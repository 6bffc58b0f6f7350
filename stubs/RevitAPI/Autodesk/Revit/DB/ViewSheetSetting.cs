// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewSheetSetting.
namespace Autodesk.Revit.DB
{
    public class ViewSheetSetting
    {
        public bool SaveAs(string newName) => true;
        public bool Save() => true;
        public bool Delete() => true;
    }
}
