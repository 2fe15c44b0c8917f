/*
 * Chooses the adapter type for a station by looking up its article id in the extension data. A
 * neutral-station entry takes precedence, then a station entry with a positive plate count;
 * otherwise the kvs-value adapter is used.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.VDI3805.Blatt44.Records;
using Talrovel.VDIErweiterungen.Model.Blatt44;
using System.Linq;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt44;

/// <summary>
/// <see cref="WohnungsUebergabestationAdapterFactory"/> bildet die Fabrik für die Adaptierung der Daten nach Blatt 44.
/// </summary>
public class WohnungsUebergabestationAdapterFactory : AdapterFactory<WohnungsUebergabeStationGrunddaten, Blatt44ErweiterungsDaten>
{
    /// <inheritdoc/>
    public override ProduktAdapter<WohnungsUebergabeStationGrunddaten> CreateAdapter(DatanormLink datanormLink, WohnungsUebergabeStationGrunddaten bauteilGrunddaten, Blatt44ErweiterungsDaten erweiterungsDaten)
    {
        // SingleOrDefault throws if two entries in one list share the article id, so ids must be
        // unique within each list.
        if (erweiterungsDaten.NeutraleWohnungsstationErweiterungen.SingleOrDefault(e => e.ArtikelNummer == datanormLink.ArtikelId) != null)
            return new WohnungsWasserÜbergabeStationAdapter(datanormLink, bauteilGrunddaten, erweiterungsDaten);

        WohnungsstationErweiterung? erweiterung = erweiterungsDaten.WohnungsstationErweiterungen.SingleOrDefault(e => e.ArtikelNummer == datanormLink.ArtikelId);
        // A missing entry, or a plate count that is null or zero, falls through to the kvs-value
        // adapter.
        if (erweiterung is not null && erweiterung.AnzahlPlatten != null && erweiterung.AnzahlPlatten > 0)
            return new ThermoStationProduktAdapter(datanormLink, bauteilGrunddaten, erweiterungsDaten);

        return new WohnungsWasserStationMitKvsWertAdapter(datanormLink, bauteilGrunddaten, erweiterungsDaten);
    }
}
