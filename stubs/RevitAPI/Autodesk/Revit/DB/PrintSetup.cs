// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.PrintSetup.
namespace Autodesk.Revit.DB
{
    public class PrintSetup
    {
        public IPrintSetting CurrentPrintSetting { get; set; } = new InSessionPrintSetting();
        public bool SaveAs(string newName) => true;
        public bool Save() => true;
        public bool Delete() => true;
    }
}
