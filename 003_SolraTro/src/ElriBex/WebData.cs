/*
 * Wraps one WebClient for form POST requests and file downloads, optionally routed through a proxy
 * given to the constructor or to SetProxy. PostData passes the address through
 * Torrefen.ChechConnect, which can rewrite it and can refuse the request.
 */
using System;
using System.Text;
using System.Net;
using System.Collections.Specialized;

//обращ к вебу
namespace ElriBex
{
  class WebData : IDisposable
  {
    WebClient webClient;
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
    /// <summary>
    /// An empty address leaves the current proxy untouched, and port 0 uses the address-only
    /// WebProxy constructor. Credentials are attached only when IsPassword is non-zero and Login is
    /// non-empty.
    /// </summary>
    public void SetProxy(string ProxyAddress, int ProxyPort, int IsPassword, string Login, string Password)
    {
      if (ProxyAddress.Length > 0)
      {
        WebProxy proxy = new WebProxy();
        if (ProxyPort == 0)
          proxy = new WebProxy(ProxyAddress);
        else
          proxy = new WebProxy(ProxyAddress, ProxyPort);
        if (IsPassword != 0)
        {
          if (Login.Length > 0)
          {
            proxy.Credentials = new NetworkCredential(Login, Password);
            proxy.UseDefaultCredentials = false;
          }
        }
        proxy.BypassProxyOnLocal = true;
        webClient.Proxy = proxy;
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

    //Выполнение запроса PostData получение ответа без заголовка,то есть ответ содержит только тело
    public string PostData(string address, NameValueCollection sdata)
    {
      string method = "POST";
      try
      {
        // address is passed by ref, so the request goes to whatever address GetRightLink leaves in
        // it.
        Torrefen.ChechConnect.GetRightLink(ref address);

        if (!Torrefen.ChechConnect.IsAddressEnableNew(address))
          return "0";

        byte[] responseArray = webClient.UploadValues(address, method, sdata);

        // The body is decoded as UTF-8 with byte order mark characters trimmed from both ends. A
        // refused address, any exception and a body that is literally 0 all give the caller "0".
        string result = System.Text.Encoding.UTF8.GetString(responseArray).Trim('\uFEFF');
        return result;
      }
      catch (Exception)
      {
        return "0";
      }
    }

    public void DownloadFile(string address, string filename)
    {
      webClient.DownloadFile(address, filename);
    }
  }//class
}
