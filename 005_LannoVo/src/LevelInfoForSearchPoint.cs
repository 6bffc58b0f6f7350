using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace LannoVo
{
    /// <summary>
    /// Информация об уровне, необходимая для поиска коллизии на уровне
    /// </summary>
    public class LevelInfoForSearchPoint
    {
        /// <summary>
        /// Уровень
        /// </summary>
        public Level level { get; set; }

        /// <summary>
        /// Отметка уровня
        /// </summary>
        public double levelElevation { get; set; }

        /// <summary>
        /// Конструктор
        /// </summary>
        public LevelInfoForSearchPoint(Level level, double levelElevation)
        {
            // Both values are stored as given; the elevation is not checked against the level.
            this.level = level;
            this.levelElevation = levelElevation;
        }

        /// <summary>
        /// Все уровни документа по возрастанию отметки
        /// </summary>
        public static List<LevelInfoForSearchPoint> GetAllInfosLevels(Document doc)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>()
                .Select(x => new LevelInfoForSearchPoint(x, x.ProjectElevation))
                .OrderBy(x => x.levelElevation).ToList();
        }

        /// <summary>
        /// Уровень точки: ближайший уровень не выше точки, а для точки ниже всех уровней - самый нижний
        /// </summary>
        public static Level GetLevel(XYZ point, List<LevelInfoForSearchPoint> AllLevelsInfo)
        {
            List<LevelInfoForSearchPoint> levels = AllLevelsInfo.OrderBy(x => x.levelElevation).ToList();
            LevelInfoForSearchPoint lev = levels.LastOrDefault(x => x.levelElevation <= point.Z + 1e-6) ?? levels.FirstOrDefault();
            return lev?.level;
        }
    }
}
