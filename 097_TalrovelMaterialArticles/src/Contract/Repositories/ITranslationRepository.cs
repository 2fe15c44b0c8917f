/*
 * Contract exposing a read-only lookup from string keys to translated strings.
 */
using System.Collections.Generic;

namespace Talrovel.Material.Articles.Contract.Repositories
{
    public interface ITranslationRepository
    {
        IReadOnlyDictionary<string, string> Translations { get; }
    }
}
