/*
 * SalvaItens overwrites ItemDeEstoqueDTO.json with exactly the given list, dropping any earlier
 * items.
 */
using DataTransfer.DTO;
using System.Collections.Generic;

namespace GRLocalRepository
{
    public class ItemDeEstoqueRepository : Repository<ItemDeEstoqueDTO>
    {
        public List<ItemDeEstoqueDTO> ListaItens() => Lista();

        public void SalvaItens(List<ItemDeEstoqueDTO> itens) => Salva(itens);
    }
}
