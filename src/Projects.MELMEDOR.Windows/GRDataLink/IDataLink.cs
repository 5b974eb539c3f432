/*
 * Declares the data operations the Windows client works with: agricultural years, farms, storage
 * places, stock groups and items, crops, scales, drivers, weighings, companies, clients and
 * moisture settings. LocalDataLink implements it with local repositories, and RemoteDataLink
 * implements it with web service calls keyed by a session id. Either one can be placed in
 * DataLinkProxy.DataLink. Callers depend on this contract only, so the two implementations must
 * keep the same signatures.
 */
using DataTransfer.DTO;
using DataTransfer.Proxy;
using Domain.entity;
using System.Collections.Generic;

namespace GRDataLink
{
    public interface IDataLink
    {
        List<AnoAgricolaDTO> ListaAnosAgricolas();
        List<Fazenda> ListaFazendas();
        List<LocalDeArmazenagemDTO> ListaLocaisDeArmazenagemPermitidos();
        List<GrupoDeEstoqueDTO> ListaGruposDeEstoque();
        RelatorioDeEstoqueDTO ConsultaRelatorioDeEstoque(FiltroDoRelatorioDeEstoqueDTO filtro);
        List<LavouraProxy> ListaLavourasProxy(int idAnoAgricola, int idFazenda);
        LavouraProxy ConsultaLavouraProxy(int idLavoura);
        List<BalancaProxy> ListaBalancasAutorizadas(int idUsuario);
        BalancaDTO ConsultaBalanca(int idBalanca);
        bool BalancaBloqueada(int idBalanca);
        MotoristaDTO[] ListaMotoristas();
        List<PesagemProxy> ListaPesagens(int idBalanca, System.DateTime dataInicial, System.DateTime dataFinal);
        PesagemDTO ConsultaPesagem(PesagemProxy proxy);
        /// <summary>
        /// Returns the stored weighing, which can carry values filled in during the save, such as
        /// the ticket number and company id set by LocalDataLink.
        /// </summary>
        PesagemDTO SalvaPesagem(PesagemDTO pesagem);
        List<LavouraProxy> ListaLavourasParaPesagem();
        /// <summary>
        /// Overload with a scale id; RemoteDataLink passes the id on to the API, while the
        /// parameterless form returns an empty list there.
        /// </summary>
        List<LavouraProxy> ListaLavourasParaPesagem(int idBalanca);
        List<ItemDeEstoqueDTO> ListaItensDeEstoque();
        List<EmpresaDTO> ListaEmpresas();
        List<ClienteFornecedorDTO> ListaClientesFornecedores();
        DeterminadorDeUmidadeDTO ConsultaDeterminadorDeUmidade();
        void SalvaDeterminadorDeUmidade(DeterminadorDeUmidadeDTO determinador);
        void SalvaItensDeEstoque(List<ItemDeEstoqueDTO> itensDeEstoque);
        void SalvaLavourasParaPesagem(List<LavouraProxy> lavouras);
        void ExcluiUsuarioLocal();
        void MoveArquivos();
    }
}
