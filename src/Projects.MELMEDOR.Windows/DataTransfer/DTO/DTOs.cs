/*
 * Five types with no properties, used as repository and REST element types; each serializes as {}.
 */
namespace DataTransfer.DTO
{
    public class LocalDeArmazenagemDTO { }
    public class GrupoDeEstoqueDTO { }
    public class MotoristaDTO { }
    public class ClienteFornecedorDTO { }
    public class DeterminadorDeUmidadeDTO { }
}
