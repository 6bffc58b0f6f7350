using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Torrefen;

namespace ElriBex {
    class WebData : IDisposable {
        private WebClient webClient;
        /// <summary>
        /// Конструктор класса
        /// </summary>
        public WebData() {
            webClient = new WebClient();
        }
        /// <summary>
        /// Деструктор класса, отвечающий за утилизацию памяти
        /// </summary>
        ~WebData() {
            Dispose();
        }
        /// <summary>
        /// Конструктор с передачей параметров proxy-сервера, через которые будут выполняться запросы
        /// </summary>
        /// <param name="ProxyAddress"></param>
        /// <param name="ProxyPort"></param>
        /// <param name="IsPassword"></param>
        /// <param name="Login"></param>
        /// <param name="Password"></param>
        public WebData(string ProxyAddress, int ProxyPort, int IsPassword, string Login, string Password) {
            webClient = new WebClient();
            SetProxy(ProxyAddress, ProxyPort, IsPassword, Login, Password);
        }
        /// <summary>
        /// Установить proxy-сервер для использования ему запросов 
        /// </summary>
        /// <param name="ProxyAddress">Адрес proxy сервера</param>
        /// <param name="ProxyPort">Порт proxy-сервера</param>
        /// <param name="IsPassword">Признак использования доступа по паролю к этому серверу</param>
        /// <param name="Login">логин доступа в proxy-сервера (если на сервере включен пароль)</param>
        /// <param name="Password">пароль доступа в proxy-сервера (если на сервере включен пароль)</param>
        public void SetProxy(string ProxyAddress, int ProxyPort, int IsPassword, string Login, string Password) {
            if (ProxyAddress.Length > 0) {
                WebProxy webProxy = new WebProxy();
                if (ProxyPort == 0)
                    webProxy = new WebProxy(ProxyAddress);
                else
                    webProxy = new WebProxy(ProxyAddress, ProxyPort);
                if (IsPassword != 0) {
                    if (Login.Length > 0) {
                        webProxy.Credentials = new NetworkCredential(Login, Password);
                        webProxy.UseDefaultCredentials = false;
                    }
                }
                webProxy.BypassProxyOnLocal = true;
                webClient.Proxy = webProxy;
            }
        }
        /// <summary>
        /// Отменить ранее установленный парамаетры обращения с помощью Proxy-сервера
        /// </summary>
        public void UnSetProxy() {
            webClient.Proxy = null;
        }
        /// <summary>
        /// Утилизация памяти класса
        /// </summary>
        public void Dispose() {
            webClient.Dispose();
        }

        /// <summary>
        /// посылает данные post- методом по указанному адресу
        /// </summary>
        /// <param name="address">адрес URL</param>
        /// <param name="sdata">данные</param>
        /// <returns>ответ сервиса</returns>
        public string PostData(string address, NameValueCollection sdata) {
            string method = "POST";
            try {
                ChechConnect.GetRightLink(ref address);
                //если нет соединения - тогда ошибка
                if (!ChechConnect.IsAddressEnableNew(address)) return "0";
                //байт-масив результата с данными
                byte[] bt = webClient.UploadValues(address, method, sdata);
                //конвертируем данные в строку для результата
                string s = System.Text.Encoding.UTF8.GetString(bt).Trim('\uFEFF');
                return s;
            } catch (System.Exception) {
                return "0";
            }
        }

        /// <summary>
        /// передает запрос на скачивание файла - ля организации потока данных
        /// </summary>
        /// <param name="address">адрес ресурса</param>
        /// <param name="filename">имя-путь для записи прочитанных данных</param>
        public void DownloadFile(string address, string filename) {
            webClient.DownloadFile(address, filename);
        }
    }
}
