/*
 * Keeps each element type as one JSON array file in the app data folder; every read loads the
 * whole file and every write replaces it.
 */
using Presentation.Infra.Context;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace GRLocalRepository
{
    public abstract class Repository<T>
    {
        /// <summary>
        /// The file name comes from T alone, so every repository with the same element type shares
        /// one file.
        /// </summary>
        private static string Arquivo => Path.Combine(Context.AppDataFolder, typeof(T).Name + ".json");

        public List<T> Lista() =>
            File.Exists(Arquivo) ? JsonSerializer.Deserialize<List<T>>(File.ReadAllText(Arquivo)) : new List<T>();

        public void Salva(List<T> itens) => File.WriteAllText(Arquivo, JsonSerializer.Serialize(itens));

        /// <summary>
        /// Upsert: removes every stored item the predicate matches, then appends the new one, so
        /// the item moves to the end of the list.
        /// </summary>
        protected void Salva(T item, Predicate<T> mesmoRegistro)
        {
            var itens = Lista();
            itens.RemoveAll(mesmoRegistro);
            itens.Add(item);
            Salva(itens);
        }
    }
}
