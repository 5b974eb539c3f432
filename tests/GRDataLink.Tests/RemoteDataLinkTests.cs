/*
 * Tests RemoteDataLink against a Python stub server that is started for each test. The constructor
 * walks up from the test binaries to the first folder that contains stubs, then launches
 * servidor.py with python3. It reads the port from the server's first line of output and builds
 * RestClient.UrlBase from it, and Dispose kills the process.
 */
using DataTransfer.DTO;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using WebserviceClients.Rest;
using Xunit;

namespace GRDataLink.Tests
{
    public class RemoteDataLinkTests : IDisposable
    {
        private readonly Process servidor;
        private readonly IDataLink link = new RemoteDataLink("sessao");

        public RemoteDataLinkTests()
        {
            var pasta = AppContext.BaseDirectory;
            // If no ancestor has a stubs folder, the walk reaches the root, GetDirectoryName
            // returns null and Path.Combine throws ArgumentNullException.
            while (!Directory.Exists(Path.Combine(pasta, "stubs")))
            {
                pasta = Path.GetDirectoryName(pasta);
            }
            servidor = Process.Start(new ProcessStartInfo("python3", Path.Combine(pasta, "stubs", "servidor.py")) { RedirectStandardOutput = true });
            // ReadLine blocks until the server prints its port, and the trailing slash lets
            // resource paths such as "Estoques2/ConsultaBalanca" be appended directly.
            RestClient.UrlBase = $"http://127.0.0.1:{servidor.StandardOutput.ReadLine()}/";
        }

        public void Dispose() => servidor.Kill();

        [Fact]
        public void ListasLavourasEBalancasDoServidor()
        {
            Assert.Equal("2025/2026", link.ListaAnosAgricolas()[0].AnoFormatado);
            Assert.Equal("Agro Norte", link.ListaEmpresas()[0].RazaoSocial);
            Assert.NotEmpty(link.ListaFazendas());
            Assert.NotEmpty(link.ListaGruposDeEstoque());
            Assert.NotEmpty(link.ListaItensDeEstoque());
            Assert.NotEmpty(link.ListaMotoristas());
            Assert.NotEmpty(link.ListaClientesFornecedores());
            Assert.Equal(2, link.ConsultaRelatorioDeEstoque(new() { IdGrupoDeEstoque = 2 }).Itens.Single().IdGrupoDeEstoque);
            Assert.Equal(1, link.ListaLavourasProxy(1, 1).Single().Id);
            Assert.Equal(2, link.ConsultaLavouraProxy(2).IdAnoAgricola);
            Assert.Equal(2, link.ListaLavourasParaPesagem(2).Single().Id);
            Assert.Equal(1, link.ListaBalancasAutorizadas(2).Single().Id);
            Assert.Equal("Balança 2", link.ConsultaBalanca(2).Nome);
            Assert.True(link.BalancaBloqueada(2));
        }

        [Fact]
        public void PesagemSalvaListadaEConsultada()
        {
            var pesagem = link.SalvaPesagem(new PesagemDTO { IdBalanca = 1, DataEHora = DateTime.Today });
            Assert.Equal(41, pesagem.NumeroDoTicket);
            // Listing from today to today must include the weighing just saved, and its proxy is
            // then used to fetch the full record.
            var proxy = link.ListaPesagens(1, DateTime.Today, DateTime.Today).Single();
            Assert.Equal(41, link.ConsultaPesagem(proxy).NumeroDoTicket);
        }
    }
}
