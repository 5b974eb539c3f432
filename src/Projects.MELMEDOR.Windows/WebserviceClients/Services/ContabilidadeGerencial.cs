/*
 * Posts {"sessionId": …} as the body and returns the server's array of years.
 */
using DataTransfer.DTO;
using WebserviceClients.Rest;

namespace WebserviceClients.Services
{
    public static class ContabilidadeGerencial
    {
        public static AnoAgricolaDTO[] ListaAnosAgricolas(string sessionId) =>
            RestClient.Post<AnoAgricolaDTO[]>("ContabilidadeGerencial/ListaAnosAgricolas", new { sessionId });
    }
}
