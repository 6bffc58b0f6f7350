// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ConnectorManager.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ConnectorManager
    {
        public ConnectorSet Connectors { get; } = new ConnectorSet();
        public Connector Lookup(int index) => Connectors.Cast<Connector>().FirstOrDefault(c => c.Id == index);
    }
}
