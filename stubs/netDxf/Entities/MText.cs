// Заглушка (stand-in) netDxf.Entities.MText: многострочный текст DXF (коды 3 и 1 — части строки)
using System.Text.RegularExpressions;

namespace netDxf.Entities
{
    public class MText : EntityObject
    {
        public string Value { get; set; } = "";
        public MText() : base("MTEXT") { }
        internal override void Read(string code, string value)
        {
            if (code == "1" || code == "3") Value += value;
            else base.Read(code, value);
        }

        // Текст без кодов форматирования: \P — перевод строки, \f...; \H...; и т.п. — убираются, фигурные скобки тоже
        public string PlainText()
        {
            string s = Value.Replace("\\P", "\n");
            s = Regex.Replace(s, @"\\[A-Za-z][^;\\{}]*;", "");
            s = Regex.Replace(s, @"\\[LlOoKk]", "");
            return s.Replace("{", "").Replace("}", "");
        }
    }
}
