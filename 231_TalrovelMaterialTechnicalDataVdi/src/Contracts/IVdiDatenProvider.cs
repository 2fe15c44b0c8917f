/*
 * Exposes a VDI repository on a technical-data provider, which resolves a Datanorm link from
 * sheet, manufacturer, revision and TGA number.
 */
using Talrovel.Common.Domaintypes;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Contracts
{
    public interface IVdiDatenProvider : ITechnischeDatenProvider
    {
        IVdiRepository VdiRepository { get; }
    }

    public interface IVdiRepository
    {
        DatanormLink TryGetDatanormLink(int blattNummer, string herstellerName, string revisionsDatum, string tgaNummer);
    }
}
