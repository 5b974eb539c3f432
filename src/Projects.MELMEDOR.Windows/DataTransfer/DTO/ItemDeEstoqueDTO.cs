/*
 * Stock item that is filtered by IdGrupoDeEstoque and stored in ItemDeEstoqueDTO.json.
 */
namespace DataTransfer.DTO
{
    public class ItemDeEstoqueDTO
    {
        public int IdGrupoDeEstoque { get; set; }
    }
}
