using Autodesk.Revit.DB;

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
    }
}
