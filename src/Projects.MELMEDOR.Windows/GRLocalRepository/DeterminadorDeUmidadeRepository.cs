/*
 * Salva(determinador) removes every stored record before adding the new one, so the query returns
 * that record, or null when the file is absent or empty.
 */
using DataTransfer.DTO;
using System.Linq;

namespace GRLocalRepository
{
    public class DeterminadorDeUmidadeRepository : Repository<DeterminadorDeUmidadeDTO>
    {
        public DeterminadorDeUmidadeDTO ConsultaDeterminador() => Lista().FirstOrDefault();

        public void Salva(DeterminadorDeUmidadeDTO determinador) => Salva(determinador, d => true);
    }
}
