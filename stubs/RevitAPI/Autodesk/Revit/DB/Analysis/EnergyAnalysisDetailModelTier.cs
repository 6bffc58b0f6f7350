// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Analysis.EnergyAnalysisDetailModelTier (части лишь подключают это пространство имён).
namespace Autodesk.Revit.DB.Analysis
{
    public enum EnergyAnalysisDetailModelTier { NotComputed, Final, FirstLevelBoundaries, SecondLevelBoundaries }
}
