// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.CopyPasteOptions.
namespace Autodesk.Revit.DB
{
    public class CopyPasteOptions
    {
        internal IDuplicateTypeNamesHandler handler;
        public void SetDuplicateTypeNamesHandler(IDuplicateTypeNamesHandler handler) => this.handler = handler;
    }
}
