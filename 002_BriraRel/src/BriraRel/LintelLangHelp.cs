/*
 * Holds static lookup data for lintel families: two family names, a Russian-to-English table of
 * parameter and label names, and two lists of steel profile sizes. GetNamePar reads dictLan to
 * pick the name for the chosen language, and the lists give the selectable angle and channel
 * sizes. All members are public static fields, so any caller can read them and can also replace or
 * change them.
 */
using System.Collections.Generic;

namespace BriraRel
{
    public static class LintelLangHelp
    {
        /// <summary>
        /// Only the second family name, nameFamSteelLintel, is also a key in dictLan, so only that
        /// one can be passed to GetNamePar with a language other than "RU".
        /// </summary>
        public static string nameFamSbLintel = "BS_Перемычка сборная";
        public static string nameFamSteelLintel = "BS_Перемычка металлическая";

        /// <summary>
        /// Keys are the Russian names and values the English ones. Keys must be unique, because a
        /// repeated key in this initializer makes Add throw when the class is first used.
        /// </summary>
        public static Dictionary<string, string> dictLan = new Dictionary<string, string>() { 
            { "Проем_Ширина", "Opening_Width" }, 
            { "Отметка от этажа", "Floor level" },
            { "Ширина", "Width" }, 
            { "Уголки", "Angles" }, 
            { "Уголок одинарный", "Single angle" },
            { "Швеллер", "Channel" },
            { "Арматура", "Reinforcement" },
            { "Пластины", "Plates" },
            { "Имя номера швеллера", "Channel number name" },
            { "Перемычка_Заход в стену_Лево", "Lintel_Entrance to the wall_Left" },
            { "Перемычка_Заход в стену_Право", "Lintel_Entrance to the wall_Right" },
            { "Высота уголка", "Height angle" },
            { "Ширина уголка", "Width angle" },
            { "Толщина уголка", "Thinkness angle" },
            { "Уголок слева с анкерами", "Angle on the left with anchors" },
            { "Уголок справа с анкерами", "Angle on the right with anchors" },
            { "Высота опорного уголка", "Height support angle" },
            { "Ширина опорного уголка", "Width support angle" },
            { "Толщина опорного уголка", "Thinkness support angle" },
            { "Диаметр арматуры", "Reinforcement diameter" },
            { "Количество арматуры", "Number of reinforcement" },
            { "Наименование", "Name" },
            { "Обозначение", "Designation" },
            { "Длина", "Length" },
            { "Масса", "Weight" },
            { "шт.", "p." },
            { "Наименование краткое", "Short name" },
            { "BS_Перемычка металлическая", "BS_Steel lintel" },
            { "BS_MKT_Анкер Клиновой", "BS_Anchor" },
            { "BS_Перемычка_Арматура", "BS_Reinforcement" },
            { "BS_Перемычка_Уголок", "BS_Angle" },
            { "BS_Перемычка_Швеллер", "BS_Channel" },
            { "BS_Пластина_ГОСТ 103-2006", "BS_Plate" },
            { "Высота", "Height" },
            { "Шаг арматуры", "Step for reinforcement" },
            { "Длина пластины", "Plate length" },
            { "Высота швеллера", "Channel height" },
            { "Ширина швеллера", "Channel width" },
            { "ЦПР", "CSM" },
            { "Высота ЦПР", "Height CSM" },
            { "м³", "m³" }, 
            { "Количество", "Number" },
            { "Два швеллера", "Two сhannels" },
            { "Пластины для швеллеров", "Plates for channels" },
            { "Группировка", "Group" },
            { "Уголки встык", "T-joint of steel angles" }
        };

        /// <summary>
        /// Returns the name unchanged for "RU". Any other code, including "ru" or null, goes
        /// through the dictionary indexer. For example, GetNamePar("Ширина", "EN") returns "Width".
        /// A name missing from dictLan throws KeyNotFoundException, and a null name throws
        /// ArgumentNullException.
        /// </summary>
        public static string GetNamePar(string nameParRus, string lang)
        {
            // The comparison is ordinal and case-sensitive, so only the exact string "RU" skips
            // the lookup.
            if (lang == "RU")
                return nameParRus;
            else
                return dictLan[nameParRus];
        }

        /// <summary>
        /// Each entry is three numbers joined by the Cyrillic letter "х", not the Latin "x", so
        /// code that splits these strings must use that character. Entries whose first two numbers
        /// differ come first and those with equal numbers follow. Some decimal parts use a comma
        /// and others a dot, and one entry ends in "*", so code reading these strings sees all of
        /// these forms.
        /// </summary>
        public static List<string> TypeAngle = new List<string> { "25х16х3", "30х20х3", "30х20х4", "32х20х3", "32х20х4", "40х25х3", "40х25х4", "40х25х5", "40х30х4", "40х30х5", "45х28х3", "45х28х4", "50х32х3", "50х32х4", "56х36х4", "56х36х5", "63х40х4", "63х40х5", "63х40х6", "63х40х8", "65х50х5", "65х50х6", "65х50х7", "65х50х8", "70х45х5", "75х50х5", "75х50х6", "75х50х7*", "75х50х8", "80х50х5", "80х50х6", "80х60х7", "80х60х8", "90х56х5,5", "90х56х6", "90х56х8", "100х63х6", "100х63х7", "100х63х8", "100х63х10", "100х65х8", "100х65х10", "110х70х6,5", "110х70х8", "125х80х7", "125х80х8", "125х80х10", "125х80х12", "140х90х8", "140х90х10", "160х100х9", "160х100х10", "160х100х12", "160х100х14", "180х110х10", "180х110х12", "180х110х11", "200х125х12", "200х125х14", "200х125х16", "20х20х3", "20х20х4", "25х25х3", "25х25х4", "28х28х3", "30х30х3", "30х30х4", "32х32х3", "32х32х4", "35х35х3", "35х35х4", "35х35х5", "40х40х3", "40х40х4", "40х40х5", "45х45х3", "45х45х4", "45х45х5", "50х50х3", "50х50х4", "50х50х5", "50х50х6", "56х56х4", "56х56х5", "63х63х4", "63х63х5", "63х63х6", "70х70х4.5", "70х70х5", "70х70х6", "70х70х7", "70х70х8", "75х75х5", "75х75х6", "75х75х7", "75х75х8", "75х75х9", "80х80х5.5", "80х80х6", "80х80х7", "80х80х8", "90х90х6", "90х90х7", "90х90х8", "90х90х9", "100х100х6.5", "100х100х7", "100х100х8", "100х100х10", "100х100х12", "100х100х14", "100х100х16", "110х110х7", "110х110х8", "125х125х8", "125х125х9", "125х125х10", "125х125х12", "125х125х14", "125х125х16", "140х140х9", "140х140х10", "140х140х12", "160х160х10", "160х160х11", "160х160х12", "160х160х14", "160х160х16", "160х160х18", "160х160х20", "180х180х11", "180х180х12", "200х200х12", "200х200х13", "200х200х14", "200х200х16", "200х200х20", "200х200х25", "200х200х30", "220х220х14", "220х220х16", "250х250х16", "250х250х18", "250х250х20", "250х250х22", "250х250х25", "250х250х30" };

        /// <summary>
        /// Each entry is a number followed by a Cyrillic letter suffix. Entries are grouped by
        /// suffix in the order У, П, Э, Л, С, and some numbers also carry а or б.
        /// </summary>
        public static List<string> TypeShveller = new List<string> { "5У", "6.5У", "8У", "10У", "12У", "14У", "16У", "16аУ", "18У", "18аУ", "20У", "22У", "24У", "27У", "30У", "33У", "36У", "40У", "5П", "6.5П", "8П", "10П", "12П", "14П", "16П", "16аП", "18аП", "18П", "20П", "22П", "24П", "27П", "30П", "33П", "36П", "40П", "5Э", "6.5Э", "8Э", "10Э", "12Э", "14Э", "16Э", "18Э", "20Э", "22Э", "24Э", "27Э", "30Э", "33Э", "40Э", "12Л", "14Л", "16Л", "18Л", "20Л", "22Л", "24Л", "30Л", "8С", "14С", "14Са", "16Са", "16С", "18С", "18Са", "18Сб", "20Сб", "20Са", "20С", "24С", "26С", "26Са", "30Са", "30Сб", "30С" };
    }
}
