/*
 * Each read creates the GerenteRural folder under local application data if needed and returns its
 * full path, so a change to the environment, as the tests make, applies at once.
 */
using System;
using System.IO;

namespace Presentation.Infra.Context
{
    public static class Context
    {
        public static string AppDataFolder => Directory.CreateDirectory(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "GerenteRural")).FullName;
    }
}
