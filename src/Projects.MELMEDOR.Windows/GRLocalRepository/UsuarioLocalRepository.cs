/*
 * Deletes UsuarioLocal.json from the app data folder; File.Delete does not fail when the file is
 * already gone.
 */
using Presentation.Infra.Context;
using System.IO;

namespace GRLocalRepository
{
    public class UsuarioLocalRepository
    {
        public void Exclui() => File.Delete(Path.Combine(Context.AppDataFolder, "UsuarioLocal.json"));
    }
}
