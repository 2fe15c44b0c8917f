/*
 * Keeps a decimal per DatanormLink, read or set one link at a time and loaded from or saved to a
 * file.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Core.Material.Contracts
{
    public interface IExternesPreisRepository
    {
        void Load(string filename);

        void Save(string filename);

        decimal? TryGetArtikelPreis(DatanormLink datanormLink);

        void SetArtikelPreis(DatanormLink datanormLink, decimal preis);
    }
}
