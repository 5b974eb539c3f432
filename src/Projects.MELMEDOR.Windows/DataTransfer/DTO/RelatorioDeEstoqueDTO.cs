/*
 * Report result whose Itens list RelatorioDeEstoqueRepository.Consulta builds for each query.
 */
using System.Collections.Generic;

namespace DataTransfer.DTO
{
    public class RelatorioDeEstoqueDTO
    {
        public List<ItemDeEstoqueDTO> Itens { get; set; }
    }
}
