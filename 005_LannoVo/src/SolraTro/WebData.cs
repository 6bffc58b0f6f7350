/*
 * Wraps one WebClient with an optional proxy, used for file downloads and form POSTs. Before
 * posting, the address goes through ChechConnect.GetRightLink, which may rewrite it. Failures come
 * back as the string "-1" rather than as exceptions.
 */
using LannoVo;
using GARDELIX;
using System;
using Torrefen;
using System.Data;
using System.Text;
using System.Collections.Specialized;
using System.Net;
namespace SolraTro
{
    internal class WebData : IDisposable
    {
 
        private WebClient webClient;

        public WebData()
        {
            webClient = new WebClient();
        }
        /// <summary>
        /// The finalizer disposes the inner WebClient, covering instances that are never disposed
        /// explicitly.
        /// </summary>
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
            // An empty proxy address leaves the current proxy setting untouched.
            if (ProxyAddress.Length > 0)
            {
                WebProxy wp = new WebProxy();
                // A port of 0 means the address alone is given, with no separate port.
                if (ProxyPort == 0)
                    wp = new WebProxy(ProxyAddress);
                else
                    wp = new WebProxy(ProxyAddress, ProxyPort);
                if (IsPassword != 0)
                {
                    // Credentials are set only when IsPassword is non-zero and a login is given.
                    // Otherwise the proxy keeps its default credential settings.
                    if (Login.Length > 0)
                    {
                        wp.Credentials = new NetworkCredential(Login, Password);
                        wp.UseDefaultCredentials = false;

                    }
                }
                wp.BypassProxyOnLocal = true;
                webClient.Proxy = wp;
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

        public void DownloadFile(string address, string filename)
        {
            webClient.DownloadFile(address, filename);
        }

        public string PostData(string address, NameValueCollection sdata)
        {
            string method1 = "POST";

            byte[] bREs;
            string sREs = "-1";
            try
            {
                ChechConnect.GetRightLink(ref address);
                if (address.Length > 0)
                {
                    bREs = webClient.UploadValues(address, method1, sdata);
                    // The response is decoded as UTF-8, and a leading or trailing U+FEFF
                    // byte-order mark is trimmed. This keeps a BOM-prefixed reply from differing
                    // from the plain text.
                    sREs = Encoding.UTF8.GetString(bREs).Trim('\uFEFF');
                }
                return sREs;
            }
            catch
            {
                // Any failure, whether from GetRightLink or from the upload, is reported as "-1",
                // the same value returned when the address is empty.
                return "-1";
            }
        }

    }
}
