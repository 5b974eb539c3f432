/*
 * Reads and writes scales in BalancaDTO.json; each lookup rereads the whole file, and saving
 * replaces any stored record with the same Id.
 */
using DataTransfer.DTO;
using System.Collections.Generic;
using System.Linq;

namespace GRLocalRepository
{
    public class BalancaRepository : Repository<BalancaDTO>
    {
        public List<BalancaDTO> ListaBalancas() => Lista();

        public BalancaDTO ConsultaBalanca(int idBalanca) => Lista().FirstOrDefault(b => b.Id == idBalanca);

        public void Salva(BalancaDTO balanca) => Salva(balanca, b => b.Id == balanca.Id);
    }
}
