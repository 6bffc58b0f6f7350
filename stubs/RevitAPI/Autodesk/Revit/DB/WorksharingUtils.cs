// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.WorksharingUtils.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public static class WorksharingUtils
    {
        // Рабочие наборы файла на диске заглушка не читает: список пуст
        public static IList<WorksetPreview> GetUserWorksetInfo(ModelPath path) => new List<WorksetPreview>();
        public static RelinquishedItems RelinquishOwnership(Document document, RelinquishOptions generalCategories, TransactWithCentralOptions options) => new RelinquishedItems();
    }
}
