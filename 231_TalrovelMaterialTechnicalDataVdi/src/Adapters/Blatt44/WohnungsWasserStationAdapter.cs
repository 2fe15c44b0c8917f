/*
 * Forms the abstract base for apartment stations that have five connections at fixed record
 * positions. Each connection is wrapped on first read and cached, and GetGeometrieAnschlussDaten
 * returns all five in a fixed order. The pressure and temperature limits are picked by medium from
 * potable-side or heating-side record fields, and are null for any medium that is not listed.
 * GetErweiterungDaten looks up the extension entry by article number. The Kv subclass reads its Kv
 * value from that entry and throws MissingDataException when the value is absent.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.VDI3805.Blatt44.Records;
using Talrovel.VDIErweiterungen.Model.Blatt44;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt44
{
    public abstract class WohnungsWasserStationAdapter : ProduktAdapter<WohnungsUebergabeStationGrunddaten>, IWohnungsWasserStation
    {
        #region members

        /// <summary>
        /// Holds the same object as the base Bauteildaten, kept under its own name for subclasses.
        /// </summary>
        protected readonly WohnungsUebergabeStationGrunddaten WohnungsstationGrunddaten;

        /// <summary>
        /// Serves as the source that GetErweiterungDaten searches; it is not checked here, so a
        /// null passed in only fails at the first lookup.
        /// </summary>
        protected readonly Blatt44ErweiterungsDaten Blatt44ErweiterungsDaten;

        private IGeometrieAnschlussDaten _pwcEingang;
        private IGeometrieAnschlussDaten _pwhAusgang;
        private IGeometrieAnschlussDaten _pwhcEingang;

        private IGeometrieAnschlussDaten _vorlaufAnschluss;
        private IGeometrieAnschlussDaten _rücklaufAnschluss;
        #endregion

        #region properties

        public override string Produktname => Bauteildaten.Produktname;

        public override string Beschreibung => Bauteildaten.Produktname;

        public override ProductCategory ProductCategory => ProductCategory.AppartmentDeliveryStation;

        /// <summary>
        /// All water media read the potable-side overpressure and the two oils read the heating
        /// side, both in bar, so a potable value of 10 gives Druck.FromBar(10); every other medium,
        /// or an empty field, gives null.
        /// </summary>
        public Druck? TryGetMaximalerBetriebsDruck(Medium medium)
        {
            switch (medium)
            {
                case Medium.Heizwasser:
                case Medium.Kaltwasser:
                case Medium.Pufferspeicherwasser:
                case Medium.Warmwasser:
                    return Bauteildaten.MaximalerBetriebsüberdruckTrinkwasserseitig.HasValue ? Druck.FromBar(Bauteildaten.MaximalerBetriebsüberdruckTrinkwasserseitig.Value) : (Druck?)null;
                case Medium.Heizöl:
                case Medium.Wärmeträgeröl:
                    return Bauteildaten.MaximalerBetriebsüberdruckHeizungsseitig.HasValue ? Druck.FromBar(Bauteildaten.MaximalerBetriebsüberdruckHeizungsseitig.Value) : (Druck?)null;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Only Kaltwasser and Warmwasser map to the adjustable hot-water maximum, so Heizwasser
        /// and Pufferspeicherwasser fall to the default and return null here, although they do get
        /// a pressure limit.
        /// </summary>
        public Temperatur? TryGetMaximaleBetriebsTemperatur(Medium medium)
        {
            switch (medium)
            {
                case Medium.Kaltwasser:
                case Medium.Warmwasser:
                    return Bauteildaten.MaximalEinstellbareTrinkwarmwassertemperatur.HasValue ? Temperatur.FromGradC(Bauteildaten.MaximalEinstellbareTrinkwarmwassertemperatur.Value) : (Temperatur?)null;
                case Medium.Heizöl:
                case Medium.Wärmeträgeröl:
                    return Bauteildaten.MaximaleBetriebstemperaturHeizungsseitig.HasValue ? Temperatur.FromGradC(Bauteildaten.MaximaleBetriebstemperaturHeizungsseitig.Value) : (Temperatur?)null;
                default:
                    return null;
            }
        }

        #endregion

        #region creation & production

        protected WohnungsWasserStationAdapter(DatanormLink datanormLink, WohnungsUebergabeStationGrunddaten bauteildaten, Blatt44ErweiterungsDaten blatt44ErweiterungsDaten)
            : base(datanormLink, bauteildaten)
        {
            WohnungsstationGrunddaten = bauteildaten;

            Blatt44ErweiterungsDaten = blatt44ErweiterungsDaten;
        }

        /// <summary>
        /// These are fixed record positions, and this class never reads position 1.
        /// </summary>
        protected int PwcEingangsIndex => 0;

        protected int PwhAusgangsIndex => 2;

        protected int PwhcEingangsIndex => 3;

        protected int VorlaufAnschlussIndex => 4;

        protected int RücklaufAnschlussIndex => 5;

        /// <summary>
        /// Each connection property follows the same pattern: the first read wraps the record
        /// connection at its index, and later reads return the cached wrapper.
        /// </summary>
        public IGeometrieAnschlussDaten PwcEingang => _pwcEingang ?? (_pwcEingang = new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(GetAnschlussDaten(PwcEingangsIndex)));

        public IGeometrieAnschlussDaten PwhAusgang => _pwhAusgang ?? (_pwhAusgang = new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(GetAnschlussDaten(PwhAusgangsIndex)));

        public IGeometrieAnschlussDaten PwhcEingang => _pwhcEingang ?? (_pwhcEingang = new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(GetAnschlussDaten(PwhcEingangsIndex)));

        public IGeometrieAnschlussDaten VorlaufAnschluss => _vorlaufAnschluss ?? (_vorlaufAnschluss = new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(GetAnschlussDaten(VorlaufAnschlussIndex)));

        public IGeometrieAnschlussDaten RücklaufAnschluss => _rücklaufAnschluss ?? (_rücklaufAnschluss = new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(GetAnschlussDaten(RücklaufAnschlussIndex)));

        #endregion

        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            // Building this array reads every property, so all five connection wrappers get
            // created, in the order cold inlet, hot outlet, circulation inlet, flow, return.
            return new[] {PwcEingang, PwhAusgang, PwhcEingang, VorlaufAnschluss, RücklaufAnschluss };
        }

        protected WohnungsstationErweiterung GetErweiterungDaten()
        {
            // SingleOrDefault gives null when no extension entry has this article number, and it
            // throws when more than one entry does.
            var erweiterungsDaten = Blatt44ErweiterungsDaten.WohnungsstationErweiterungen.SingleOrDefault(e => e.ArtikelNummer == DatanormLink.ArtikelId);
            return erweiterungsDaten;
        }
    }

    public class WohnungsWasserStationMitKvsWertAdapter: WohnungsWasserStationAdapter,IWohnungsWasserStationMitKvsWert
    {
        private INennweitenUnabhängigerDruckverlust _druckverlustÜberKvWert;
        private KvWert? _kvWert;

        /// <summary>
        /// The first read calls GetKvWert and stores the result; if GetKvWert throws, _kvWert stays
        /// null, so the next read tries again.
        /// </summary>
        public KvWert KvWert => _kvWert ?? (_kvWert = GetKvWert()).Value;

        #region creating & production

        public WohnungsWasserStationMitKvsWertAdapter(DatanormLink datanormLink, WohnungsUebergabeStationGrunddaten bauteildaten, Blatt44ErweiterungsDaten blatt44ErweiterungsDaten)
            : base(datanormLink, bauteildaten, blatt44ErweiterungsDaten)
        {
        }

        /// <summary>
        /// A missing extension entry and an entry without a Kv value both end in a
        /// MissingDataException that carries the description and the field name.
        /// </summary>
        private KvWert GetKvWert()
        {
            var erweiterungsDaten = GetErweiterungDaten();
            var kvWert = erweiterungsDaten?.KvWert;

            if (!kvWert.HasValue)
            {
                throw new MissingDataException(Beschreibung, "KvWert");
            }
            return kvWert.Value;
        }

        /// <summary>
        /// This calls GetKvWert directly instead of using the cached KvWert, so the extension
        /// lookup runs again, but the service itself is cached after its first creation.
        /// </summary>
        public INennweitenUnabhängigerDruckverlust DruckverlustÜberKvWert => _druckverlustÜberKvWert ?? (_druckverlustÜberKvWert = new KonstanterKvWertDruckverlustBerechnungsService(GetKvWert()));

        #endregion
    }
}
