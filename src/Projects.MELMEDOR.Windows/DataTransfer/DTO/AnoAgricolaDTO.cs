/*
 * Holds only the string AnoFormatado, such as "2025/2026" in the tests.
 */
namespace DataTransfer.DTO
{
    public class AnoAgricolaDTO
    {
        public string AnoFormatado { get; set; }
    }
}
