/*
 * Two session-only POST calls that return stock groups and stock items; both send {"sessionId": …}
 * and throw when the server answers with an error status.
 */
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    public static class Estoques
    {
        public static GrupoDeEstoqueDTO[] ListaGruposDeEstoque(string sessionId) =>
            RestClient.Post<GrupoDeEstoqueDTO[]>("Estoques/ListaGruposDeEstoque", new { sessionId });

        public static ItemDeEstoqueDTO[] ListaItensDeEstoque(string sessionId) =>
            RestClient.Post<ItemDeEstoqueDTO[]>("Estoques/ListaItensDeEstoque", new { sessionId });
    }
}
