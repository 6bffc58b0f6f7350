/*
 * Turns Cond values into display labels by passing a fixed Russian phrase for each value through
 * TR.GT, and maps lists of conditions to lists of labels in order. HelpContexSelect.AgreeUslovie
 * compares the condition cell text against these same labels, so changing a label here changes
 * which grid text counts as that condition.
 */
using System.Collections.Generic;

namespace LannoVo
{
    public static class CondHelp
    {
        /// <summary>
        /// Each listed value maps to its own phrase. A value with no case, such as an integer cast
        /// to Cond, falls back to its ToString name.
        /// </summary>
        public static string LocStr(this Cond condition)
        {
            switch (condition)
            {
                case Cond.Equals:
                    return TR.GT("Равно");
                case Cond.NotEquals:
                    return TR.GT("Не равно");
                case Cond.Contains:
                    return TR.GT("Содержит");
                case Cond.NotContains:
                    return TR.GT("Не содержит");
                case Cond.Greater:
                    return TR.GT("Больше");
                case Cond.GreaterOrEqual:
                    return TR.GT("Больше или равно");
                case Cond.Less:
                    return TR.GT("Меньше");
                case Cond.LessOrEqual:
                    return TR.GT("Меньше или равно");
                case Cond.HasValue:
                    return TR.GT("Имеет значение");
                case Cond.NoValue:
                    return TR.GT("Без значения");
                case Cond.StartsWith:
                    return TR.GT("Начинается с");
                case Cond.NotStartsWith:
                    return TR.GT("Не начинается с");
                case Cond.EndsWith:
                    return TR.GT("Заканчивается на");
                case Cond.NotEndsWith:
                    return TR.GT("Не заканчивается на");
                default:
                    return condition.ToString();
            }
        }

        /// <summary>
        /// Returns a new list with one label per input, in input order, with duplicates kept. An
        /// empty input gives an empty list, and a null one throws at the foreach.
        /// </summary>
        public static List<string> ListCondsString(List<Cond> ListConds)
        {
            List<string> returnListStrings = new List<string>();
            foreach (Cond con in ListConds)
            {
                returnListStrings.Add(LocStr(con));
            }

            return returnListStrings;
        }
    }
}
