// Заглушка (stand-in) перечисления Microsoft.Office.Interop.Word.WdOrientation
namespace Microsoft.Office.Interop.Word
{
    public enum WdOrientation { wdOrientPortrait = 0, wdOrientLandscape = 1 }
}
