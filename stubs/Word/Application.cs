// Заглушка (stand-in) Microsoft.Office.Interop.Word.Application: Word без окна, документы в памяти
namespace Microsoft.Office.Interop.Word
{
    public class Application
    {
        public Documents Documents { get; }
        public Application() { Documents = new Documents(this); }
        public float CentimetersToPoints(float Centimeters) => Centimeters * 72f / 2.54f;
    }
}
