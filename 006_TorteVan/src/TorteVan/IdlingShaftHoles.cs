using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;
using System.Collections.Generic;

namespace TorteVan
{
    /// <summary>
    /// Синхронизация шахты в простое Revit: отверстие, заданное в holeInfoClass (созданная или изменённая шахта),
    /// передаёт своё положение в плане, размеры (при syncSizes) и текстовые параметры остальным отверстиям шахты
    /// </summary>
    public static class IdlingShaftHoles
    {
        public static HoleInfoClass holeInfoClass;
        public static bool syncSizes;
        public static string workuser;
        public static List<string> ListDescriptions = new List<string>();

        /// <summary>
        /// Подписка на Idling один раз за сеанс
        /// </summary>
        public static void Subscribe(UIApplication uiapp)
        {
            uiapp.Idling -= OnIdling;
            uiapp.Idling += OnIdling;
        }

        public static void OnIdling(object sender, IdlingEventArgs e)
        {
            if (holeInfoClass == null) return;
            if (!holeInfoClass.hole.IsValidObject)
            {
                holeInfoClass = null;
                return;
            }
            using (Transaction t = new Transaction(holeInfoClass.hole.Document))
            {
                t.Start("TorteVan" + TR.GT(" Синхронизация шахты"));
                HelperCopyByLevels.SyncHoles(holeInfoClass);
                t.Commit();
            }
        }
    }
}
