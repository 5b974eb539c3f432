/*
 * Scale view returned by Estoques2/ListaBalancasAutorizadas; unlike BalancaDTO it has no Ativa,
 * ticket counter or company, but it carries a Situacao string.
 */
using System;

namespace DataTransfer.Proxy
{
    public class BalancaProxy
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public string Prefixo { get; set; }
        public string Comunicacao { get; set; }
        public string NomeDoUsuarioBloqueador { get; set; }
        public DateTime? DataEHoraDoBloqueio { get; set; }
        public int? IdBalancaAuxiliar { get; set; }
        public string Situacao { get; set; }
    }
}
