// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.PostableCommand.
namespace Autodesk.Revit.UI
{
    public enum PostableCommand { Close, ExitRevit, FittingGraphics, ThreeDView, ZoomToFit }
}
