/*
 * Exposes a VDI 3805 sheet 44 station record as a thermal station, with connection geometry,
 * pressure-loss curves and heat-exchanger parameters. Each value is built on first access and kept
 * in a field. The pressure-loss services wrap characteristic curves. Those curves are built from
 * the operating-point subrecords of the base record, filtered by type. Plate count, maximum
 * heating mass flow and the pump link come from the extension data. Connection adapters wrap
 * base-class connection data at fixed indexes and are appended to the inherited connection list.
 */
using Talrovel.Lorrivan.Simulation.Network.PressureLoss;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Common.Physics.WärmetauscherBerechnung.Telviro;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.VDI3805.Blatt44.Records;
using Talrovel.VDIErweiterungen.Model.Blatt44;
using System;
using System.Collections.Generic;
using System.Linq;
using DatanormLink = Talrovel.Common.Domaintypes.DatanormLink;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt44;

/// <summary>
/// Adapter für Daten von Übergabestationen nach VDI3805 Blatt 44
/// </summary>
public class ThermoStationProduktAdapter : WohnungsWasserStationAdapter, IThermoStation
{
    /// <summary>
    /// These fields cache lazy LINQ queries over the base record's subrecords. Only the query
    /// object is cached, not its results, so each enumeration filters SubRecords again.
    /// </summary>
    IEnumerable<BetriebspunktTrinkwasserDruckverlustKaltKalt>? _betriebspunktTrinkwasserDruckverlustKaltKalts;
    IEnumerable<BetriebspunktTrinkwasserDruckverlustKaltWarm>? _betriebspunktTrinkwasserDruckverlustKaltWarms;
    IEnumerable<BetriebspunktTrinkwasserDruckverlustZirkulationWarm>? _betriebspunktTrinkwasserDruckverlustZirkulationWarms;
    /// <summary>
    /// This stays null while no extension entry matches the article id, so the lookup in
    /// DatanormLinkPwhcPumpe repeats on every access in that case.
    /// </summary>
    DatanormLink? _datanormLinkPwhcPumpe;
    /// <summary>
    /// Pressure-loss services, each built once from the matching curve property and then reused.
    /// </summary>
    INennweitenUnabhängigerKennlinienDruckverlust? _druckverlustPwcEingangPwcAusgang;
    INennweitenUnabhängigerKennlinienDruckverlust? _druckverlustPwcEingangPwhAusgang;
    INennweitenUnabhängigerKennlinienDruckverlust? _druckverlustPwhcEingangPwhAusgang;
    /// <summary>
    /// Curves built from the operating points on first access; the explicit null only marks a curve
    /// as not yet built.
    /// </summary>
    DatenReihe<Volumenstrom, DruckVerlust>? _kennliniePwcEingangPwcAusgang = null;
    DatenReihe<Volumenstrom, DruckVerlust>? _kennliniePwcEingangPwhAusgang = null;
    DatenReihe<Volumenstrom, DruckVerlust>? _kennliniePwhcEingangPwhAusgang = null;
    IGeometrieAnschlussDaten? _pwcAusgang;

    /// <summary>
    /// Connection index passed to the base class GetAnschlussDaten; PwcAusgang wraps the connection
    /// data at this position.
    /// </summary>
    int PwcAusgangsIndex => 1;

    /// <inheritdoc/>
    public IGeometrieAnschlussDaten PwcAusgang => _pwcAusgang ?? (_pwcAusgang = new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(GetAnschlussDaten(PwcAusgangsIndex)));

    /// <summary>
    /// The primary heating side follows the same chain as the drinking-water paths: operating
    /// points, then curve, then pressure-loss service, each cached separately.
    /// </summary>
    INennweitenUnabhängigerKennlinienDruckverlust? _druckverlustHeizungPrimaer;
    IEnumerable<BetriebspunktDruckverlustHeizungPrimaer>? _betriebspunktDruckverlustHeizungPrimaer = null;
    DatenReihe<Volumenstrom, DruckVerlust>? _kennlinieHeizungPrimaer = null;

    /// <summary>
    /// Indexes of the primary flow and return connections, read through GetAnschlussDaten in the
    /// same way as PwcAusgangsIndex.
    /// </summary>
    int HeizungPrimaerVorlaufIndex => 4;
    int HeizungPrimaerRücklaufIndex => 5;
    IGeometrieAnschlussDaten? _heizungPrimaerVorlauf;
    IGeometrieAnschlussDaten? _heizungPrimaerRücklauf;

    /// <inheritdoc/>
    public IGeometrieAnschlussDaten HeizungPrimaerVorlauf => _heizungPrimaerVorlauf ?? (_heizungPrimaerVorlauf = new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(GetAnschlussDaten(HeizungPrimaerVorlaufIndex)));

    /// <inheritdoc/>
    public IGeometrieAnschlussDaten HeizungPrimaerRücklauf => _heizungPrimaerRücklauf ?? (_heizungPrimaerRücklauf = new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(GetAnschlussDaten(HeizungPrimaerRücklaufIndex)));

    /// <summary>
    /// Appends the cold-water outlet and both primary connections after the inherited ones, in this
    /// order. Reading them here creates and caches their adapters.
    /// </summary>
    protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
    {
        return base.GetGeometrieAnschlussDaten().Concat(new[] { PwcAusgang, HeizungPrimaerVorlauf, HeizungPrimaerRücklauf });
    }

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="ThermoStationProduktAdapter"/>-Klasse.
    /// </summary>
    /// <param name="datanormLink">Link zur Artikelnummer.</param>
    /// <param name="bauteildaten">Geometrischen Anschlussdaten.</param>
    /// <param name="blatt44ErweiterungsDaten">TechnischeDatenErweiterungen.</param>
    public ThermoStationProduktAdapter(DatanormLink datanormLink, WohnungsUebergabeStationGrunddaten bauteildaten, Blatt44ErweiterungsDaten blatt44ErweiterungsDaten) :
        base(datanormLink, bauteildaten, blatt44ErweiterungsDaten)
    {
    }

    /// <summary>
    /// Initialisiert eine neue Instanz der <see cref="ThermoStationProduktAdapter"/>-Klasse, wenn die Stationsart unbekannt ist.
    /// </summary>
    public ThermoStationProduktAdapter() : this(DatanormLink.Empty, null!, null!)
    {
    }

    /// <inheritdoc/>
    public IEnumerable<BetriebspunktTrinkwasserDruckverlustKaltKalt> BetriebspunktTrinkwasserDruckverlustKaltKalts => _betriebspunktTrinkwasserDruckverlustKaltKalts ??= WohnungsstationGrunddaten!.SubRecords.OfType<BetriebspunktTrinkwasserDruckverlustKaltKalt>();

    /// <inheritdoc/>
    public IEnumerable<BetriebspunktTrinkwasserDruckverlustKaltWarm> BetriebspunktTrinkwasserDruckverlustKaltWarms => _betriebspunktTrinkwasserDruckverlustKaltWarms ??= WohnungsstationGrunddaten!.SubRecords.OfType<BetriebspunktTrinkwasserDruckverlustKaltWarm>();

    /// <inheritdoc/>
    public IEnumerable<BetriebspunktTrinkwasserDruckverlustZirkulationWarm> BetriebspunktTrinkwasserDruckverlustZirkulationWarms => _betriebspunktTrinkwasserDruckverlustZirkulationWarms ??= WohnungsstationGrunddaten!.SubRecords.OfType<BetriebspunktTrinkwasserDruckverlustZirkulationWarm>();

    /// <inheritdoc/>
    public IEnumerable<BetriebspunktDruckverlustHeizungPrimaer> BetriebspunktDruckverlustHeizungPrimaer => _betriebspunktDruckverlustHeizungPrimaer ??= WohnungsstationGrunddaten!.SubRecords.OfType<BetriebspunktDruckverlustHeizungPrimaer>();

    /// <inheritdoc/>
    public DatanormLink DatanormLinkPwhcPumpe
    {
        get
        {
            // SingleOrDefault throws when two extension entries carry the same article id. With no
            // match the result is null and nothing is cached.
            return _datanormLinkPwhcPumpe ?? (_datanormLinkPwhcPumpe = Blatt44ErweiterungsDaten.WohnungsstationErweiterungen.SingleOrDefault(e => e.ArtikelNummer == DatanormLink.ArtikelId)?.DatanormLinkPwhcPumpe);
        }
    }

    /// <inheritdoc/>
    public virtual int? AnzahlPlatten => _anzahlPlatten ??= GetErweiterungDaten()?.AnzahlPlatten;
    /// <summary>
    /// Backing field for a virtual property; a null from missing extension data is not cached, so
    /// GetErweiterungDaten runs again on the next read.
    /// </summary>
    private int? _anzahlPlatten;

    /// <inheritdoc/>
    public virtual Massenstrom? MaximalerHeizungsMassenstrom => _maximalerHeizungsMassenstrom ??= GetErweiterungDaten()?.MaximalerHeizungsMassenstrom;
    private Massenstrom? _maximalerHeizungsMassenstrom;

    /// <inheritdoc/>
    public WärmetauscherBerechnungNachTelviroParameter WärmetauscherBerechnungNachTelviroParameter =>
    new(AnzahlPlatten,
              Fläche.FromM2(0.020564531),
              Wärmeleitfähigkeit.FromWattProMeterUndKelvin(22.5),
              Länge.FromMilliMeter(0.25),
              Fläche.FromM2(0.00388586572129409),
              psi => new Wärmeübertragungskoeffizient(psi < 13000 ? 176 * (Math.Pow(psi, 0.44475)) : 428.66 * (Math.Pow(psi, 0.351))));

    /// <inheritdoc/>
    public INennweitenUnabhängigerKennlinienDruckverlust DruckverlustPwcEingangPwcAusgang => _druckverlustPwcEingangPwcAusgang ??= new KennlinienDruckverlustBerechnungsService(KennliniePwcEingangPwcAusgang);

    /// <inheritdoc/>
    public INennweitenUnabhängigerKennlinienDruckverlust DruckverlustPwcEingangPwhAusgang => _druckverlustPwcEingangPwhAusgang ??= new KennlinienDruckverlustBerechnungsService(KennliniePwcEingangPwhAusgang);

    /// <inheritdoc/>
    public INennweitenUnabhängigerKennlinienDruckverlust DruckverlustPwhcEingangPwhAusgang => _druckverlustPwhcEingangPwhAusgang ??= new KennlinienDruckverlustBerechnungsService(KennliniePwhcEingangPwhAusgang);

    /// <inheritdoc/>
    public INennweitenUnabhängigerKennlinienDruckverlust DruckverlustHeizungPrimaer => _druckverlustHeizungPrimaer ??= new KennlinienDruckverlustBerechnungsService(KennlinieHeizung);

    /// <inheritdoc/>
    public DatenReihe<Volumenstrom, DruckVerlust> KennliniePwcEingangPwcAusgang => _kennliniePwcEingangPwcAusgang ??= CreateKennlinie(BetriebspunktTrinkwasserDruckverlustKaltKalts);

    /// <inheritdoc/>
    public DatenReihe<Volumenstrom, DruckVerlust> KennliniePwcEingangPwhAusgang => _kennliniePwcEingangPwhAusgang ??= CreateKennlinie(BetriebspunktTrinkwasserDruckverlustKaltWarms);

    /// <inheritdoc/>
    public DatenReihe<Volumenstrom, DruckVerlust> KennliniePwhcEingangPwhAusgang => _kennliniePwhcEingangPwhAusgang ??= CreateKennlinie(BetriebspunktTrinkwasserDruckverlustZirkulationWarms);

    /// <inheritdoc/>
    public DatenReihe<Volumenstrom, DruckVerlust> KennlinieHeizung => _kennlinieHeizungPrimaer ??= CreateKennlinie(BetriebspunktDruckverlustHeizungPrimaer);


    /// <inheritdoc/>
    public Volumenstrom MaximaleEntnahme => Volumenstrom.FromLtrProMin(WohnungsstationGrunddaten.MaximaleEntnahmeTrinkwarmwasser);

    /// <summary>
    /// Turns operating points into a curve of pressure loss over volume flow. All four point types
    /// are accepted here as BetriebspunktTrinkwasserDruckverlust. An empty sequence passes the
    /// check and reaches DatenReihe as an empty array.
    /// </summary>
    private DatenReihe<Volumenstrom, DruckVerlust> CreateKennlinie(IEnumerable<BetriebspunktTrinkwasserDruckverlust> betriebspunkte)
    {
        // Sorting ascending by Massenstrom first means the order of the subrecords in the source
        // record does not matter.
        BetriebspunktTrinkwasserDruckverlust[] punkte = betriebspunkte.OrderBy(x => x.Massenstrom).ToArray();

        // Only a neighbour with a strictly smaller Massenstrom raises ArgumentException; equal
        // values pass.
        for(int i = 0; i < punkte.Length - 1; i++) if (punkte[i + 1].Massenstrom < punkte[i].Massenstrom) throw new ArgumentException($"Datenpunkte müssen aufsteigend sortiert sein.");

        // The Massenstrom field is read as litres per hour and Druckverlust as hectopascal. For
        // example, a point with 600 and 50 becomes 600 l/h at 50 hPa.
        DatenReihe<Volumenstrom, DruckVerlust> result = new(punkte.Select(betriebspunkt => new WertePaar<Volumenstrom, DruckVerlust>(Volumenstrom.FromLtrProH(betriebspunkt.Massenstrom), DruckVerlust.FromHPa(betriebspunkt.Druckverlust))).ToArray());
        return result;
    }
}
