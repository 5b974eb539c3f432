/*
 * Interface that declares no members, so implementing it requires nothing.
 */
namespace Domain.interfaces
{
    public interface IPesagensUploader { }
}
