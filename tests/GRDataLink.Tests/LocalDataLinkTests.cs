/*
 * Tests LocalDataLink against the repository JSON files: setup data is written directly through
 * repository classes and read back through IDataLink. xUnit creates a new instance for each test,
 * and the constructor points XDG_DATA_HOME at a fresh temp folder. On Unix, .NET resolves local
 * application data from that variable, so each test starts with an empty app data folder.
 */
using DataTransfer.DTO;
using GRLocalRepository;
using Presentation.Infra.Context;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace GRDataLink.Tests
{
    public class LocalDataLinkTests
    {
        /// <summary>
        /// This field is created before the constructor sets XDG_DATA_HOME; that works because
        /// Context.AppDataFolder resolves the path again on every access.
        /// </summary>
        private readonly IDataLink link = new LocalDataLink();

        public LocalDataLinkTests() =>
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory().FullName);

        [Fact]
        public void ListasDosArquivos()
        {
            Assert.Empty(link.ListaAnosAgricolas());
            // Writes AnoAgricolaDTO.json directly; the next assertion expects ListaAnosAgricolas
            // to put the second saved year first.
            new AnoAgricolaRepository().Salva([new() { AnoFormatado = "2024/2025" }, new() { AnoFormatado = "2025/2026" }]);
            Assert.Equal("2025/2026", link.ListaAnosAgricolas()[0].AnoFormatado);
        }

        [Fact]
        public void LavourasEItensDeEstoqueGuardados()
        {
            // The two lavouras differ only in year, so filtering with (2, 1) must leave just Id 2.
            link.SalvaLavourasParaPesagem([new() { Id = 1, IdAnoAgricola = 1, IdFazenda = 1 }, new() { Id = 2, IdAnoAgricola = 2, IdFazenda = 1 }]);
            Assert.Equal(2, link.ListaLavourasParaPesagem().Count);
            Assert.Equal(2, link.ListaLavourasProxy(2, 1).Single().Id);
            Assert.Equal(2, link.ConsultaLavouraProxy(2).IdAnoAgricola);
            link.SalvaItensDeEstoque([new() { IdGrupoDeEstoque = 1 }, new() { IdGrupoDeEstoque = 2 }]);
            Assert.Equal(2, link.ListaItensDeEstoque().Count);
            // Only the item in group 2 passes the report filter.
            Assert.Equal(2, link.ConsultaRelatorioDeEstoque(new() { IdGrupoDeEstoque = 2 }).Itens.Single().IdGrupoDeEstoque);
        }

        [Fact]
        public void PesagensNaBalancaPrincipal()
        {
            Assert.Empty(link.ListaBalancasAutorizadas(1));
            // Scale 1 lists scale 2 as its auxiliary and starts at ticket 40 with company 7; scale
            // 2 has neither.
            new BalancaRepository().Salva([new() { Id = 1, IdBalancaAuxiliar = 2, NumeroDoUltimoTicket = 40, IdEmpresa = 7 }, new() { Id = 2 }]);
            // Only scale 1 is expected in the authorized list; scale 2 is left out.
            Assert.Equal(1, link.ListaBalancasAutorizadas(1).Single().Id);
            var hoje = DateTime.Today;
            var primeira = link.SalvaPesagem(new PesagemDTO { IdBalanca = 1, DataEHora = hoje });
            // The new ticket is the last ticket plus one, 40 + 1 = 41, and the company is taken
            // from the scale.
            Assert.Equal((41, 7), (primeira.NumeroDoTicket, primeira.IdEmpresa));
            Assert.Equal(42, link.SalvaPesagem(new PesagemDTO { IdBalanca = 1, DataEHora = hoje.AddDays(2) }).NumeroDoTicket);
            // Saving on scale 2 must leave scale 1's counter at 42, as the next assertion checks.
            link.SalvaPesagem(new PesagemDTO { IdBalanca = 2, DataEHora = hoje });
            Assert.Equal(42, link.ConsultaBalanca(1).NumeroDoUltimoTicket);
            // Saving the first weighing again, now with a Guid, keeps ticket 41 instead of drawing
            // 43.
            Assert.Equal(41, link.SalvaPesagem(primeira).NumeroDoTicket);
            // The range today to today+1 excludes the weighing dated today+2, and the scale 2
            // weighing has a different IdBalanca, so one remains.
            var proxy = link.ListaPesagens(1, hoje, hoje.AddDays(1)).Single();
            Assert.Equal(41, link.ConsultaPesagem(proxy).NumeroDoTicket);
            // An unknown scale id must throw a plain Exception with exactly this message.
            var erro = Assert.Throws<Exception>(() => link.SalvaPesagem(new PesagemDTO { IdBalanca = 9 }));
            Assert.Equal("Balança não localizada!", erro.Message);
        }

        [Fact]
        public void ArquivosMovidosUsuarioLocalEDeterminador()
        {
            var antiga = Directory.CreateTempSubdirectory();
            // The test uses this temp folder as the old location. The first MoveArquivos call
            // finds no GerenteRural folder there; the second finds UsuarioLocal.json in one.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", antiga.FullName);
            link.MoveArquivos();
            antiga = antiga.CreateSubdirectory("GerenteRural");
            File.WriteAllText(Path.Combine(antiga.FullName, "UsuarioLocal.json"), "{}");
            link.MoveArquivos();
            var usuario = Path.Combine(Context.AppDataFolder, "UsuarioLocal.json");
            Assert.True(File.Exists(usuario));
            link.ExcluiUsuarioLocal();
            Assert.False(File.Exists(usuario));
            // No DeterminadorDeUmidadeDTO.json exists yet, so the query is expected to return
            // null.
            Assert.Null(link.ConsultaDeterminadorDeUmidade());
            link.SalvaDeterminadorDeUmidade(new DeterminadorDeUmidadeDTO());
            Assert.NotNull(link.ConsultaDeterminadorDeUmidade());
        }
    }
}
