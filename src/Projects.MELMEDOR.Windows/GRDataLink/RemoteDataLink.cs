/*
 * Implements IDataLink with web service calls. Most methods go through service classes that
 * receive the session id given to the constructor, while a few use RestClient with a relative API
 * path and no session id. Results arrive as arrays or sequences and are turned into lists, and
 * some are sorted before they are returned. The session id must be supplied at construction,
 * because each service-class call passes it along.
 */
using DataTransfer.DTO;
using DataTransfer.Proxy;
using Domain.entity;
using System;
using System.Collections.Generic;
using System.Linq;
using WebserviceClients.Rest;
using WebserviceClients.Services;

namespace GRDataLink
{
    public class RemoteDataLink : IDataLink
    {
        /// <summary>
        /// Session id set once at construction and forwarded to each service-class call.
        /// </summary>
        private readonly string sessionId;

        public RemoteDataLink(string sessionId)
        {
            this.sessionId = sessionId;
        }

        public List<AnoAgricolaDTO> ListaAnosAgricolas()
        {
            // Sorted descending by AnoFormatado, the same order LocalDataLink uses.
            return ContabilidadeGerencial.ListaAnosAgricolas(sessionId).OrderByDescending(ano => ano.AnoFormatado).ToList();
        }

        public List<Fazenda> ListaFazendas() => PlanejamentoAgricola.ListaFazendas(sessionId).ToList();

        public List<LocalDeArmazenagemDTO> ListaLocaisDeArmazenagemPermitidos()
        {
            return null;
        }

        public List<GrupoDeEstoqueDTO> ListaGruposDeEstoque() => Estoques.ListaGruposDeEstoque(sessionId).ToList();

        public RelatorioDeEstoqueDTO ConsultaRelatorioDeEstoque(FiltroDoRelatorioDeEstoqueDTO filtro)
        {
            // Posts the filter to the EstoquesAPI path through RestClient, without the session id.
            return RestClient.Post<RelatorioDeEstoqueDTO>("EstoquesAPI/ConsultaRelatorioDeEstoque", filtro);
        }

        public List<LavouraProxy> ListaLavourasProxy(int idAnoAgricola, int idFazenda)
        {
            // The service takes arrays of years and farms, so each single id is wrapped in a
            // one-element array.
            int[] idsAnosAgricolas = { idAnoAgricola };
            int[] idsFazendas = { idFazenda };
            return PlanejamentoAgricola.ListaLavourasProxy(sessionId, idsAnosAgricolas, idsFazendas).ToList();
        }

        public LavouraProxy ConsultaLavouraProxy(int idLavoura)
        {
            return PlanejamentoAgricola.ConsultaLavouraProxy(sessionId, idLavoura);
        }

        /// <summary>
        /// Passes idUsuario on to the service; LocalDataLink does not use it.
        /// </summary>
        public List<BalancaProxy> ListaBalancasAutorizadas(int idUsuario)
           => Estoques2.ListaBalancasAutorizadas(sessionId, idUsuario).ToList();

        public BalancaDTO ConsultaBalanca(int idBalanca)
           => Estoques2.ConsultaBalanca(sessionId, idBalanca);

        public bool BalancaBloqueada(int idBalanca)
           => Estoques2.BalancaBloqueada(sessionId, idBalanca);

        public MotoristaDTO[] ListaMotoristas() => Estoques2.ListaMotoristas(sessionId);

        public List<PesagemProxy> ListaPesagens(int idBalanca, DateTime dataInicial, DateTime dataFinal)
        {
            return Estoques2.ListaPesagensProxy(sessionId, idBalanca, dataInicial, dataFinal).ToList();
        }

        /// <summary>
        /// Looks up the weighing by the proxy's Id, whereas LocalDataLink uses its Guid.
        /// </summary>
        public PesagemDTO ConsultaPesagem(PesagemProxy proxy) => Estoques2.ConsultaPesagem(sessionId, proxy.Id);

        /// <summary>
        /// Ticket numbering is left to the service, and no counter is kept on this side.
        /// </summary>
        public PesagemDTO SalvaPesagem(PesagemDTO pesagem) => Estoques2.SalvaPesagem(sessionId, pesagem);

        /// <summary>
        /// Returns an empty list without any call; only the overload that takes idBalanca queries
        /// the API.
        /// </summary>
        public List<LavouraProxy> ListaLavourasParaPesagem()
        {
            return new List<LavouraProxy>();
        }

        public List<LavouraProxy> ListaLavourasParaPesagem(int idBalanca)
        {
            // The scale id goes to the LavourasParaPesagem path as the request argument.
            return RestClient.Get<List<LavouraProxy>>("PlanejamentoAgricolaAPI/Lavouras/LavourasParaPesagem", idBalanca);
        }

        public List<ItemDeEstoqueDTO> ListaItensDeEstoque() => Estoques.ListaItensDeEstoque(sessionId).ToList();

        /// <summary>
        /// Companies are returned sorted by RazaoSocial.
        /// </summary>
        public List<EmpresaDTO> ListaEmpresas() => RestClient.Get<List<EmpresaDTO>>("ContabilidadeGerencialAPI/Empresas").OrderBy(e => e.RazaoSocial).ToList();

        public List<ClienteFornecedorDTO> ListaClientesFornecedores() => Financeiro.ListaClientesFornecedores(sessionId).ToList();

        public DeterminadorDeUmidadeDTO ConsultaDeterminadorDeUmidade()
        {
            throw new NotImplementedException();
        }

        public void SalvaDeterminadorDeUmidade(DeterminadorDeUmidadeDTO determinador)
        {
            throw new NotImplementedException();
        }

        public void SalvaItensDeEstoque(List<ItemDeEstoqueDTO> itensDeEstoque)
        {
            throw new NotImplementedException();
        }

        public void SalvaLavourasParaPesagem(List<LavouraProxy> lavouras)
        {
            throw new NotImplementedException();
        }

        public void ExcluiUsuarioLocal()
        {
            throw new NotImplementedException();
        }

        public void MoveArquivos()
        {
            throw new NotImplementedException();
        }
    }
}
