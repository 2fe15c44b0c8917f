/*
 * Turns the design result of a drinking-water installation into LORRIVAN networks, one per
 * pressure stage. The constructor only stores the design result and four lookups. Export walks the
 * pressure stages and gives each one to a new LorrivanDruckstufenConverter built from those same
 * lookups.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.Produktdaten.Services.Contracts;
using Talrovel.Lorrivan.Simulation.Network;
using Talrovel.Material.TechnicalData.Repositories;

namespace Talrovel.Core.Hydraulic.Lorrivan;

/// <summary>
/// Wandelt das Auslegungsergebnis einer Trinkwasseranlage in LORRIVAN-Netzwerke um, eines je Druckstufe.
/// </summary>
public class LorrivanSimulationConverter
{
    /// <summary>
    /// Read only in Export, where its Druckstufen are enumerated on every call.
    /// </summary>
    private readonly ITrinkwasserAuslegungsErgebnis _auslegungsErgebnis;

    private readonly ITechnischeDatenRepository _technischeDatenRepository;

    /// <summary>
    /// The material repository, passed unchanged to every pressure-stage converter.
    /// </summary>
    private readonly IMaterialRepository _dpniProductData;

    private readonly INormVolumenstromRepository _normVolumenstromRepository;

    private readonly TrinkwasserOptionen _trinkwasserOptionen;

    /// <summary>
    /// Nothing is checked here; a null argument only shows up when Export or a pressure-stage
    /// converter uses it.
    /// </summary>
    public LorrivanSimulationConverter(
        ITrinkwasserAuslegungsErgebnis auslegungsErgebnis,
        ITechnischeDatenRepository technischeDatenRepository,
        IMaterialRepository dpniProductData,
        INormVolumenstromRepository normVolumenstromRepository,
        TrinkwasserOptionen trinkwasserOptionen)
    {
        _auslegungsErgebnis = auslegungsErgebnis;
        _technischeDatenRepository = technischeDatenRepository;
        _dpniProductData = dpniProductData;
        _normVolumenstromRepository = normVolumenstromRepository;
        _trinkwasserOptionen = trinkwasserOptionen;
    }

    /// <summary>
    /// Exportiert jede Druckstufe mit einem eigenen <see cref="LorrivanDruckstufenConverter"/>, sodass
    /// Knoten-IDs und bereits exportierte Bauteile je Netzwerk gezählt werden.
    /// </summary>
    public NetworkRoot[] Export()
    {
        // The networks come out in the order Druckstufen yields its stages, and an installation
        // with no stages gives an empty array. Each call builds new networks.
        return _auslegungsErgebnis.Druckstufen
            .Select(druckstufe => new LorrivanDruckstufenConverter(_technischeDatenRepository, _dpniProductData, _normVolumenstromRepository, _trinkwasserOptionen).Export(druckstufe))
            .ToArray();
    }
}
