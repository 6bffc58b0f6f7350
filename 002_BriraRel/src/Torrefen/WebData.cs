using Autodesk.Revit.DB;
using LannoVo;
using ElriBex;
using System.Net;
using System.Collections.Specialized;
using System.Text;
using System.Windows.Forms;
using System;

namespace Torrefen
{
    class WebData : IDisposable
    {
        private WebClient webClient;

        public WebData()
        {
            webClient = new WebClient();
        }

        ~WebData()
        {
            Dispose();
        }

        public WebData(string ProxyAddress, int ProxyPort, int IsPassword, string Login, string Password)
        {
            webClient = new WebClient();
            SetProxy(ProxyAddress, ProxyPort, IsPassword, Login, Password);
        }

        public void SetProxy(string ProxyAddress, int ProxyPort, int IsPassword, string Login, string Password)
        {
            if (ProxyAddress.Length > 0)
            {
                WebProxy proxyObject = new System.Net.WebProxy();
                if (ProxyPort == 0)
                    proxyObject = new System.Net.WebProxy(ProxyAddress);
                else
                    proxyObject = new System.Net.WebProxy(ProxyAddress, ProxyPort);

                if (IsPassword != 0)
                {
                    if (Login.Length > 0)
                    {
                        proxyObject.Credentials = new System.Net.NetworkCredential(Login, Password);
                        proxyObject.UseDefaultCredentials = false;
                    }
                }
                proxyObject.BypassProxyOnLocal = true;
                webClient.Proxy = proxyObject;
            }
        }

        public void UnSetProxy()
        {
            webClient.Proxy = null;
        }

        public void Dispose()
        {
            webClient.Dispose();
        }

        public NameValueCollection GetRequestParams(string user, string password, string module, string type)
        {
            NameValueCollection data = new NameValueCollection();
            data.Add("usr", user);
            data.Add("psw", password);
            data.Add("module", module);
            data.Add("data", type);
            data.Add("pkey", Ini.PKey);

            string sdat = DateTime.Now.Ticks.ToString("X");
            string s = sdat + "#" + type;
            string skey = DataDE.GetHexHash(s);
            data.Add("tkey", sdat);
            data.Add("skey", skey);

            return data;
        }

        public string PostData(string address, NameValueCollection sdata)
        {
            string sres;
            string method = "POST";
            try
            {
                ChechConnect.GetRightLink(ref address);
                if (ChechConnect.IsAddressEnableNew(address) == false)
                {
                    MessageBox.Show(TR.GT("Нет доступа до сервера!"));
                    return "-1";
                }

                byte[] rslt = webClient.UploadValues(address, method, sdata);
                sres = Encoding.UTF8.GetString(rslt).Trim(new char[] { '\uFEFF' });
                return sres;
            }
            catch (Exception)
            {
                return "-1";
            }
        }
    }

    public static class ChechConnect
    {
        public static bool IsAddressEnableNew(string address)
        {
            try
            {
                var req = WebRequest.Create(address);
                req.Method = "HEAD";
                req.Timeout = 500; // milliseconds
                using (var resp = req.GetResponse())
                {
                    req.Abort();
                    return true;
                }
            }
            catch
            {
                return false;
            }
        }
        public static string GetRightLink(ref string address)
        {
            if (new HT().GetLan() != "RU")
            {
                address = address.Replace(Const.URLRu,Const.URLDe);
                if (IsAddressEnableNew(address))
                    return address;
            }
            else
            {
                if (!IsAddressEnableNew(address))
                {
                    address = address.Replace(Const.URLRu, Const.URLDe);
                    if (!IsAddressEnableNew(address))
                        return address;
                }
            }
            return address;
        }
    }
}
