using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace LannoVo
{
    public static class UpdateDetailForUpdater
    {
        /// <summary>
        /// Список ВНУТРЕННИХ выносных линий сварки
        /// </summary>
        public static List<DetailLine> ListWorkElem = new List<DetailLine>();

    }
}
