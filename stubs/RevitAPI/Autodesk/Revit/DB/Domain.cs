// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Domain.
namespace Autodesk.Revit.DB
{
    public enum Domain { DomainUndefined, DomainHvac, DomainElectrical, DomainPiping, DomainCableTrayConduit }
}
