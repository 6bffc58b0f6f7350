using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace LannoVo
{
    /// <summary>
    /// Информация о коллизии
    /// </summary>
    public class ClashInfo
    {
        /// <summary>
        /// Координаты коллизии
        /// </summary>
        public string point { get; set; }

        /// <summary>
        /// Путь к изображению
        /// </summary>
        public string pathImage { get; set; }

        /// <summary>
        /// Статус коллизии
        /// </summary>
        public string status { get; set; }

        /// <summary>
        /// Имя файла
        /// </summary>
        public string nameFile { get; set; }

        /// <summary>
        /// Уровень
        /// </summary>
        public Level level { get; set; }

        /// <summary>
        /// Расстояние
        /// </summary>
        public double distance { get; set; }

        /// <summary>
        /// Точность (заданная в конкурс докум.)
        /// </summary>
        public double tolerance { get; set; }

        /// <summary>
        /// Номер коллизии в NW
        /// </summary>
        public string numberNavis { get; set; }

        /// <summary>
        /// Идентификаторы элементов
        /// </summary>
        public List<string> ElementIds { get; set; } = new List<string>();

        /// <summary>
        /// Категории элементов
        /// </summary>
        public List<string> ElementCats { get; set; } = new List<string>();

        /// <summary>
        /// Файлы моделей, где лежат элементы
        /// </summary>
        public List<string> Models { get; set; }
    }
}
