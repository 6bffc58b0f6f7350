/*
 * Checks whether a URL answers a HEAD request and, depending on the language code from HT, may
 * rewrite the URL by replacing the Const.URLRu part with Const.URLDe.
 */
using LannoVo;
using System;
using System.Net;
namespace SolraTro
{
    /// <summary>
    /// Проверка подключения
    /// </summary>
    public static class ChechConnect
    {


        /// <summary>
        /// Treats the address as reachable only if a HEAD request gets a response within 500 ms;
        /// any exception, including a timeout or an invalid URL, gives false.
        /// </summary>
        public static Boolean IsAddressEnableNew(string address)
        {
            try
            {
                WebRequest req = WebRequest.Create(address);
                req.Method = "HEAD";
                req.Timeout = 500;
                req.GetResponse();
                req.Abort();
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Проверка ссылки, которая стала недоступной
        /// </summary>
        /// <param name="address"></param>
        /// <returns></returns>
        public static string GetRightLink(ref string address)
        {
            // Both branches store the final URL back into the ref argument. For any code other
            // than "RU" the replacement is always made. For "RU" it is made only when the original
            // address fails the reachability check.
            if (new HT().GetLan() != "RU")
            {
                address = address.Replace(Const.URLRu, Const.URLDe);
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
