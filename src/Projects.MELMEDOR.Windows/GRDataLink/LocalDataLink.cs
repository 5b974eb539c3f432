/*
 * Implements IDataLink with local repositories. Each call creates a fresh repository object and
 * returns its result, in a few cases sorted or reshaped. Beyond plain pass-through, it picks one
 * usable scale, assigns ticket numbers to new weighings from a counter kept on the scale record,
 * and moves data files from the roaming application data folder into the app's own data folder
 * when that folder is empty.
 */
using DataTransfer.DTO;
using DataTransfer.Proxy;
using Domain.entity;
using GRLocalRepository;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GRDataLink
{
    public class LocalDataLink : IDataLink
    {
        public List<AnoAgricolaDTO> ListaAnosAgricolas()
        {
            // Sorted descending by AnoFormatado, the same order RemoteDataLink applies.
            return new AnoAgricolaRepository().Lista().OrderByDescending(a => a.AnoFormatado).ToList();
        }

        public List<Fazenda> ListaFazendas() => new FazendaRepository().Lista();

        public List<LocalDeArmazenagemDTO> ListaLocaisDeArmazenagemPermitidos() => 
            new LocalDeArmazenagemRepository().Lista();

        public List<GrupoDeEstoqueDTO> ListaGruposDeEstoque() => new GrupoDeEstoqueRepository().Lista();

        public RelatorioDeEstoqueDTO ConsultaRelatorioDeEstoque(FiltroDoRelatorioDeEstoqueDTO filtro)
        {
            return new RelatorioDeEstoqueRepository().Consulta(filtro);
        }

        public List<LavouraProxy> ListaLavourasProxy(int idAnoAgricola, int idFazenda)
        {
            return new LavouraRepository().Lista(idAnoAgricola, idFazenda);
        }

        public LavouraProxy ConsultaLavouraProxy(int idLavoura)
        {
            return new LavouraRepository().Consulta(idLavoura);
        }

        /// <summary>
        /// Does not use idUsuario and returns at most one scale. That scale is the first one that
        /// no other scale lists as its auxiliary, copied into a BalancaProxy.
        /// </summary>
        public List<BalancaProxy> ListaBalancasAutorizadas(int idUsuario)
        {
            var balancas = new BalancaRepository().ListaBalancas();

            // Collects every id that some scale names as its auxiliary, so those scales are never
            // chosen as the main one.
            var idsBalancasAuxiliares = balancas
                .Where(b => b.IdBalancaAuxiliar.HasValue).Select(b => b.IdBalancaAuxiliar.Value)
                .ToList();

            // Example: A (Id 1, IdBalancaAuxiliar 2) and B (Id 2) give the list [2], so A is
            // chosen. If every scale is another scale's auxiliary, nothing is found.
            var balanca = balancas.Where(b => !idsBalancasAuxiliares.Contains(b.Id)).FirstOrDefault();

            // When there is no candidate, the result is an empty list, not null.
            if (balanca == null)
            {
                return new List<BalancaProxy>();
            }

            // Situacao becomes the text Ativa or Inativa, taken from the boolean Ativa flag.
            var balancaAutorizada = new BalancaProxy
            {
                Id = balanca.Id,
                Nome = balanca.Nome,
                Prefixo = balanca.Prefixo,
                Comunicacao = balanca.Comunicacao,
                NomeDoUsuarioBloqueador = balanca.NomeDoUsuarioBloqueador,
                DataEHoraDoBloqueio = balanca.DataEHoraDoBloqueio,
                Situacao = balanca.Ativa ? "Ativa" : "Inativa",
                IdBalancaAuxiliar = balanca.IdBalancaAuxiliar
            };

            return new List<BalancaProxy> { balancaAutorizada };
        }

        public BalancaDTO ConsultaBalanca(int idBalanca)
        {
            return new BalancaRepository().ConsultaBalanca(idBalanca);
        }

        /// <summary>
        /// In local mode no scale is ever reported as locked.
        /// </summary>
        public bool BalancaBloqueada(int idBalanca) => false;

        public MotoristaDTO[] ListaMotoristas() => new MotoristaRepository().Lista().ToArray();

        public List<PesagemProxy> ListaPesagens(int idBalanca, DateTime dataInicial, DateTime dataFinal)
        {
            return new PesagemRepository().ListaPesagens(idBalanca, dataInicial, dataFinal);
        }

        /// <summary>
        /// Local weighings are looked up by Guid, while RemoteDataLink uses the proxy's Id.
        /// </summary>
        public PesagemDTO ConsultaPesagem(PesagemProxy proxy) => new PesagemRepository().ConsultaPesagem(proxy.Guid);

        /// <summary>
        /// A null Guid marks a weighing that has not been stored yet. Only then is a ticket number
        /// assigned, so saving the same weighing again keeps its number.
        /// </summary>
        public PesagemDTO SalvaPesagem(PesagemDTO pesagem)
        {
            if (pesagem.Guid == null)
            {
                var balanca = new BalancaRepository().ConsultaBalanca(pesagem.IdBalanca);
                if (balanca == null)
                {
                    throw new Exception("Balança não localizada!");
                }

                // Example: NumeroDoUltimoTicket 41 becomes 42, which is copied to the weighing
                // along with the scale's company id.
                balanca.NumeroDoUltimoTicket += 1;
                pesagem.NumeroDoTicket = balanca.NumeroDoUltimoTicket;
                pesagem.IdEmpresa = balanca.IdEmpresa;
                // The scale is saved with its advanced counter before the weighing itself is
                // saved.
                new BalancaRepository().Salva(balanca);
            }

            return new PesagemRepository().Salva(pesagem);
        }

        public List<LavouraProxy> ListaLavourasParaPesagem() => new LavouraParaPesagemRepository().Lista();
        public List<LavouraProxy> ListaLavourasParaPesagem(int idBalanca) => new LavouraParaPesagemRepository().Lista();

        public List<ItemDeEstoqueDTO> ListaItensDeEstoque() => new ItemDeEstoqueRepository().ListaItens();

        public List<EmpresaDTO> ListaEmpresas() => new EmpresaRepository().Lista();

        public List<ClienteFornecedorDTO> ListaClientesFornecedores()
        {
            throw new NotImplementedException();
        }

        public DeterminadorDeUmidadeDTO ConsultaDeterminadorDeUmidade()
        {
            return new DeterminadorDeUmidadeRepository().ConsultaDeterminador();
        }

        public void SalvaDeterminadorDeUmidade(DeterminadorDeUmidadeDTO determinador)
        {
            new DeterminadorDeUmidadeRepository().Salva(determinador);
        }

        public void SalvaItensDeEstoque(List<ItemDeEstoqueDTO> itensDeEstoque)
        {
            new ItemDeEstoqueRepository().SalvaItens(itensDeEstoque);
        }

        public void SalvaLavourasParaPesagem(List<LavouraProxy> lavouras)
        {
            new LavouraParaPesagemRepository().Salva(lavouras);
        }

        public void ExcluiUsuarioLocal()
        {
            new UsuarioLocalRepository().Exclui();
        }

        /// <summary>
        /// Moves the top-level files from the GerenteRural folder under the user's roaming
        /// ApplicationData into the app data folder. The step is skipped as soon as the destination
        /// holds any file, so once that folder has content it never runs again.
        /// </summary>
        public void MoveArquivos()
        {
            var appDataPath = Presentation.Infra.Context.Context.AppDataFolder;
            if (Directory.GetFiles(appDataPath).Any())
            {
                return;
            }
            string sourcePath = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "GerenteRural");
            // A missing source folder gives an empty array, so nothing is moved. Subfolders are
            // not included.
            string[] files = Directory.Exists(sourcePath) ? Directory.GetFiles(sourcePath) : [];
            foreach (string file in files)
            {
                var fileName = Path.GetFileName(file);
                // Each file keeps its name in the destination folder.
                File.Move(file, Path.Combine(appDataPath, fileName));
            }
        }
    }
}
