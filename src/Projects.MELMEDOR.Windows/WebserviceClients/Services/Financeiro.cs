/*
 * Posts {"sessionId": …} and returns the server's array of clients and suppliers.
 */
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    public static class Financeiro
    {
        public static ClienteFornecedorDTO[] ListaClientesFornecedores(string sessionId) =>
            RestClient.Post<ClienteFornecedorDTO[]>("Financeiro/ListaClientesFornecedores", new { sessionId });
    }
}
