/*
 * Type with no properties, used as the element type of FazendaRepository and
 * PlanejamentoAgricola.ListaFazendas.
 */
namespace Domain.entity
{
    public class Fazenda { }
}
