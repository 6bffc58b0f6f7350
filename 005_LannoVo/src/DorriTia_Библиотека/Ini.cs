namespace DorriTia_Библиотека
{
    /// <summary>
    /// Адрес сайта для скачивания файлов (new Ini().URL)
    /// </summary>
    public class Ini
    {
        public string URL = Const.URL;
    }
}
