using System;

namespace Torrefen
{
    /// <summary>
    /// Скачивание файла с сайта через прокси из ProxyBim.ini
    /// </summary>
    public class DownloadFile : IDisposable
    {
        private ElriBex.WebData webData = new ElriBex.WebData();

        public void Download(string url, string path)
        {
            ElriBex.Ini.LoadIni();
            if (ElriBex.Ini.Proxy == 0)
                webData.UnSetProxy();
            else
                webData.SetProxy(ElriBex.Ini.Server, ElriBex.Ini.Port, ElriBex.Ini.IsPassword, ElriBex.Ini.Login, ElriBex.Ini.Password);
            webData.DownloadFile(url, path);
        }

        public void Dispose()
        {
            webData.Dispose();
        }
    }
}
