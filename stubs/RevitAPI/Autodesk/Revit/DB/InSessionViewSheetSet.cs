// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.InSessionViewSheetSet.
namespace Autodesk.Revit.DB
{
    // Несохранённый набор листов текущего сеанса
    public class InSessionViewSheetSet : IViewSheetSet
    {
        public ViewSet Views { get; set; } = new ViewSet();
    }
}
