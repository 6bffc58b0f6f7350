// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.VerticalAlignmentStyle.
namespace Autodesk.Revit.DB
{
    public enum VerticalAlignmentStyle { Top = 8, Middle = 16, Bottom = 32 }
}
