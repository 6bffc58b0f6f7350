// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.MaterialFunctionAssignment.
namespace Autodesk.Revit.DB
{
    public enum MaterialFunctionAssignment { None, Structure, Substrate, Insulation, Finish1, Finish2, Membrane, StructuralDeck }
}
