namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt29;

using System.Collections.Generic;
using Common.Domaintypes;
using RohreFormstücke;
using Vdi3805Provider.Anschlüsse;
using VDI3805.Blatt29.Records;
using VDIErweiterungen.Model.Blatt29;

/// <summary>
/// Entspricht dem Inliner-Basic Kopfstück.
/// </summary>
internal class InlinerKopfstückAdapter : AdapterBase, IInlinerKopfstück
{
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
    public InlinerKopfstückAdapter(DatanormLink datanormLink, Produktelemetdaten ventilGrunddaten,
        Blatt29ErweiterungsDaten blatt29ErweiterungsDaten) : base(datanormLink, ventilGrunddaten,
        blatt29ErweiterungsDaten)
    {
    }

    #endregion

    #region Abgeleitet von IInlinerKopfstück

    /// <see cref="AusgangPwhc" />
    public GeometrieAnschlussDatenAdapter AusgangPwhc
    {
        // Index 3 is the PWHC outlet. This head piece has no PWHC inlet, so index 0 is never read
        // here, but a fourth record must still exist.
        get { return _ausgangPwhc ?? (_ausgangPwhc = new GeometrieAnschlussDatenAdapter(Anschlussdaten[3])); }
    }

    /// <see cref="EingangPwh" />
    public GeometrieAnschlussDatenAdapter EingangPwh
    {
        // The PWH inlet is record index 2 and the PWH outlet is index 1.
        get { return _eingangPwh ?? (_eingangPwh = new GeometrieAnschlussDatenAdapter(Anschlussdaten[2])); }
    }

    /// <see cref="AusgangPwh" />
    public GeometrieAnschlussDatenAdapter AusgangPwh =>
        _ausgangPwh ?? (_ausgangPwh = new GeometrieAnschlussDatenAdapter(Anschlussdaten[1]));

    /// <summary>
    /// These explicit interface members pass the cached concrete adapters through to
    /// IInlinerKopfstück.
    /// </summary>
    IGeometrieAnschlussDaten IInlinerKopfstück.AusgangPwhc => AusgangPwhc;

    IGeometrieAnschlussDaten IInlinerKopfstück.EingangPwh => EingangPwh;

    IGeometrieAnschlussDaten IInlinerKopfstück.AusgangPwh => AusgangPwh;

    #endregion

    #region Overrides of Vdi3805ProduktBase

    /// <see cref="Vdi3805ProduktBase.GetGeometrieAnschlussDaten" />
    protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
    {
        // Only three connections are exposed, in the order PWHC out, PWH in, PWH out.
        return new [] { AusgangPwhc, EingangPwh, AusgangPwh };
    }

    #endregion
}
