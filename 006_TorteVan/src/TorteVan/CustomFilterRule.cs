using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace TorteVan
{
    /// <summary>
    /// Правило фильтра менеджера отверстий: параметр, условие (текст CondHelp.LocStr) и значение.
    /// Правила хранятся в настройках под ключом FrmCustomFilterRules: правила через "###", поля через "$$$"
    /// </summary>
    public class CustomFilterRule
    {
        public const string keyConfig = "FrmCustomFilterRules";
        public string namePar { get; set; }
        public string uslovie { get; set; }
        public string value { get; set; }

        public CustomFilterRule(string namePar, string uslovie, string value)
        {
            this.namePar = namePar;
            this.uslovie = uslovie;
            this.value = value ?? "";
        }

        public static List<CustomFilterRule> GetFromStoryFilterRules()
        {
            return new GARDELIX.Config("").Read(keyConfig, "").Split(new[] { "###" }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Split(new[] { "$$$" }, StringSplitOptions.None)).Where(x => x.Length == 3)
                .Select(x => new CustomFilterRule(x[0], x[1], x[2])).ToList();
        }

        public static void SaveFilterRules(List<CustomFilterRule> rules)
        {
            new GARDELIX.Config("").Write(keyConfig, string.Join("###", rules.Select(x => x.namePar + "$$$" + x.uslovie + "$$$" + x.value)));
        }
    }

    /// <summary>
    /// Проверка элемента по правилам фильтра
    /// </summary>
    public static class HekperFilterClass
    {
        /// <summary>
        /// Элемент проходит, если выполнены все правила; параметр ищется у экземпляра, затем у типа
        /// </summary>
        public static bool IsGoodElem(Element el, List<CustomFilterRule> rules)
        {
            foreach (CustomFilterRule rule in rules)
            {
                Parameter p = el.GetParameters(rule.namePar).FirstOrDefault() ?? el.Document.GetElement(el.GetTypeId())?.GetParameters(rule.namePar).FirstOrDefault();
                string val = p == null ? "" : ParameterInfoNew.GetValueParam(p) ?? "";
                if (!Check(val, rule.uslovie, rule.value)) return false;
            }
            return true;
        }

        public static bool Check(string param, string uslovie, string value)
        {
            Cond cond = Enum.GetValues(typeof(Cond)).Cast<Cond>().FirstOrDefault(x => CondHelp.LocStr(x) == uslovie);
            bool num = double.TryParse(param.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double p0)
                & double.TryParse(value.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out double v0);
            switch (cond)
            {
                case Cond.Equals: return param == value;
                case Cond.NotEquals: return param != value;
                case Cond.Contains: return param.Contains(value);
                case Cond.NotContains: return !param.Contains(value);
                case Cond.Greater: return num && p0 > v0;
                case Cond.GreaterOrEqual: return num && p0 >= v0;
                case Cond.Less: return num && p0 < v0;
                case Cond.LessOrEqual: return num && p0 <= v0;
                case Cond.HasValue: return !string.IsNullOrEmpty(param);
                case Cond.NoValue: return string.IsNullOrEmpty(param);
                case Cond.StartsWith: return param.StartsWith(value);
                case Cond.NotStartsWith: return !param.StartsWith(value);
                case Cond.EndsWith: return param.EndsWith(value);
                case Cond.NotEndsWith: return !param.EndsWith(value);
            }
            return true;
        }
    }
}
