namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt29;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Common.Domaintypes;
using Common.Domaintypes.Geometrie;
using RohreFormstücke;
using Vdi3805Provider.Extensions;
using Vdi3805Provider.Services.Berechnungen;
using Vdi3805Provider.Anschlüsse;
using VDI3805.Blatt01;
using VDI3805.Blatt29.Records;

using IAnschlussAbstandsGeometrieAnSichIndizierenderVentilDaten = Material.TechnicalData.RohreFormstücke.IGeometrieAnschlussDaten;

/// <summary>
/// Entspricht einem KreuzFormstück.
/// </summary>
[DebuggerDisplay("{Beschreibung}")]
public class KreuzFormStückAdapter : FormstückAdapter, IKreuzFormStück
{
    #region Felder

    /// <summary>Gibt an ob bereits initialisiert wurde</summary>
    private bool _initialized;

    /// <summary>Gibt an um was für ein Bauteil es sich handelt</summary>
    private VerzweigungsBauteilTyp _verzweigungsBauteilTyp;

    /// <summary>der Anschluss in der Spur A1</summary>
    private IGeometrieAnschlussDaten _verzweigungAnschlussAbzweig1;

    /// <summary>der Anschluss in der Spur A2</summary>
    private IGeometrieAnschlussDaten _verzweigungAnschlussAbzweig2;

    /// <summary>der Anschluss an TdVon</summary>
    private IGeometrieAnschlussDaten _verzweigungAnschlussTdVon;

    /// <summary>der Anschluss an TdNach</summary>
    private IGeometrieAnschlussDaten _verzweigungAnschlussTdNach;

    #endregion

    #region Instanz

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="datanormLink"><see cref="DatanormLink" /> des Produkts</param>
    /// <param name="ventilGrunddaten">Das <see cref="Produktelemetdaten" /> des produkts</param>
    public KreuzFormStückAdapter(DatanormLink datanormLink, Produktelemetdaten ventilGrunddaten)
        : base(datanormLink, ventilGrunddaten)
    {
    }

    #endregion

    #region Abgeleitet von IVerzweiungsBauteil

    /// <summary>
    /// Gibt den Anschluss an der Spur A1 des Kreuszstückes zurück
    /// </summary>
    public IGeometrieAnschlussDaten VerzweigungAnschlussAbzweig
    {
        // Every accessor first runs InitializeAsNeeded, because the connections and the component
        // type are resolved together in a single pass.
        get
        {
            InitializeAsNeeded();

            return _verzweigungAnschlussAbzweig1;
        }
    }

    /// <summary>
    /// Gibt den Anschluss an der Spur A2 des Kreuzstückes zurück
    /// </summary>
    public IGeometrieAnschlussDaten VerzweigungAnschlussAbzweig2
    {
        get
        {
            InitializeAsNeeded();

            return _verzweigungAnschlussAbzweig2;
        }
    }

    /// <see cref="IVerzweigungsStück.VerzweigungsBauteilTyp" />
    public VerzweigungsBauteilTyp VerzweigungsBauteilTyp
    {
        get
        {
            InitializeAsNeeded();

            return _verzweigungsBauteilTyp;
        }
    }

    /// <summary>
    /// Gibt den Anschluss an TdVon des Kreuzstückes zurück
    /// </summary>
    public IGeometrieAnschlussDaten VerzweigungAnschlussTdVon
    {
        get
        {
            InitializeAsNeeded();
            return _verzweigungAnschlussTdVon;
        }
    }

    /// <summary>
    /// Gibt den Anschluss an TdNach des Kreuzstückes zurück
    /// </summary>
    public IGeometrieAnschlussDaten VerzweigungAnschlussTdNach
    {
        get {
            InitializeAsNeeded();
            return _verzweigungAnschlussTdNach;
        }
    }

    #endregion

    #region Abgeleitet von IKreuzFormstück

    /// <see cref="IKreuzFormStück.Anschlüsse" />
    protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
    {
        // The order is through-run from, through-run to, branch A1, branch A2. Entries stay null
        // when the data is not a valid cross piece.
        return new[]
            { VerzweigungAnschlussTdVon, VerzweigungAnschlussTdNach, VerzweigungAnschlussAbzweig, VerzweigungAnschlussAbzweig2 };
    }

    /// <see cref="IKreuzFormStück.HatAbzweigInnenradius" />
    public bool HatAbzweigInnenradius
    {
        get {
            InitializeAsNeeded();

            // The flag is stored as a double, where 1 means yes. A tolerance of 0.01 means, for
            // example, that 0.995 counts as yes and 0.98 does not.
            if (this.AbmessungsbezogeneFormstückdaten.FormstückMitInnenradius.HasValue)
                return Math.Abs(this.AbmessungsbezogeneFormstückdaten.FormstückMitInnenradius.Value - 1) < 0.01; //In der VDI Library wird 1 für Ja angegeben. Leider ist das ein double.
            return false;
        }
    }

    /// <see cref="IKreuzFormStück.AbzweigWinkel" />
    public Winkel AbzweigWinkel
    {
        get {
            InitializeAsNeeded();
            // When no angle is given, the branch is taken to be at a right angle.
            if (AbmessungsbezogeneFormstückdaten.Winkel != null)
                return Winkel.FromGrad(AbmessungsbezogeneFormstückdaten.Winkel.Value);
            else
                return Winkel.RechterWinkel;
        }
    }

    #endregion

    #region private Methoden

    /// <summary>
    /// Falls noch nicht geschehen, die Eigenschaften initialisieren.
    /// </summary>
    private void InitializeAsNeeded()
    {
        // The type is worked out from the list of connection records as a whole, because the
        // calculation function does not separate the connections.
        if (_initialized) { return; }

        //Berechnungsfunktion im RoHext Dll trennt die Anschluesse nicht
        //Deshlab pruefen wir die Liste der Anschlussdaten
        _verzweigungsBauteilTyp = VerzweigungsBauteilEinzelwiderstandsKurzzeichenMapping
            .GetVerzweigungsBauteilTyp(AbmessungsbezogeneFormstückAnschlussdaten);

        // Other branch types leave all four connections null but are still marked as initialised,
        // so the check is not repeated.
        if (_verzweigungsBauteilTyp != VerzweigungsBauteilTyp.Kreuzstück)
        {
            _initialized = true;
            return;
        }

        AbmessungsbezogeneFormstückAnschlussdaten[] abzweigAnschlussDaten =
            AbmessungsbezogeneFormstückAnschlussdaten
                .Where(ad => ad.GetEinzelwiderstandsKurzzeichen() == EinzelwiderstandsKurzzeichen.TA)
                .ToArray();

        // Exactly two Ta records are required, one per branch. With any other count the
        // connections stay null, and the type still reads Kreuzstück.
        if (abzweigAnschlussDaten.Length != 2)
        {
            _initialized = true;
            return;
        }

        // Each branch connection is the "von" side of its Ta record, taken in list order as A1 and
        // then A2. A linked record that is not Anschlussdaten becomes null through "as".
        _verzweigungAnschlussAbzweig1 =
            new GeometrieAnschlussDatenAdapter(abzweigAnschlussDaten[0].IndexAnschlussVon.LinkedRecord as Anschlussdaten);
        _verzweigungAnschlussAbzweig2 =
            new GeometrieAnschlussDatenAdapter(abzweigAnschlussDaten[1].IndexAnschlussVon.LinkedRecord as Anschlussdaten);

        var durchgangsAnschlussDaten = AbmessungsbezogeneFormstückAnschlussdaten
            .Where(ad => ad.GetEinzelwiderstandsKurzzeichen() == EinzelwiderstandsKurzzeichen.TaVst)
            .ToArray();

        // Single() throws if there is no TaVst record or more than one. This happens after the
        // branches are set and before _initialized, so the next access tries again.
        var anschlussdatenTd = durchgangsAnschlussDaten.Single();
        _verzweigungAnschlussTdVon = new GeometrieAnschlussDatenAdapter(anschlussdatenTd.IndexAnschlussVon.LinkedRecord as Anschlussdaten);
        _verzweigungAnschlussTdNach = new GeometrieAnschlussDatenAdapter(anschlussdatenTd.IndexAnschlussNach.LinkedRecord as Anschlussdaten);

        _initialized = true;
    }

    /// <see cref="IFormstückMit2Anschlüssen.TryGetAbstand"/>
    /// <remarks>
    /// Die Berechnung erfolgt für:
    ///
    /// * A -> B (eingang -> ausgang)
    /// * B -> A (ausgang -> eingang)
    /// * AT -> B (Abzweig -> ausgang)
    /// * B -> AT (ausgang -> Abzweig)
    /// </remarks>
    public Länge? TryGetAbstand(
        IAnschlussAbstandsGeometrieAnSichIndizierenderVentilDaten anschluss1,
        IAnschlussAbstandsGeometrieAnSichIndizierenderVentilDaten anschluss2)
    {
        // The centre is based on the through-run and the first branch only. Branch A2 is not used
        // for it.
        var berechnungszentrum = AbstandsBerechnungsService.TryGetZentrum(
            this.VerzweigungAnschlussTdVon,
            this.VerzweigungAnschlussTdNach,
            this.VerzweigungAnschlussAbzweig);

        return AbstandsBerechnungsService.TryGetAbstand(anschluss1, anschluss2, berechnungszentrum);
    }
    #endregion
}
