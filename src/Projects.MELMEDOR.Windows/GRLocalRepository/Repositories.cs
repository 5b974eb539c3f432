/*
 * Subclasses with no members of their own, exposing Repository's whole-file Lista and Salva(List)
 * for each stored type.
 */
using DataTransfer.DTO;
using DataTransfer.Proxy;
using Domain.entity;

namespace GRLocalRepository
{
    public class AnoAgricolaRepository : Repository<AnoAgricolaDTO> { }
    public class FazendaRepository : Repository<Fazenda> { }
    public class LocalDeArmazenagemRepository : Repository<LocalDeArmazenagemDTO> { }
    public class GrupoDeEstoqueRepository : Repository<GrupoDeEstoqueDTO> { }
    public class MotoristaRepository : Repository<MotoristaDTO> { }
    public class EmpresaRepository : Repository<EmpresaDTO> { }
    /// <summary>
    /// Shares LavouraProxy.json with LavouraRepository, because the file is named after the element
    /// type.
    /// </summary>
    public class LavouraParaPesagemRepository : Repository<LavouraProxy> { }
}
