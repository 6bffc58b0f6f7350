// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.MEPModel.
namespace Autodesk.Revit.DB
{
    public class MEPModel
    {
        public ConnectorManager ConnectorManager { get; set; } = new ConnectorManager();
    }
}
