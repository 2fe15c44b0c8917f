namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt29;

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Common.Domaintypes;
using Common.Domaintypes.Geometrie;
using Common.Domaintypes.Hydraulik;
using Exceptions;
using RohreFormstücke;
using Vdi3805Provider.Anschlüsse;
using Vdi3805Provider.Extensions;
using Vdi3805Provider.Services.Berechnungen;
using VDI3805.Blatt01;
using VDI3805.Blatt29.Records;
using VDIErweiterungen.Model.Blatt29;

/// <summary>
/// Adapter für das <see cref="IFormstückMit2Anschlüssen" />
/// Für alle Bauteile, welche 2 Anschlüsse besitzen und mindestens über eine Metadatei verfügen.
/// </summary>
[DebuggerDisplay(value: "{Anschluss1} <--> {Anschluss2}")]
public class FormstückMit2AnschlüssenAdapter : FormstückAdapter, IFormstückMit2Anschlüssen
{
    #region Felder

    /// <summary>
    /// Daten aus der Vorlaufdatei zum Blatt29.
    /// Enthält z.B. Formstückzusätze.
    /// <c>null wenn nicht verfügbar</c>
    /// </summary>
    private readonly Blatt29ErweiterungsDaten _vorlaufDaten;

    /// <summary>
    /// Both connection adapters are created on first access to Anschluss1 or Anschluss2 and then
    /// reused, so every caller sees the same instances.
    /// </summary>
    private GeometrieAnschlussDatenAdapter _anschluss1, _anschluss2;

    /// <summary>
    /// A nullable field so that the first read of FormstückZusatz can be told apart from a cached
    /// default value.
    /// </summary>
    private FormstückZusatz? _formstückZusatz;

    /// <summary>
    /// The bool? field stores the raw lookup result, where null means no extension entry was found.
    /// The separate flag below marks that the lookup already ran.
    /// </summary>
    private bool? _kraftschlüssig;

    /// <summary>
    /// Without this flag, a null result would look like "not yet loaded" and the extension data
    /// would be searched again on every read.
    /// </summary>
    private bool _kraftschlüssigInited;

    #endregion

    #region Instanz

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="datanormLink">Der zugrunde liegende <see cref="DatanormLink" /></param>
    /// <param name="ventilGrunddaten">Das <see cref="Produktelemetdaten" /> des aus dem <see cref="DatanormLink" /> aufgelösten Datensatzes</param>
    /// <param name="vorlaufDaten">Elementespezifische Erweiterungsdaten der Blatt29DLL</param>
    public FormstückMit2AnschlüssenAdapter(
        DatanormLink datanormLink,
        Produktelemetdaten ventilGrunddaten,
        Blatt29ErweiterungsDaten vorlaufDaten)
        : base(datanormLink, ventilGrunddaten)
    {
        _vorlaufDaten = vorlaufDaten;
    }

    #endregion

    #region Eigenschaften

    /// <summary>
    /// Both connections come from the first dimension record only. "von" picks its
    /// IndexAnschlussVon link and otherwise IndexAnschlussNach. First() throws if there are no
    /// records, and the cast fails if the linked record is not Anschlussdaten.
    /// </summary>
    internal GeometrieAnschlussDatenAdapter GetAnschluss(bool von)
    {
        var daten = AbmessungsbezogeneFormstückAnschlussdaten.First();

        var anschlussDaten = von ? daten.IndexAnschlussVon.LinkedRecord : daten.IndexAnschlussNach.LinkedRecord;

        var anschlussDatenAdapter = new GeometrieAnschlussDatenAdapter((Anschlussdaten)anschlussDaten);

        return anschlussDatenAdapter;
    }

    /// <see cref="IFormstückMit2Anschlüssen.Anschluss1" />
    public virtual IGeometrieAnschlussDaten Anschluss1 => _anschluss1 ?? (_anschluss1 = GetAnschluss(von: true));

    /// <see cref="IFormstückMit2Anschlüssen.Anschluss2" />
    public virtual IGeometrieAnschlussDaten Anschluss2 => _anschluss2 ?? (_anschluss2 = GetAnschluss(von: false));

    #endregion

    #region Overrides of Vdi3805ProduktBase

    /// <see cref="Vdi3805ProduktBase.GetGeometrieAnschlussDaten" />
    protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
    {
        // The order is Anschluss1 then Anschluss2, that is the "von" side before the "nach" side.
        return new[] { Anschluss1, Anschluss2 };
    }

    #endregion

    #region Implementation of IVentil

    /// <see cref="IVentil.ZetaWert" />
    public virtual ZetaWert ZetaWert => GetZetaWertFürBauteileMit2Anschlüssen();

    /// <summary>
    /// Berechnet den Einzelwiderstands-Zeta-Wert für Bauteile mit 2 Anschlüssen
    /// </summary>
    /// <returns>Den Einzelwiderstands-Zeta-Wert</returns>
    /// <exception cref="ZetawertNotFoundException">
    /// Wird geworfen, wenn kein Zetawert verfügbar ist
    /// </exception>
    public virtual ZetaWert GetZetaWertFürBauteileMit2Anschlüssen()
    {
        // An empty record list makes First() throw InvalidOperationException. This is converted
        // into the same exception type used for a missing value, so callers only need to handle
        // ZetawertNotFoundException.
        try
        {
            var anschlussDaten = AbmessungsbezogeneFormstückAnschlussdaten.First();

            if (!anschlussDaten.ZetaWert.HasValue)
            {
                throw new ZetawertNotFoundException("Kein Zetawert für das Formstück angegeben.");
            }

            return new ZetaWert(anschlussDaten.ZetaWert.Value);
        }
        catch (InvalidOperationException)
        {
            throw new ZetawertNotFoundException("Kein eindeutiger Zetawert für das Formstück abrufbar.");
        }
    }

    /// <summary>
    /// Kann den Zetawert herauslesen wenn dieser vorliegt
    /// </summary>
    /// <returns>Den Zeta-Wert oder <see langword="null" /></returns>
    public ZetaWert? TryGetZetaWert()
    {
        // This is the non-throwing variant. An empty list or a missing zeta value both give null.
        var anschlussDaten = AbmessungsbezogeneFormstückAnschlussdaten.FirstOrDefault();

        return anschlussDaten?.ZetaWert != null ? new ZetaWert(anschlussDaten.ZetaWert.Value) : null;
    }

    /// <see cref="IVentil.EinzelwiderstandsKurzzeichen" />
    public virtual EinzelwiderstandsKurzzeichen EinzelwiderstandsKurzzeichen
    {
        get {
            // Uses the first dimension record like the other members, and throws if there is none.
            var anschlussDaten = AbmessungsbezogeneFormstückAnschlussdaten.First();

            return anschlussDaten.GetEinzelwiderstandsKurzzeichen();
        }
    }

    #endregion

    #region Implementation of IFormstückZusatz

    /// <see cref="IFormstückZusatz" />
    public bool Kraftschlüssig
    {
        get
        {
            if (!_kraftschlüssigInited)
            {
                // Reads through the cached extension data, so the article-number search runs at
                // most once per instance.
                _kraftschlüssig = CreateFormstückZusatzDaten()?.Kraftschlüssig;
                _kraftschlüssigInited = true;
            }

            // When there is no extension entry, or it has no value, the fitting counts as
            // force-locking (true).
            return _kraftschlüssig ?? true;
        }
    }

    #endregion

    #region IGeometrieUndAnschlussUnabhängigeVentilDaten

    /// <summary>
    /// <see cref="IFormstückMit2Anschlüssen.TryGetAbstand"/>
    /// Hinweis: <c>null</c> wenn die Berechnung nicht verfügbar ist.
    /// </summary>
    public Länge? TryGetAbstand(
        IGeometrieAnschlussDaten anschluss1,
        IGeometrieAnschlussDaten anschluss2)
    {
        // The centre is always worked out from this fitting's own two connections, whichever pair
        // is passed in. The distance is then measured between the passed connections relative to
        // that centre.
        var berechnungszentrum = AbstandsBerechnungsService.TryGetZentrum(Anschluss1, Anschluss2);

        return AbstandsBerechnungsService.TryGetAbstand(anschluss1, anschluss2, berechnungszentrum);
    }

    #endregion

    /// <see cref="IFormstückMit2Anschlüssen.FormstückZusatz" />
    public FormstückZusatz FormstückZusatz
    {
        get
        {
            if (!_formstückZusatz.HasValue)
            {
                // Without extension data this falls back to the enum default, and the default is
                // then cached like a real value.
                _formstückZusatz =
                    CreateFormstückZusatzDaten()?.FormstückZusatz ?? default(FormstückZusatz);
            }

            return _formstückZusatz.Value;
        }
    }

    /// <summary>
    /// Erstellt die <see cref="FormstückZusatzDaten" />
    /// Kann <c>null</c> zurückgeben, wenn keine Vorlaufdaten verfügbar sind.
    /// </summary>
    private FormstückZusatzDaten? CreateFormstückZusatzDaten()
    {
        FormstückZusatzDaten? daten = null;
        // Both the extension list and a DatanormLink are needed, because the match is made by
        // article number.
        if (_vorlaufDaten?.FormstückZusatzDaten != null && DatanormLink != null)
        {
            // SingleOrDefault throws if two entries share the same article number. Null entries in
            // the list are skipped through the null-conditional.
            daten = _vorlaufDaten.FormstückZusatzDaten.SingleOrDefault(
                daten => daten?.ArtikelNummer == DatanormLink.ArtikelId);
        }

        return daten;
    }
}
