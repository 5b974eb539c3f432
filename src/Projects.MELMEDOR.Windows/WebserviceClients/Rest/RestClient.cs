/*
 * Static HTTP helper with one shared HttpClient and a settable UrlBase prefixed to every resource;
 * calls block, throw on a non-success status, and read the JSON body as T.
 */
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;

namespace WebserviceClients.Rest
{
    public static class RestClient
    {
        private static readonly HttpClient http = new HttpClient();

        public static string UrlBase { get; set; }

        /// <summary>
        /// Each parameter is appended as "/" plus its text, so Get("x", 1, 2) requests UrlBase +
        /// "x/1/2"; UrlBase needs its own trailing slash.
        /// </summary>
        public static T Get<T>(string recurso, params object[] parametros) =>
            Le<T>(http.GetAsync(UrlBase + recurso + string.Concat(parametros.Select(p => "/" + p))).Result);

        /// <summary>
        /// The Web options write camelCase keys, so nested DTO fields go out as idBalanca and so
        /// on.
        /// </summary>
        public static T Post<T>(string recurso, object corpo) => Le<T>(http.PostAsync(UrlBase + recurso,
            new StringContent(JsonSerializer.Serialize(corpo, JsonSerializerOptions.Web), null, "application/json")).Result);

        private static T Le<T>(HttpResponseMessage resposta) =>
            resposta.EnsureSuccessStatusCode().Content.ReadFromJsonAsync<T>().Result;
    }
}
