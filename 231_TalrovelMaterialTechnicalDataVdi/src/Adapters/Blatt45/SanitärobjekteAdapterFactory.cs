/*
 * Chooses the adapter type for a sanitary object. It returns a floor backflow stop adapter when
 * the extension data holds an entry for the link's article id. Otherwise it returns the plain
 * sanitary object adapter, also when the extension data or its entry list is null.
 */
namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt45;

using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.VDI3805.Blatt45.Records;

public class SanitärobjekteAdapterFactory
{
    public ProduktAdapter<SanitärobjekteGrunddaten> CreateAdapter(DatanormLink datanormLink, SanitärobjekteGrunddaten bauteilGrunddaten, VDIErweiterungen.Model.Blatt45.Blatt45ErweiterungsDaten blatt45ErweiterungsDaten)
    {
        if (blatt45ErweiterungsDaten is not null && (blatt45ErweiterungsDaten.BodenRückstauVerschlussErweiterungen?.Any(e => e.ArtikelNummer == datanormLink.ArtikelId) ?? false))
        {
            return new BodenRückstauverschlussAdapter(datanormLink, bauteilGrunddaten, blatt45ErweiterungsDaten);
        }

        return new SanitärObjektAdapter(datanormLink, bauteilGrunddaten);
    }
}
