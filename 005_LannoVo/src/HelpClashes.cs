using System.Collections.Generic;

using Autodesk.Revit.DB;

namespace LannoVo
{
    /// <summary>
    /// Вспомогательный класс для методов с совмещением элементов
    /// </summary>
    public static class HelpClashes
    {
        /// <summary>
        /// Метод для получения точки по строковым координатам
        /// </summary>
        /// <param name="coord"> Строковые координаты </param>
        /// <returns></returns>
        public static XYZ GetPoint(string coord)
        {
            // Coordinates are split on ';' first. Only when that gives fewer than two parts is ','
            // used, so "1.5;2;3" and "1.5,2,3" both work. A comma-separated string that also uses
            // decimal commas splits into too many parts.
            string[] mm = coord.Split(';');
            if (mm.Length < 2) mm = coord.Split(',');

            // Any comma left in a part is read as a decimal point under the invariant culture, so
            // "1,5" gives 1.5 in any locale. Fewer than three parts throws
            // IndexOutOfRangeException.
            double x = System.Convert.ToDouble(mm[0].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
            double y = System.Convert.ToDouble(mm[1].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
            double z = System.Convert.ToDouble(mm[2].Replace(",", "."), System.Globalization.CultureInfo.InvariantCulture);
            XYZ result = new XYZ( x,  y,  z);
            return result;
        }

        /// <summary>
        /// Метод, позволяющий получить базовую точку проекта (или точку съемки, если ее нет)
        /// </summary>
        /// <param name="_doc"> Документ </param>
        /// <returns></returns>
        public static Element getBTP(Document _doc)
        {
            //Ищем базовую точку проекта
            IList<Element> listBasePoints = new FilteredElementCollector(_doc).OfClass(typeof(BasePoint)).ToElements();

            Element basePointsProject = null;

            // The first category id is searched first. The second is tried only when no element
            // has the first, and null is returned when neither is found.
            foreach (Element el in listBasePoints)
            {
                if (el.Category.Id.Value == -2001271)
                {
                    basePointsProject = el;
                    break;
                }
            }
            if (basePointsProject == null)
            {
                foreach (Element el in listBasePoints)
                {
                    if (el.Category.Id.Value == -2001272)
                    {
                        basePointsProject = el;
                        break;
                    }
                }
            }
            return basePointsProject;
        }
    }
}
