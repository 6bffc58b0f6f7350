using Autodesk.Revit.DB;
using System.Windows.Media.Media3D;

namespace BriraRel
{
    /// <summary>
    /// Holds one finishing element together with the number, name and area of its room, its phase,
    /// category, type and section.
    /// </summary>
    public class InfoFinishing
    {
        /// <summary>
        /// Стены
        /// </summary>
        public Element el { get; set; }

        /// <summary>
        /// Идентификатор элемента области
        /// </summary>
        public ElementId elId { get; set; }

        /// <summary>
        /// Номер помещения
        /// </summary>
        public string numberRoom { get; set; }

        /// <summary>
        /// Площадь помещения
        /// </summary>
        public double area { get; set; }

        /// <summary>
        /// Имя помещения
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Стадия
        /// </summary>
        public ElementId phase { get; set; }

        /// <summary>
        /// Название категории
        /// </summary>
        public string categoryName { get; set; }

        /// <summary>
        /// Тип элемента
        /// </summary>
        public Element elType { get; set; }

        /// <summary>
        /// Секция
        /// </summary>
        public string section { get; set; } 

        /// <summary>
        /// Конструктор
        /// </summary>
        /// <param name="el">Стены</param>
        /// <param name="elId">Идентификатор элемента области</param>
        /// <param name="numberRoom">Номер помещения</param>
        /// <param name="area">Площадь помещения</param>
        /// <param name="name">Имя помещения</param>
        /// <param name="phase">Стадия</param>
        /// <param name="categoryName">Название категории</param>
        /// <param name="elType">Тип элемента</param>
        /// <param name="section">Секция</param>
        public InfoFinishing(Element el, ElementId elId, string numberRoom, double area, string name, ElementId phase, string categoryName, Element elType, string section)
        {
            this.el = el;
            this.elId = elId;
            this.numberRoom = numberRoom;
            // The incoming area is taken as square feet, the Revit internal unit. Multiplying by
            // 304.8² mm² per ft² and dividing by 1,000,000 gives square metres, e.g. 10 ft² ×
            // 92,903.04 / 1,000,000 ≈ 0.929 m².
            this.area = area* 304.8 * 304.8 / 1000000;
            this.name = name;
            this.phase = phase;
            this.categoryName = categoryName;
            this.elType = elType;
            this.section = section;
        }
    }
}
