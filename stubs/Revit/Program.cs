// Заглушка (stand-in) программы Revit: пример хоста.
namespace RevitHost
{
    static class Program
    {
        static int Main(string[] args) { return 0; }
    }
}
