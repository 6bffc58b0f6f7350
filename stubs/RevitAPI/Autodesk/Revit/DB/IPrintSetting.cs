// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.IPrintSetting.
namespace Autodesk.Revit.DB
{
    public interface IPrintSetting
    {
        PrintParameters PrintParameters { get; }
    }
}
