using Torrefen;
using System;
using System.Net;
using System.Text;

namespace PrisaVio
{
    //
    // работа с Web
    //понадобится добавить ссылку на System.Net
    //
    internal class WebData : IDisposable
    {
        private WebClient webClient;

        // конструктор
        public WebData()
        {
            webClient = new WebClient();
        }
        // деструктор
        ~WebData()
        {
            this.Dispose();
        }
        //конструктор с параметрами
        public WebData(string ProxyAddress, int ProxyPort, int IsPassword, string Login, string Password)
        {
            webClient = new WebClient();
            SetProxy(ProxyAddress, ProxyPort, IsPassword, Login, Password);
        }
        //установить параметры
        public void SetProxy(string ProxyAddress, int ProxyPort, int IsPassword, string Login, string Password)
        {
            if (ProxyAddress.Length > 0)
            {
                WebProxy newProxy = new WebProxy();
                if (ProxyPort == 0) newProxy = new WebProxy(ProxyAddress);
                else newProxy = new WebProxy(ProxyAddress, ProxyPort);
                if (IsPassword != 0)
                {
                    if (Login.Length > 0)
                    {
                        newProxy.Credentials = new NetworkCredential(Login, Password);
                        newProxy.UseDefaultCredentials = false;
                    }
                }
                newProxy.BypassProxyOnLocal = true;
                webClient.Proxy = newProxy;
            }
        }
        // отключить прокси
        public void UnSetProxy()
        {
            webClient.Proxy = null;
        }
        // освобождаем память
        public void Dispose()
        {
            webClient.Dispose();
        }
        // посылаем запрос с сохранением ответа
        public string PostData(string address, System.Collections.Specialized.NameValueCollection sdata)
        {
            string smethod = "POST";
            try
            {
                ChechConnect.GetRightLink(ref address);
                //POST
                byte[] responseInBytes = webClient.UploadValues(address, smethod, sdata);
                //конвертируем полученное обратно в строку
                string responseInString = Encoding.UTF8.GetString(responseInBytes).Trim('\uFEFF');

                return responseInString;
            }
            catch
            {
                return "0";
            }
        }
        // загружаем файл
        public void DownloadFile(string address, string filename)
        {
            webClient.DownloadFile(address, filename);
        }
    }
}
