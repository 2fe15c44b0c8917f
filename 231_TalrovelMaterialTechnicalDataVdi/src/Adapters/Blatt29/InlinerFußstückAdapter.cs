namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt29;

using System.Collections.Generic;
using Common.Domaintypes;
using RohreFormstücke;
using Vdi3805Provider.Anschlüsse;
using VDI3805.Blatt29.Records;
using VDIErweiterungen.Model.Blatt29;

/// <summary>
/// Entspricht dem Inliner-Basic Fußstück.
/// </summary>
internal class InlinerFußstückAdapter : AdapterBase, IInlinerFußstück
{
    /// <summary>Der <see cref="GeometrieAnschlussDatenAdapter" /> für den PWHC Eingang</summary>
    private GeometrieAnschlussDatenAdapter _eingangPwhc;

    /// <summary>Der <see cref="GeometrieAnschlussDatenAdapter" /> für den PWHC Ausgang</summary>
    private GeometrieAnschlussDatenAdapter _ausgangPwhc;

    /// <summary>Der <see cref="GeometrieAnschlussDatenAdapter" /> für den PWH Eingang</summary>
    private GeometrieAnschlussDatenAdapter _eingangPwh;

    /// <summary>Der <see cref="GeometrieAnschlussDatenAdapter" /> für den PWH Ausgang</summary>
    private GeometrieAnschlussDatenAdapter _ausgangPwh;

    #region Instanz

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="datanormLink">Der zu Grunde liegende <see cref="DatanormLink" /></param>
    /// <param name="ventilGrunddaten">Die <see cref="Produktelemetdaten" /> welche auf den <paramref name="datanormLink" /> aufgelöst wurden.</param>
    /// <param name="blatt29ErweiterungsDaten">Enthält elemente Spezifische Dateien für Vlaufdaten.</param>
    public InlinerFußstückAdapter(DatanormLink datanormLink, Produktelemetdaten ventilGrunddaten,
        Blatt29ErweiterungsDaten blatt29ErweiterungsDaten) : base(datanormLink, ventilGrunddaten,
        blatt29ErweiterungsDaten)
    {
    }

    #endregion

    #region Abgeleitet von IInlinerFußstück

    /// <see cref="EingangPwhc" />
    public GeometrieAnschlussDatenAdapter EingangPwhc =>
        _eingangPwhc ?? (_eingangPwhc = new GeometrieAnschlussDatenAdapter(Anschlussdaten[3]));

    /// <see cref="AusgangPwhc" />
    public GeometrieAnschlussDatenAdapter AusgangPwhc =>
        _ausgangPwhc ?? (_ausgangPwhc = new GeometrieAnschlussDatenAdapter(Anschlussdaten[1]));

    /// <see cref="EingangPwh" />
    public GeometrieAnschlussDatenAdapter EingangPwh =>
        _eingangPwh ?? (_eingangPwh = new GeometrieAnschlussDatenAdapter(Anschlussdaten[0]));

    /// <see cref="AusgangPwh" />
    public GeometrieAnschlussDatenAdapter AusgangPwh =>
        _ausgangPwh ?? (_ausgangPwh = new GeometrieAnschlussDatenAdapter(Anschlussdaten[2]));

    /// <summary>
    /// The explicit interface members hand the cached concrete adapters through to the interface
    /// typed as IGeometrieAnschlussDaten.
    /// </summary>
    IGeometrieAnschlussDaten IInlinerFußstück.EingangPwhc => EingangPwhc;

    IGeometrieAnschlussDaten IInlinerFußstück.AusgangPwhc => AusgangPwhc;

    IGeometrieAnschlussDaten IInlinerFußstück.EingangPwh => EingangPwh;

    IGeometrieAnschlussDaten IInlinerFußstück.AusgangPwh => AusgangPwh;

    #endregion

    #region Overrides of Vdi3805ProduktBase

    /// <see cref="Vdi3805ProduktBase.GetGeometrieAnschlussDaten" />
    protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
    {
        // The returned order (PWHC in, PWHC out, PWH in, PWH out) differs from the data indices 3,
        // 1, 0, 2. The properties above fix which record index belongs to which port, and at least
        // four connection records must exist.
        return new [] { EingangPwhc, AusgangPwhc, EingangPwh, AusgangPwh };
    }

    #endregion
}
