/*
 * Its IdGrupoDeEstoque selects the matching items in RelatorioDeEstoqueRepository.Consulta.
 */
namespace DataTransfer.DTO
{
    public class FiltroDoRelatorioDeEstoqueDTO
    {
        public int IdGrupoDeEstoque { get; set; }
    }
}
