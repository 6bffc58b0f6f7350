/*
 * Gives parameter names in the language in use: GetNamePar returns the Russian name unchanged for
 * "RU" and otherwise looks up its English form in the shared dictionary.
 */
using System.Collections.Generic;

namespace MelreRa
{

    public static class SuspensionLangHelp
    {
        public static string GetNamePar(string nameParRus, string lang)
        {
            // Any lang other than exactly "RU" uses the lookup, so a name missing from dictLan
            // throws KeyNotFoundException and a null nameParRus throws ArgumentNullException.
            if (lang == "RU")
                return nameParRus;
            else
                return dictLan[nameParRus];

        }




        /// <summary>
        /// Public, static and mutable, so entries added or changed elsewhere alter GetNamePar's
        /// results for every caller; keys match case-sensitively with the default string comparer.
        /// </summary>
        public static Dictionary<string, string> dictLan = new Dictionary<string, string>()
        {
            { "Наименование","Name"},
            { "Обозначение","Designation"},
            { "Длина","Length"},
            { "Масса","Weight"},
            { "Наименование краткое","Short name"},
            { "ЕдИзм","Unit"},
            { "Диаметр арматуры","Rebar's diameter"},
            { "Высота уголка","Angle height"},
            { "Толщина уголка","Angle thickness"},
            { "Ширина уголка","Angle width"},
            { "Хомут и шпилька","Clamp and rebar"},
            { "Длина арматуры","Rebar's length"},
            { "Высота воздуховода","Duct height"},
            { "Ширина воздуховода","Duct width"},
            { "Опора","Support"},
            { "Смещение опоры","Support offset"},
            { "Диаметр хомута","Clamp's diameter"},
            { "Наименование хомута","Clamp name"},
            { "Расстояние до оси хомута","Distance to clamp axis"},
            { "Смещение хомута и шпильки","Offset of clamp and rebar"},
            { "Диаметр монтажной скобы","Mounting bracket diameter"},
            { "Имя монтажной скобы","Mounting bracket name"},
            { "Монтажная скоба","Mounting bracket"},
             {"Смещение монтажной скобы","Offset of mounting bracket"},
             {"Диаметр воздуховода","Duct diameter"},
            {"Подвес_Компонент","Suspension_Component"},
        };


    }
}
