// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ModelPathUtils.
namespace Autodesk.Revit.DB
{
    public static class ModelPathUtils
    {
        public static ModelPath ConvertUserVisiblePathToModelPath(string strPath) => new ModelPath(strPath ?? "");
        public static string ConvertModelPathToUserVisiblePath(ModelPath path) => path.Path;
    }
}
