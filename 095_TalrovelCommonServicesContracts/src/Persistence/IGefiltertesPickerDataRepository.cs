using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Common.Services.Contracts.Persistence
{
    /// <summary>
    /// Vorgabewerte, die nach dem Derivat der Installation gefiltert sind (siehe GefiltertesPickerDataRepository).
    /// </summary>
    public interface IGefiltertesPickerDataRepository : IPickerDataRepository
    {
    }

    public static class PickerDataRepositoryExtensions
    {
        /// <summary>
        /// Liefert den Vorgabewert mit dem Schlüssel <paramref name="key"/> des Typs <paramref name="typeId"/>, oder
        /// <see langword="null"/>, falls es ihn nicht gibt.
        /// </summary>
        public static IPickerRecord TryGetRecord(this IPickerDataRepository repository, string typeId, string key)
        {
            return repository.GetAvailableValues(typeId).FirstOrDefault(r => r.Key == key);
        }
    }
}
