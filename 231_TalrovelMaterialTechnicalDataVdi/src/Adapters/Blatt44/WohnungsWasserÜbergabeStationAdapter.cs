/*
 * Adapts a neutral apartment station, with up to eight connections whose record positions depend
 * on whether the station has a circulation line. The flags MitPwhC and MitHeizungsanbindung come
 * from an extension entry that is matched by article number and cached. Optional connections are
 * null when their flag is off, and GetGeometrieAnschlussDaten lists only the connections that the
 * flags enable. The pressure and temperature limits are always null, and a Kv-based pressure-loss
 * service is built on request from a value the caller supplies.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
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
    public class WohnungsWasserÜbergabeStationAdapter : ProduktAdapter<WohnungsUebergabeStationGrunddaten>, IWohnungsWasserÜbergabeStation
    {
        /// <summary>
        /// Holds the same object as the base Bauteildaten, kept under its own name.
        /// </summary>
        protected readonly WohnungsUebergabeStationGrunddaten WohnungsstationGrunddaten;

        protected readonly Blatt44ErweiterungsDaten Blatt44ErweiterungsDaten;

        private IGeometrieAnschlussDaten _pwcEingang;
        private IGeometrieAnschlussDaten _pwhAusgang;
        private IGeometrieAnschlussDaten _pwhcEingang;

        private IGeometrieAnschlussDaten _vorlaufAnschluss;
        private IGeometrieAnschlussDaten _rücklaufAnschluss;

        private IGeometrieAnschlussDaten _pwcAusgang;
        private IGeometrieAnschlussDaten _heizungPrimaerVorlauf;
        private IGeometrieAnschlussDaten _heizungPrimaerRücklauf;
        private WohnungsstationErweiterungBase _wohnungsstationErweiterung;

        #region properties

        public override string Produktname => Bauteildaten.Produktname;

        public override string Beschreibung => Bauteildaten.Produktname;

        public override ProductCategory ProductCategory => ProductCategory.AppartmentDeliveryStation;

        /// <summary>
        /// Every medium gives null, because no limit is read from the record.
        /// </summary>
        public Druck? TryGetMaximalerBetriebsDruck(Medium medium)
        {
            return null;
        }

        public Temperatur? TryGetMaximaleBetriebsTemperatur(Medium medium)
        {
            return null;
        }

        #endregion

        #region creation & production

        public WohnungsWasserÜbergabeStationAdapter(DatanormLink datanormLink, WohnungsUebergabeStationGrunddaten bauteildaten, Blatt44ErweiterungsDaten blatt44ErweiterungsDaten)
            : base(datanormLink, bauteildaten)
        {
            WohnungsstationGrunddaten = bauteildaten;

            Blatt44ErweiterungsDaten = blatt44ErweiterungsDaten;
        }

        private int PwcEingangsIndex => 0;

        private int PwcAusgangsIndex => 1;

        private int PwhAusgangsIndex => 2;

        private int PwhcEingangsIndex => 3;

        /// <summary>
        /// Without circulation, position 3 goes to the flow connection, so with MitPwhC false the
        /// flow is 3, the return is 4 and the primary pair is 5 and 6.
        /// </summary>
        private int VorlaufAnschlussIndex => MitPwhC ? 4 : 3;

        private int RücklaufAnschlussIndex => MitPwhC ? 5 : 4;

        /// <summary>
        /// Follow the flow and return connections, so each pair reads its own record entries.
        /// </summary>
        private int HeizungPrimaerVorlaufIndex => MitPwhC ? 6 : 5;

        private int HeizungPrimaerRücklaufIndex => MitPwhC ? 7 : 6;

        public IGeometrieAnschlussDaten PwcEingang => _pwcEingang ?? (_pwcEingang = new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(GetAnschlussDaten(PwcEingangsIndex)));

        public IGeometrieAnschlussDaten PwcAusgang => _pwcAusgang ?? (_pwcAusgang = new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(GetAnschlussDaten(PwcAusgangsIndex)));

        /// <summary>
        /// A missing extension entry makes WohnungsstationErweiterung null, so this read throws
        /// NullReferenceException.
        /// </summary>
        public DatanormLink DatanormLinkPwhcPumpe => WohnungsstationErweiterung.DatanormLinkPwhcPumpe;

        public IGeometrieAnschlussDaten PwhAusgang => _pwhAusgang ?? (_pwhAusgang = new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(GetAnschlussDaten(PwhAusgangsIndex)));

        /// <summary>
        /// When MitPwhC is false the stored null counts as unset to ??, so each read checks the
        /// flag again and still gives null.
        /// </summary>
        public IGeometrieAnschlussDaten PwhcEingang => _pwhcEingang ?? (_pwhcEingang = MitPwhC ? new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(GetAnschlussDaten(PwhcEingangsIndex)) : null);

        /// <summary>
        /// This is guarded by MitHeizungsanbindung, while its index depends on MitPwhC.
        /// </summary>
        public IGeometrieAnschlussDaten VorlaufAnschluss => _vorlaufAnschluss ?? (_vorlaufAnschluss = MitHeizungsanbindung ? new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(GetAnschlussDaten(VorlaufAnschlussIndex)) : null);

        public IGeometrieAnschlussDaten RücklaufAnschluss => _rücklaufAnschluss ?? (_rücklaufAnschluss = MitHeizungsanbindung ? new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(GetAnschlussDaten(RücklaufAnschlussIndex)) : null);

        /// <summary>
        /// No flag guards this property, so a direct read creates the wrapper even when
        /// MitHeizungsanbindung is false; only GetGeometrieAnschlussDaten filters it out.
        /// </summary>
        public IGeometrieAnschlussDaten HeizungPrimaerVorlauf => _heizungPrimaerVorlauf ?? (_heizungPrimaerVorlauf = new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(GetAnschlussDaten(HeizungPrimaerVorlaufIndex)));

        public IGeometrieAnschlussDaten HeizungPrimaerRücklauf => _heizungPrimaerRücklauf ?? (_heizungPrimaerRücklauf = new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(GetAnschlussDaten(HeizungPrimaerRücklaufIndex)));

        #endregion

        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            // The three potable connections always come first, so both flags set gives 8 entries,
            // only MitPwhC gives 4, only MitHeizungsanbindung gives 7, and neither gives 3.
            var result = new[] { PwcEingang, PwcAusgang, PwhAusgang };

            if (MitPwhC)
            {
                result = result.Concat(new[] { PwhcEingang }).ToArray();
            }

            if (MitHeizungsanbindung)
            {
                result = result.Concat(new[] { VorlaufAnschluss, RücklaufAnschluss, HeizungPrimaerVorlauf, HeizungPrimaerRücklauf }).ToArray();
            }

            return result;
        }


        /// <summary>
        /// A null result from the lookup is not cached, so each access searches again, and the flag
        /// properties below then throw NullReferenceException.
        /// </summary>
        public WohnungsstationErweiterungBase WohnungsstationErweiterung =>
            _wohnungsstationErweiterung ??
            (_wohnungsstationErweiterung = GetErweiterungDaten());

        public bool MitHeizungsanbindung => WohnungsstationErweiterung.MitHeizungsanbindung;

        public bool MitPwhC => WohnungsstationErweiterung.MitPwhC;

        protected WohnungsstationErweiterungBase GetErweiterungDaten()
        {
            // This searches the neutral extension list, not WohnungsstationErweiterungen, and
            // SingleOrDefault throws when the article number appears more than once.
            var erweiterungsDaten = Blatt44ErweiterungsDaten.NeutraleWohnungsstationErweiterungen.SingleOrDefault(e => e.ArtikelNummer == DatanormLink.ArtikelId);
            return erweiterungsDaten;
        }

        public INennweitenUnabhängigerDruckverlust CreateDruckverlustBerechnung(KvWert kvWert)
        {
            // Each call creates a new service from the caller's Kv value, and nothing is cached.
            return new KonstanterKvWertDruckverlustBerechnungsService(kvWert);
        }
    }
}
