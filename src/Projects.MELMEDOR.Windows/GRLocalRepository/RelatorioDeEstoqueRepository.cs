/*
 * Builds the stock report on demand by filtering all stored items to the filter's group; a null
 * filter throws only when at least one item exists.
 */
using DataTransfer.DTO;
using System.Linq;

namespace GRLocalRepository
{
    public class RelatorioDeEstoqueRepository
    {
        public RelatorioDeEstoqueDTO Consulta(FiltroDoRelatorioDeEstoqueDTO filtro) => new RelatorioDeEstoqueDTO
        {
            Itens = new ItemDeEstoqueRepository().ListaItens().Where(i => i.IdGrupoDeEstoque == filtro.IdGrupoDeEstoque).ToList()
        };
    }
}
