/*
 * Only a weighing's Id and Guid, as ListaPesagens returns them, enough to look up the full record.
 */
using System;

namespace DataTransfer.Proxy
{
    public class PesagemProxy
    {
        public int Id { get; set; }
        public Guid? Guid { get; set; }
    }
}
