/*
 * Weighing record: PesagemRepository matches records by Guid, assigns one when it is null, and
 * filters by IdBalanca and the date part of DataEHora.
 */
using System;

namespace DataTransfer.DTO
{
    public class PesagemDTO
    {
        public int Id { get; set; }
        public Guid? Guid { get; set; }
        public int IdBalanca { get; set; }
        public int IdEmpresa { get; set; }
        public int NumeroDoTicket { get; set; }
        public DateTime DataEHora { get; set; }
    }
}
