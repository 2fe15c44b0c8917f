namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt29;

using Common.Domaintypes;
using RohreFormstücke;
using VDI3805.Blatt29.Records;
using VDIErweiterungen.Model.Blatt29;

/// <summary>
/// Entspricht einer Reinigungsöffnung.
/// </summary>
public class ReinigungsÖffnungAdapter : AdapterBase, IReinigungsÖffnung
{
    #region Instanz

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="datanormLink">Der zugrunde liegende <see cref="DatanormLink" /></param>
    /// <param name="produktElementdaten">Das <see cref="Produktelemetdaten" /> des aus dem <see cref="DatanormLink" /> aufgelösten Datensatzes</param>
    /// <param name="blatt29ErweiterungsDaten">Elementespezifische Erweiterungsdaten der Blatt29DLL</param>
    public ReinigungsÖffnungAdapter(
        DatanormLink datanormLink,
        Produktelemetdaten produktElementdaten,
        Blatt29ErweiterungsDaten blatt29ErweiterungsDaten)
        : base(datanormLink, produktElementdaten, blatt29ErweiterungsDaten)
    {
    }
    #endregion
}
