/*
 * Adapts one length-specific pipe record of a VDI 3805 Blatt 29 data set to the IRohr interface,
 * together with its parent cross-section record and optional extension data. The constructor walks
 * up from the length record to its cross-section record and takes the first dimension-related
 * connection record below it. The base class receives the record two levels above the length
 * record. Most properties convert millimetre, metre, °C or hPa values of these records into domain
 * types and throw MissingDataException when a required value is absent. Layers, connections,
 * certification, allowed media and the specific heat loss are computed on first access and then
 * cached in fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Thermodynamik;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt29.Records;
using Talrovel.VDIErweiterungen.Model.Blatt29;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt29;

internal class RohrAdapter : RohrSystemAdapter, IRohr
{
    private readonly Blatt29ErweiterungsDaten? _erweiterungsDaten;
    /// <summary>
    /// Cached after the first read of SpezifischerWärmeverlustInWProMK; null means it has not been
    /// computed yet.
    /// </summary>
    private double? _spezifischerWärmeverlustInWProMK;
    /// <summary>
    /// Stays null until GetSchichten succeeds, and is reset to null when the layer data are faulty,
    /// so a later call tries again and throws again.
    /// </summary>
    private RohrMaterialSchicht[] _rohrSchichten;
    private IGeometrieAnschlussDaten? _eingang;
    private IGeometrieAnschlussDaten? _ausgang;
    private bool? _zertifiziert;
    /// <summary>
    /// Set as a side effect of CreateAllowedMedien; holds the extension entry whose article number
    /// matches the Datanorm article id.
    /// </summary>
    private RohrDaten? _rohrDaten;
    private HashSet<Medium> _allowedMedien;

    public RohrAdapter(DatanormLink datanormLink, LängenbezogeneRohrdaten längenbezogeneRohrdaten, Blatt29ErweiterungsDaten? erweiterungsDaten) : base(datanormLink,
        längenbezogeneRohrdaten.ParentRecord.ParentRecord)
    {
        _erweiterungsDaten = erweiterungsDaten;
        LängenbezogeneRohrdaten = längenbezogeneRohrdaten;
        QuerschnittsbezogeneRohrdaten = längenbezogeneRohrdaten.ParentRecord;
        // First() throws InvalidOperationException if the cross-section record has no
        // dimension-related connection sub-record, so construction fails for such data.
        AbmessungsbezogeneRohrAnschlussdaten =
            QuerschnittsbezogeneRohrdaten.SubRecords.OfType<AbmessungsbezogeneRohrAnschlussdaten>().First();
    }

    public LängenbezogeneRohrdaten LängenbezogeneRohrdaten { get; }
    public QuerschnittsbezogeneRohrdaten QuerschnittsbezogeneRohrdaten { get; }
    public AbmessungsbezogeneRohrAnschlussdaten AbmessungsbezogeneRohrAnschlussdaten { get; }

    public override string Produktname => Bauteildaten.Produktname!;

    public override string Beschreibung => $"{Bauteildaten.Produktname}, {Bauteildaten.Nennweitensystem} {QuerschnittsbezogeneRohrdaten.Nennmaß}";

    /// <summary>
    /// Reading Eingang and Ausgang here throws MissingDataException if either connection cannot be
    /// resolved.
    /// </summary>
    protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten() =>
        new[] {Eingang, Ausgang};

    public Durchmesser Aussendurchmesser =>
        QuerschnittsbezogeneRohrdaten.Außendurchmesser.HasValue
            ? Durchmesser.FromMilliMeter(QuerschnittsbezogeneRohrdaten.Außendurchmesser.Value)
            : throw new Exceptions.MissingDataException(Beschreibung, nameof(QuerschnittsbezogeneRohrdaten.Außendurchmesser));

    /// <summary>
    /// Cross-section area in m² times 1000 gives litres per metre of pipe, e.g. an inner diameter
    /// of 20 mm gives about 0.000314 m², i.e. about 0.314 l/m.
    /// </summary>
    public virtual double InhaltInLiterProMeter => Innendurchmesser.Querschnitt.InM2 * 1000;

    public Durchmesser Innendurchmesser
    {
        get
        {
            if (!QuerschnittsbezogeneRohrdaten.Außendurchmesser.HasValue)
                throw new Exceptions.MissingDataException(Beschreibung, nameof(QuerschnittsbezogeneRohrdaten.Außendurchmesser));
            if (!QuerschnittsbezogeneRohrdaten.Wanddicke.HasValue)
                throw new Exceptions.MissingDataException(Beschreibung, nameof(QuerschnittsbezogeneRohrdaten.Wanddicke));
            // The inner diameter is the outer diameter minus twice the wall thickness, e.g. 22 mm
            // outer and 1 mm wall give 20 mm.
            return Durchmesser.FromMilliMeter(QuerschnittsbezogeneRohrdaten.Außendurchmesser.Value -
                                              2 * QuerschnittsbezogeneRohrdaten.Wanddicke.Value);
        }
    }

    /// <summary>
    /// int.Parse throws FormatException when Nennmaß is not a plain integer string.
    /// </summary>
    public int Nennweite => int.Parse(QuerschnittsbezogeneRohrdaten.Nennmaß);

    public string? Nenndruck => QuerschnittsbezogeneRohrdaten?.Nenndruck;

    public Länge RohrLänge => LängenbezogeneRohrdaten.Lieferlänge.HasValue
        ? Länge.FromMeter(LängenbezogeneRohrdaten.Lieferlänge.Value)
        : throw new Exceptions.MissingDataException(Beschreibung, nameof(LängenbezogeneRohrdaten.Lieferlänge));

    public Lieferform? Lieferform => LängenbezogeneRohrdaten.Lieferform.HasValue
        ? (Lieferform?)LängenbezogeneRohrdaten.Lieferform.Value
        : default(Lieferform?);

    public Länge NutzbareRohrLänge => LängenbezogeneRohrdaten.NutzbareRohrlänge.HasValue
        ? Länge.FromMeter(LängenbezogeneRohrdaten.NutzbareRohrlänge.Value)
        : throw new Exceptions.MissingDataException(Beschreibung, nameof(LängenbezogeneRohrdaten.NutzbareRohrlänge));

    public Länge Rohrrauhigkeit
    {
        get
        {
            var schalenbezogeneRohrdaten = GetSchale();
            return schalenbezogeneRohrdaten.RauhigkeitsbeiwertInnen.HasValue
                ? Länge.FromMilliMeter(schalenbezogeneRohrdaten.RauhigkeitsbeiwertInnen.Value)
                : throw new Exceptions.MissingDataException(Beschreibung, nameof(schalenbezogeneRohrdaten.RauhigkeitsbeiwertInnen));
        }
    }

    /// <summary>
    /// Only the first shell sub-record is used; any further shells are ignored.
    /// </summary>
    private SchalenbezogeneRohrdaten GetSchale() =>
        QuerschnittsbezogeneRohrdaten.SubRecords.OfType<SchalenbezogeneRohrdaten>().FirstOrDefault() ??
        throw new Exceptions.InvalidProductDataException(
            $"Fehler im VDI-Datensatz. Der Datensatz '{Beschreibung}' enthält keine schalenbezogenen Rohrdaten.");

    public double SpezifischerWärmeverlustInWProMK
    {
        get
        {
            if (!_spezifischerWärmeverlustInWProMK.HasValue)
            {
                var schichten = GetSchichten();
                // Heat flow through all layers for 1 m of pipe and a 1 K temperature difference,
                // which equals the loss in W per metre and kelvin.
                _spezifischerWärmeverlustInWProMK = ThermodynamikBerechnung.BerechneWärmestrom(schichten, Länge.FromMeter(1.0),
                    new TemperaturDifferenz(1)).InWatt;
            }

            return _spezifischerWärmeverlustInWProMK!.Value;
        }
    }

    public Länge Wandstärke
    {
        get
        {
            if (!QuerschnittsbezogeneRohrdaten.Wanddicke.HasValue)
                throw new Exceptions.MissingDataException(Beschreibung, nameof(QuerschnittsbezogeneRohrdaten.Wanddicke));
            return Länge.FromMilliMeter(QuerschnittsbezogeneRohrdaten.Wanddicke.Value);
        }
    }

    public RohrMaterialSchicht[] GetSchichten()
    {
        if (_rohrSchichten is null)
        {
            try
            {
                var schale = GetSchale();
                var schichten = schale.SubRecords.OfType<SchichtbezogeneRohrdaten>().ToArray();
                // Index 0 is treated as the pipe wall and index 1 as the insulation by the
                // properties below.
                _rohrSchichten = new RohrMaterialSchicht[schichten.Length];
                var rohrSchicht = schichten[0];
                // The wall's inner radius is half its outer diameter minus its thickness, e.g. 22
                // mm outer diameter and 1 mm wall give 10 mm.
                _rohrSchichten[0] = new RohrMaterialSchicht
                {
                    InnenRadius = Länge.FromMilliMeter(rohrSchicht.AußendurchmesserSchicht!.Value / 2 - rohrSchicht.WanddickeSchicht!.Value),
                    Wanddicke = Länge.FromMilliMeter(rohrSchicht.WanddickeSchicht!.Value),
                    Lambda = Wärmeleitfähigkeit.FromWattProMeterUndKelvin(rohrSchicht.WärmeleitfähigkeitSchicht!.Value)
                };
                if (_rohrSchichten.Length > 1)
                {
                    var dämmSchicht = schichten[1];
                    // The insulation starts where the wall ends, so its inner radius is the wall's
                    // inner radius plus the wall thickness, e.g. 10 mm + 1 mm = 11 mm; the
                    // insulation's own outer diameter is not read.
                    _rohrSchichten[1] = new RohrMaterialSchicht
                    {
                        InnenRadius = _rohrSchichten[0].InnenRadius + _rohrSchichten[0].Wanddicke,
                        Wanddicke = Länge.FromMilliMeter(dämmSchicht.WanddickeSchicht!.Value),
                        Lambda = Wärmeleitfähigkeit.FromWattProMeterUndKelvin(dämmSchicht.WärmeleitfähigkeitSchicht!.Value)
                    };
                }
            }
            catch (Exception e) when (e is NullReferenceException or InvalidOperationException)
            {
                // A missing layer value surfaces as InvalidOperationException from .Value. The
                // partly filled cache is discarded so no incomplete array is returned later, and
                // the error is rethrown as InvalidProductDataException with the original as inner
                // exception.
                _rohrSchichten = null!;
                throw new Exceptions.InvalidProductDataException(
                    $"Fehler im VDI-Datensatz. Der Datensatz '{Beschreibung}' hat fehlerhafte schichtbezogene Rohrdaten.", e);
            }
        }

        return _rohrSchichten;
    }

    public Wärmeleitfähigkeit MittlereWärmeleitfähigkeitRohr => GetSchichten()[0].Lambda;

    public Länge WanddickeRohr => GetSchichten()[0].Wanddicke;

    public Wärmeleitfähigkeit? MittlereWärmeleitfähigkeitDämmung
    {
        get
        {
            var schalen = GetSchichten();
            // A single layer means there is no insulation, so both insulation values are null;
            // IsVorgedämmt relies on this.
            return schalen.Length > 1 ? schalen[1].Lambda : (Wärmeleitfähigkeit?)null;
        }
    }

    public Länge? WanddickeDämmung
    {
        get
        {
            var schalen = GetSchichten();
            return schalen.Length > 1 ? schalen[1].Wanddicke : (Länge?)null;
        }
    }

    /// <summary>
    /// True only when a second layer exists.
    /// </summary>
    public bool IsVorgedämmt => WanddickeDämmung.HasValue;

    /// <summary>
    /// Formats the outer diameter and wall thickness in millimetres, e.g. "22x1".
    /// </summary>
    public string DaMals => $"{Aussendurchmesser.InMilliMeter}x{Wandstärke.InMilliMeter}";

    public bool IsBiegbar => QuerschnittsbezogeneRohrdaten.BiegeradiusSonst.HasValue ||
                             QuerschnittsbezogeneRohrdaten.BiegeradiusMitKern.HasValue;

    public Länge? MinimalerBiegeRadius => GetMinimalerBiegeRadius();

    /// <summary>
    /// Returns null when neither bending radius is set. Otherwise it takes the smaller radius, and
    /// a missing one is replaced by double.MaxValue so it never wins, e.g. 80 and null give 80 mm.
    /// </summary>
    private Länge? GetMinimalerBiegeRadius()
    {
        if (!IsBiegbar)
        {
            return null;
        }

        // Die Länge wird der kleinste zur Verfügung stehende Maximalwert, oder in Ermangelung derselbigen der größtmögliche Wert genommen.
        return Länge.FromMilliMeter(Math.Min(QuerschnittsbezogeneRohrdaten.BiegeradiusSonst ?? double.MaxValue,
            QuerschnittsbezogeneRohrdaten.BiegeradiusMitKern ?? double.MaxValue));
    }

    /// <summary>
    /// Gibt true zurück, wenn das Rohr im Default-Fall gebogen wird. Das ist immer dann der Fall, wenn das Rohr gebogen werden
    /// kann und der Biegeradius höchstens <c>100mm</c> beträgt.
    /// </summary>
    public bool WirdGebogenVerlegtDefaultWert => IsBiegbar && Math.Max(QuerschnittsbezogeneRohrdaten.BiegeradiusSonst.GetValueOrDefault(),
            QuerschnittsbezogeneRohrdaten.BiegeradiusMitKern.GetValueOrDefault()) <=
                                                 100;

    public override string ToString() => Beschreibung;
    protected override string GetFormteilBezeichnung() => "Rohr";

    public override string EinzelwiderstandsKurzzeichenAsString => "-";

    public IGeometrieAnschlussDaten? Anschluss1 => Eingang;
    public IGeometrieAnschlussDaten? Anschluss2 => Ausgang;

    public IGeometrieAnschlussDaten? Eingang
    {
        get
        {
            if (_eingang == null)
            {
                // Prefers a connection with function E, otherwise the first U connection; the
                // result is cached so the lookup runs once.
                _eingang = TryGetAnschluss(AnschlussFunktion.E) ?? TryGetAnschluss(AnschlussFunktion.U);
                if (_eingang == null)
                {
                    // wir können unter keinen Umständen an den Anschluss kommen
                    throw new Exceptions.MissingDataException(Beschreibung, "Eingang");
                }
            }

            return _eingang;
        }
    }

    public IGeometrieAnschlussDaten? Ausgang
    {
        get
        {
            if (_ausgang == null)
            {
                // The order A, second U, first U means that with two U connections Eingang takes
                // the first and Ausgang the second, so the two ends differ. With a single U
                // connection, both ends use it.
                _ausgang = TryGetAnschluss(AnschlussFunktion.A) ?? // Ausgangsanschluss bevorzugen
                           TryGetAnschluss(AnschlussFunktion.U, true) ?? // ansonsten der letztmögliche Anschluss im EingangAusgang
                           TryGetAnschluss(AnschlussFunktion.U); // ansonsten der erste eingangsanschluss;
                if (_ausgang == null)
                {
                    // wir können unter keinen Umständen an den Anschluss kommen
                    throw new Exceptions.MissingDataException(Beschreibung, "Ausgang");
                }
            }

            return _ausgang;
        }
    }

    private IGeometrieAnschlussDaten? TryGetAnschluss(AnschlussFunktion anschlussFunktion, bool zweiterAnschluss = false)
    {
        // Connections are matched by comparing the record's function string to the enum member's
        // name.
        var alleAnschlüsse = GetAnschlüsse().Where(a => a.Anschlussfunktion == anschlussFunktion.ToString()).ToArray();
        // With zweiterAnschluss, Take(2).LastOrDefault yields the second match, the only match
        // when there is just one, and null when there is none.
        var anschluss = zweiterAnschluss
            ? alleAnschlüsse.Take(2).LastOrDefault()
            : alleAnschlüsse.FirstOrDefault();
        if (anschluss == null)
        {
            return null;
        }

        // Each call wraps the record in a new adapter; Eingang and Ausgang cache the result.
        return new GeometrieAnschlussDatenAdapter(anschluss);
    }

    public Temperatur? MaximaleBetriebsTemperatur => QuerschnittsbezogeneRohrdaten.MaxBetriebstemperatur.HasValue
        ? Temperatur.FromGradC(QuerschnittsbezogeneRohrdaten.MaxBetriebstemperatur.Value)
        : (Temperatur?)null;

    /// <summary>
    /// The stored pressure value is read as hPa.
    /// </summary>
    public Druck? MaximalerBetriebsDruck => QuerschnittsbezogeneRohrdaten.MaxBetriebsdruck.HasValue
        ? Druck.FromHPa(QuerschnittsbezogeneRohrdaten.MaxBetriebsdruck.Value)
        : (Druck?)null;

    /// <summary>
    /// ??= caches the result, so the variant scan runs only once.
    /// </summary>
    public bool Zertifiziert => _zertifiziert ??= IsZertifiziert();

    public HashSet<Medium> AllowedMedien => _allowedMedien ??= CreateAllowedMedien();

    IEnumerable<Medium> IRohr.AllowedMedien => AllowedMedien;

    private HashSet<Medium> CreateAllowedMedien()
    {
        // SingleOrDefault throws InvalidOperationException when more than one extension entry has
        // this article id. Missing extension data or no match yields an empty set.
        _rohrDaten = _erweiterungsDaten?.RohrDaten?.SingleOrDefault(rd => rd.ArtikelNummer == DatanormLink.ArtikelId);
        return _rohrDaten?.Media.Any() == true ? new HashSet<Medium>(_rohrDaten.Media) : new HashSet<Medium>();
    }

    /// <summary>
    /// An empty set allows every medium; otherwise only the listed media are allowed.
    /// </summary>
    public bool IsMediumAllowed(Medium medium) => AllowedMedien?.Any() == false || AllowedMedien?.Contains(medium) == true;

    private bool IsZertifiziert()
    {
        // Looks at every Produktvariante under the parent of Bauteildaten.
        var variante = Bauteildaten.ParentRecord.SubRecords.OfType<Produktvariante>();
        // Certified if any variant with Satzart "300" mentions DVGW, SVGW or ÖVGW in its
        // Bezeichnung, ignoring case.
        return variante.Any(pv => pv.Satzart == "300"
                                  && (pv.Bezeichnung.IndexOf("DVGW", StringComparison.InvariantCultureIgnoreCase) >= 0
                                      || pv.Bezeichnung.IndexOf("SVGW", StringComparison.InvariantCultureIgnoreCase) >= 0
                                      || pv.Bezeichnung.IndexOf("ÖVGW", StringComparison.InvariantCultureIgnoreCase) >= 0));
    }

    /// <summary>
    /// The medium argument is ignored, so both limits are the same for every medium.
    /// </summary>
    public Temperatur? TryGetMaximaleBetriebsTemperatur(Medium medium) => MaximaleBetriebsTemperatur;
    public Druck? TryGetMaximalerBetriebsDruck(Medium medium) => MaximalerBetriebsDruck;
}
