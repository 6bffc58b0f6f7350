namespace DorriTia_Библиотека
{
    /// <summary>
    /// Адреса сайта DorriTia
    /// </summary>
    public static class Const
    {
        /// <summary>
        /// Адрес сайта: к нему добавляются пути файлов (DorriTia/Translate/..., Instructions/...)
        /// </summary>
        public static string URL = "http://203.0.113.10/";

        /// <summary>
        /// Российский адрес в ссылке заменяется зарубежным (ChechConnect.GetRightLink)
        /// </summary>
        public static string URLRu = "http://203.0.113.10/";
        public static string URLDe = "http://198.51.100.10/";
    }
}
