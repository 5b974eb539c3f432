/*
 * Uses RemoteDataLink when a first argument supplies the REST base URL, otherwise LocalDataLink,
 * then saves a weighing stamped now for each scale from ListaBalancasAutorizadas(1) and prints its
 * ticket.
 */
#:project ../src/Projects.MELMEDOR.Windows
#:property PublishAot=false
using DataTransfer.DTO;
using GRDataLink;

if (args.Length > 0)
{
    WebserviceClients.Rest.RestClient.UrlBase = args[0];
}
DataLinkProxy.DataLink = args.Length > 0 ? new RemoteDataLink("exemplo") : new LocalDataLink();

foreach (var balanca in DataLinkProxy.DataLink.ListaBalancasAutorizadas(1))
{
    var pesagem = DataLinkProxy.DataLink.SalvaPesagem(new PesagemDTO { IdBalanca = balanca.Id, DataEHora = DateTime.Now });
    Console.WriteLine($"{balanca.Nome}: ticket {pesagem.NumeroDoTicket}");
}
