using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Windows;
using TorteVan;

namespace Torrefen {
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
                if(ProxyPort == 0)
                    webProxy = new WebProxy(ProxyAddress);
                else
                    webProxy = new WebProxy(ProxyAddress,ProxyPort);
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
        /// формирует параметры запроса к сервису
        /// </summary>
        /// <param name="user">имя пользователя</param>
        /// <param name="password">пароль</param>
        /// <param name="module">имя плагина</param>
        /// <param name="type">тип запрашиваемые данных</param>
        /// <returns></returns>
        public NameValueCollection GetRequestParams(string user, string password,string module, string type) {
            System.Collections.Specialized.NameValueCollection reqparm = new System.Collections.Specialized.NameValueCollection();
            reqparm.Add("usr", user);
            reqparm.Add("psw", password);
            reqparm.Add("module", module);
            reqparm.Add("data", type);
            reqparm.Add("pkey", Ini.PKey);
            string onekey = DateTime.Now.Ticks.ToString("X");
            string scr = onekey + "#" + type;
            string reqkey = DataDE.GetHexHash(scr);
            reqparm.Add("tkey", onekey);
            reqparm.Add("skey", reqkey);
            return reqparm;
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
                if(!ChechConnect.IsAddressEnableNew(address)) {
                    System.Windows.MessageBox.Show(TR.GT("Нет доступа до сервера!"));
                    return "-1";
                }
                //байт-масив результата с данными
                byte[] bt = webClient.UploadValues(address, method, sdata);
                //конвертируем данные в строку для результата
                string s = System.Text.Encoding.UTF8.GetString(bt).Trim('\uFEFF');
                return s;
            } catch {
                return "-1";
            }
        }
    }

    /// <summary>
    /// класс для проверки соединения с сетью
    /// </summary>
    public static class ChechConnect {
        /// <summary>
        /// прроверка доступа к объекту с использованием WebRequest - способ
        /// </summary>
        /// <param name="address">адрес проверяемого объекта</param>
        /// <returns>true - объект доступен</returns>
        public static bool IsAddressEnableNew(string address) {
            try {
                WebRequest req = WebRequest.Create(address);
                req.Method = "HEAD";
                req.Timeout = 500;
                req.GetResponse();
                req.Abort();
                return true;
            } catch {
                return false;
            }
        }
        /// <summary>
        /// Определить какой из линков использовать
        /// </summary>
        /// <param name="address">анализируемая ссылка - если зарубежная, то может быть заменена на российскую, если есть проблемы со связью</param>
        /// <returns></returns>
        public static string GetRightLink(ref string address) {
            //проверка зарубежной ссылки
            if (new TorteVan.HT().GetLan() != "RU") {
                address = address.Replace(Const.URLRu, Const.URLDe);
                if (IsAddressEnableNew(address)) return address;
            } else {
                //проверим российскую ссылку на доступ - если нет - попытаемся использовать зарубежную!
                if (!IsAddressEnableNew(address)) {
                    address = address.Replace(Const.URLRu, Const.URLDe);
                    if (!IsAddressEnableNew(address)) return address;
                }
            }
            return address;
        }
    }

}
