/*
 * Hands out option sections by type and optional id, with a parameterless Save alongside. The
 * new() constraint on T is what allows a missing section to be constructed.
 */
namespace Talrovel.Common.Services.Contracts.Configuration
{
    /// <summary>
    /// In diesem Repository werden alle Optionen auf dem Client gespeichert.
    /// </summary>
    public interface IConfigurationDataRepository
    {
        /// <summary>
        /// Läd das entsprechende ConfigurationsObjekt.
        /// Gibt immer ein Result zurück => Wenn objekt nicht exisitiert, wird ein neues erstellt.
        /// </summary>
        T GetObject<T>(string id = null) where T : ExtendedConfigurationSection, new();

        void Save();
    }
}
