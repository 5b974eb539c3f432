/*
 * Thin wrappers over RestClient.Post: each packs the session id and its own arguments into one
 * anonymous object, whose property names become the camelCase JSON keys the server reads.
 */
using DataTransfer.DTO;
using DataTransfer.Proxy;
using System;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    public static class Estoques2
    {
        public static BalancaProxy[] ListaBalancasAutorizadas(string sessionId, int idUsuario) =>
            RestClient.Post<BalancaProxy[]>("Estoques2/ListaBalancasAutorizadas", new { sessionId, idUsuario });

        public static BalancaDTO ConsultaBalanca(string sessionId, int idBalanca) =>
            RestClient.Post<BalancaDTO>("Estoques2/ConsultaBalanca", new { sessionId, idBalanca });

        /// <summary>
        /// The response body must be a bare JSON true or false.
        /// </summary>
        public static bool BalancaBloqueada(string sessionId, int idBalanca) =>
            RestClient.Post<bool>("Estoques2/BalancaBloqueada", new { sessionId, idBalanca });

        public static MotoristaDTO[] ListaMotoristas(string sessionId) =>
            RestClient.Post<MotoristaDTO[]>("Estoques2/ListaMotoristas", new { sessionId });

        /// <summary>
        /// Both dates are sent as ISO 8601 strings that include the time of day.
        /// </summary>
        public static PesagemProxy[] ListaPesagensProxy(string sessionId, int idBalanca, DateTime dataInicial, DateTime dataFinal) =>
            RestClient.Post<PesagemProxy[]>("Estoques2/ListaPesagensProxy", new { sessionId, idBalanca, dataInicial, dataFinal });

        public static PesagemDTO ConsultaPesagem(string sessionId, int idPesagem) =>
            RestClient.Post<PesagemDTO>("Estoques2/ConsultaPesagem", new { sessionId, idPesagem });

        /// <summary>
        /// The weighing is nested under the "pesagem" key, and the result is a new object
        /// deserialized from the server's reply, not the instance passed in.
        /// </summary>
        public static PesagemDTO SalvaPesagem(string sessionId, PesagemDTO pesagem) =>
            RestClient.Post<PesagemDTO>("Estoques2/SalvaPesagem", new { sessionId, pesagem });
    }
}
