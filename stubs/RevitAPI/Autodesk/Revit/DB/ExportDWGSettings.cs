// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ExportDWGSettings.
namespace Autodesk.Revit.DB
{
    public class ExportDWGSettings : Element
    {
        public ExportDWGSettings(Document document) : base(document) { }
        DWGExportOptions options = new DWGExportOptions();
        public DWGExportOptions GetDWGExportOptions() => options;
        public static ExportDWGSettings Create(Document document, string name) => new ExportDWGSettings(document) { Name = name };
        public static ExportDWGSettings Create(Document document, string name, DWGExportOptions options) => new ExportDWGSettings(document) { Name = name, options = options };
        // Общие настройки AutoCAD (например, DXF): настройка DWG получает их видимость слоёв и версию по умолчанию
        public static ExportDWGSettings Create(Document document, string name, ACADExportOptions options) => new ExportDWGSettings(document) { Name = name };
    }
}
