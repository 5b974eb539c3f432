/*
 * Scale record that BalancaRepository writes whole to BalancaDTO.json and
 * Estoques2/ConsultaBalanca returns; the local tests expect new weighings to get ticket
 * NumeroDoUltimoTicket + 1 and this IdEmpresa.
 */
using System;

namespace DataTransfer.DTO
{
    public class BalancaDTO
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public string Prefixo { get; set; }
        public string Comunicacao { get; set; }
        public string NomeDoUsuarioBloqueador { get; set; }
        public DateTime? DataEHoraDoBloqueio { get; set; }
        public bool Ativa { get; set; }
        public int? IdBalancaAuxiliar { get; set; }
        public int NumeroDoUltimoTicket { get; set; }
        public int IdEmpresa { get; set; }
    }
}
