/*
 * Reads LavouraProxy.json, the same file LavouraParaPesagemRepository uses because both have
 * element type LavouraProxy; Lista requires both ids to match, and Consulta returns null when no
 * Id matches.
 */
using DataTransfer.Proxy;
using System.Collections.Generic;
using System.Linq;

namespace GRLocalRepository
{
    public class LavouraRepository : Repository<LavouraProxy>
    {
        public List<LavouraProxy> Lista(int idAnoAgricola, int idFazenda) =>
            Lista().Where(l => l.IdAnoAgricola == idAnoAgricola && l.IdFazenda == idFazenda).ToList();

        public LavouraProxy Consulta(int idLavoura) => Lista().FirstOrDefault(l => l.Id == idLavoura);
    }
}
