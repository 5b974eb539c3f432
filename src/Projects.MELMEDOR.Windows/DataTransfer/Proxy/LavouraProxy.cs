/*
 * LavouraRepository filters these by IdAnoAgricola and IdFazenda together, or finds one by Id.
 */
namespace DataTransfer.Proxy
{
    public class LavouraProxy
    {
        public int Id { get; set; }
        public int IdAnoAgricola { get; set; }
        public int IdFazenda { get; set; }
    }
}
