/*
 * Looks up the caller's country code in two HTTP steps. First it reads the machine's public IP
 * address from api.ipify.org. Then it requests that address's record from ipinfo.io and returns
 * the record's "country" field. Each step opens its own HttpClient and blocks on the request
 * through Result.
 */
using Newtonsoft.Json.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace SolraTro
{
    public static class Country
    {

        private static readonly string AccessToken = "YOUR_IPINFO_TOKEN";
        public static string country = "";

        public static async Task<string> GetCountry()
        {
            string ipAddress = GetPublicIpAddressAsync().Result;
            string url = $"https://ipinfo.io/{ipAddress}/json?token={AccessToken}";

            using (HttpClient client = new HttpClient())
            {
                HttpResponseMessage response = client.GetAsync(url).Result;
                response.EnsureSuccessStatusCode();

                string responseBody = await response.Content.ReadAsStringAsync();

                // Парсинг JSON и получение значения поля "country"
                JObject json = JObject.Parse(responseBody);
                // If the response has no "country" field, the indexer yields null and ToString
                // throws, so the caller gets an exception rather than an empty string.
                var country = (json["country"]).ToString();

                return country;
            }
        }

        private static async Task<string> GetPublicIpAddressAsync()
        {
            using (HttpClient client = new HttpClient())
            {
                string response = client.GetStringAsync("https://api.ipify.org").Result;
                return response.Trim();
            }
        }
    }
}
