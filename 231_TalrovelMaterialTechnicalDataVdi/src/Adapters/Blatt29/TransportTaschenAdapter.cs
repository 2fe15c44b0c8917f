/*
 * Adapts a Blatt 29 product element as a transport bag and joins it to extension data by matching
 * the Datanorm article number. TransportTaschenDaten is looked up lazily and cached only once a
 * match is found, so an unsuccessful lookup repeats on every access. Höhe throws
 * MissingDataException when there is no matching entry or that entry has no height.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDI3805.Blatt29.Records;
using Talrovel.VDIErweiterungen.Model.Blatt29;
using System.Linq;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt29
{
    /// <inheritdoc />
    public class TransportTaschenAdapter : AdapterBase, ITransportTasche
    {
        /// <summary>
        /// Alle Vorlauferweiterungsdaten.
        /// </summary>
        private readonly Blatt29ErweiterungsDaten _erweiterungsDaten;

        /// <summary>
        /// Der zu den VDI3805 passenden Transporttaschen Daten.
        /// </summary>
        private TransportTaschenDaten _transportTaschenDaten;

        /// <inheritdoc />
        public TransportTaschenAdapter(DatanormLink datanormLink, Produktelemetdaten produktElementdaten, Blatt29ErweiterungsDaten erweiterungsDaten)
            : base(datanormLink, produktElementdaten, erweiterungsDaten)
        {
            // A null value here makes TransportTaschenDaten null, and Höhe then throws
            // MissingDataException.
            _erweiterungsDaten = erweiterungsDaten;
        }

        /// <summary>
        /// Gibt die zugehörigen zusätzlichen Transporttaschen Daten zurück.
        /// </summary>
        public TransportTaschenDaten TransportTaschenDaten => _transportTaschenDaten ?? (_transportTaschenDaten = _erweiterungsDaten?.TransportTaschenDaten?.SingleOrDefault(b => b.ArtikelNummer == DatanormLink.ArtikelId));

        /// <inheritdoc />
        public Länge Höhe => TransportTaschenDaten?.Höhe ?? throw new Exceptions.MissingDataException(Beschreibung, nameof(TransportTaschenDaten));
    }
}
