// Заглушка (stand-in) netDxf.Entities.Text: однострочный текст DXF
namespace netDxf.Entities
{
    public class Text : EntityObject
    {
        public string Value { get; set; } = "";
        public Text() : base("TEXT") { }
        internal override void Read(string code, string value)
        {
            if (code == "1") Value = value;
            else base.Read(code, value);
        }
    }
}
