// Заглушка (stand-in) BrightIdeasSoftware.CellEditEventHandler
namespace BrightIdeasSoftware
{
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);
}
