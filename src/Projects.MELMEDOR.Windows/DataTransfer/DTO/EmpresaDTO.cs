/*
 * Carries only RazaoSocial; EmpresaRepository stores it as EmpresaDTO.json.
 */
namespace DataTransfer.DTO
{
    public class EmpresaDTO
    {
        public string RazaoSocial { get; set; }
    }
}
