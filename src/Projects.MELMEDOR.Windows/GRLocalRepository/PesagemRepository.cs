/*
 * Stores weighings in PesagemDTO.json and identifies each by Guid, not by Id.
 */
using DataTransfer.DTO;
using DataTransfer.Proxy;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GRLocalRepository
{
    public class PesagemRepository : Repository<PesagemDTO>
    {
        /// <summary>
        /// Comparing only the date parts makes both bounds whole inclusive days, so a weighing at
        /// 18:00 on dataFinal's day still matches.
        /// </summary>
        public List<PesagemProxy> ListaPesagens(int idBalanca, DateTime dataInicial, DateTime dataFinal) => Lista()
            .Where(p => p.IdBalanca == idBalanca && p.DataEHora.Date >= dataInicial.Date && p.DataEHora.Date <= dataFinal.Date)
            .Select(p => new PesagemProxy { Id = p.Id, Guid = p.Guid }).ToList();

        public PesagemDTO ConsultaPesagem(Guid? guid) => Lista().FirstOrDefault(p => p.Guid == guid);

        public PesagemDTO Salva(PesagemDTO pesagem)
        {
            // The Guid is assigned before matching, so a first save appends and a later save with
            // the same Guid replaces; the caller's object gets the Guid too.
            pesagem.Guid ??= Guid.NewGuid();
            Salva(pesagem, p => p.Guid == pesagem.Guid);
            return pesagem;
        }
    }
}
