/*
 * POST wrappers for the PlanejamentoAgricola service, each sending the session id plus its own
 * arguments as one JSON object.
 */
using DataTransfer.Proxy;
using Domain.entity;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    public static class PlanejamentoAgricola
    {
        public static Fazenda[] ListaFazendas(string sessionId) =>
            RestClient.Post<Fazenda[]>("PlanejamentoAgricola/ListaFazendas", new { sessionId });

        /// <summary>
        /// Both id lists are sent as JSON arrays, for example
        /// {"sessionId":…,"idsAnosAgricolas":[1],"idsFazendas":[1]}.
        /// </summary>
        public static LavouraProxy[] ListaLavourasProxy(string sessionId, int[] idsAnosAgricolas, int[] idsFazendas) =>
            RestClient.Post<LavouraProxy[]>("PlanejamentoAgricola/ListaLavourasProxy", new { sessionId, idsAnosAgricolas, idsFazendas });

        public static LavouraProxy ConsultaLavouraProxy(string sessionId, int idLavoura) =>
            RestClient.Post<LavouraProxy>("PlanejamentoAgricola/ConsultaLavouraProxy", new { sessionId, idLavoura });
    }
}
