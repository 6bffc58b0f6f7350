using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace LannoVo
{
    /// <summary>
    /// Пользовательские кнопки: размещение типа семейства, заданного в настройках кнопки
    /// </summary>
    public static class CustomButton
    {
        public static void StandFamily(Document doc, UIDocument uidoc, string familyName, string typeName)
        {
            FamilySymbol symbol = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>()
                .FirstOrDefault(x => x.Family.Name == familyName && x.Name == typeName);
            if (symbol == null)
            {
                TaskDialog.Show(TR.GT("Внимание!"), TR.GT("Семейство не найдено. Выберите семейство и типоразмер в настройках кнопки") + ": " + familyName + " / " + typeName);
                return;
            }
            if (!symbol.IsActive)
            {
                using (Transaction t = new Transaction(doc))
                {
                    t.Start("LannoVo" + TR.GT(" Активация типоразмера"));
                    symbol.Activate();
                    t.Commit();
                }
            }
            try
            {
                uidoc.PromptForFamilyInstancePlacement(symbol);
            }
            // размещение заканчивается по Esc
            catch (Autodesk.Revit.Exceptions.OperationCanceledException) { }
        }
    }
}
