/*
 * Finds the machine's public IP address through api.ipify.org, asks ipinfo.io about that address,
 * and returns the "country" value from the JSON reply.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace LannoVo  {
    public static class Country {
        private static readonly string AccessToken = "YOUR_IPINFO_TOKEN";
        public static string country = "";

        public static async Task<string> GetCountry() {
            string ipAddress = GetPublicIpAddressAsync().Result;
            string url = $"https://ipinfo.io/{ipAddress}/json?token={AccessToken}";

            using(HttpClient client = new HttpClient()) {
                HttpResponseMessage response = client.GetAsync(url).Result;
                // A non-success status throws HttpRequestException here, so an error body is never
                // parsed.
                response.EnsureSuccessStatusCode();

                string responseBody = await response.Content.ReadAsStringAsync();

                JObject json = JObject.Parse(responseBody);
                // If the reply has no "country" key, the indexer yields null and ToString throws a
                // NullReferenceException.
                string country = json["country"].ToString();

                return country;
            }
        }

        private static async Task<string> GetPublicIpAddressAsync() {
            using(HttpClient client = new HttpClient()) {
                string response = client.GetStringAsync("https://api.ipify.org").Result;

                return response.Trim();
            }
        }
    }
}
