// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ACADVersion.
namespace Autodesk.Revit.DB
{
    public enum ACADVersion { Default, R2000, R2004, R2007, R2010, R2013, R2018 }
}
