/*
 * Presents fitting data as a ventilation valve with one connection and a nominal-width range. The
 * connection comes from the first dimension-related connection record of the base fitting data.
 * The range comes from the extension entry whose article number equals the Datanorm link's article
 * id. Both values are looked up on first access and then cached in fields.
 */
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Blatt29.Records;
using Talrovel.VDIErweiterungen.Model.Blatt29;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt29
{
    public class BelüftungsVentilAdapter : FormstückAdapter, IBelüftungsVentil
    {
        #region Fields

        private readonly Blatt29ErweiterungsDaten _erweiterungsDaten;
        private IGeometrieAnschlussDaten _anschluss = null;

        private BelüftungsVentilDaten _belüftungsVentilDaten;

        #endregion Fields

        #region Constructors

        public BelüftungsVentilAdapter(DatanormLink datanormLink, Produktelemetdaten ventilGrunddaten, Blatt29ErweiterungsDaten erweiterungsDaten)
            : base(datanormLink, ventilGrunddaten)
        {
            _erweiterungsDaten = erweiterungsDaten;
        }

        #endregion Constructors

        #region Methods
        /// <summary>
        /// First() throws if there are no connection records. The cast throws if the linked record
        /// is not Anschlussdaten.
        /// </summary>
        internal GeometrieAnschlussDatenAdapter GetAnschluss()
        {
            // siehe Tabelle 29 (3805 Blatt 29 2018)
            AbmessungsbezogeneFormstückAnschlussdaten abmessungsbezogeneFormstückAnschlussdaten = this.AbmessungsbezogeneFormstückAnschlussdaten.First();
            Anschlussdaten anschlussdaten = (Anschlussdaten)abmessungsbezogeneFormstückAnschlussdaten.IndexAnschlussVon.LinkedRecord;

            return new GeometrieAnschlussDatenAdapter(anschlussdaten);
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// GetAnschluss never returns null, so the lookup runs only once.
        /// </summary>
        public IGeometrieAnschlussDaten Anschluss => _anschluss ?? (_anschluss = GetAnschluss());

        /// <summary>
        /// SingleOrDefault throws when more than one entry matches. A missing extension list or no
        /// match gives null, which is not cached, so the search runs again on each access.
        /// </summary>
        public BelüftungsVentilDaten BelüftungsVentilDaten => _belüftungsVentilDaten ?? (_belüftungsVentilDaten = _erweiterungsDaten?.BelüftungsVentilDaten?.SingleOrDefault(b => b.ArtikelNummer == DatanormLink.ArtikelId));

        /// <summary>
        /// This is null when no matching extension entry exists, and the same holds for
        /// BisNennweite.
        /// </summary>
        public int? VonNennweite => BelüftungsVentilDaten?.VonNennweite;

        public int? BisNennweite => BelüftungsVentilDaten?.BisNennweite;

        #endregion Properties
    }
}
