// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Visual.Asset (части лишь подключают это пространство имён).
namespace Autodesk.Revit.DB.Visual
{
    public class Asset
    {
    }
}
