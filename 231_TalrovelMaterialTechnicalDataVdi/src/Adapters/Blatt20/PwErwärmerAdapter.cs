/*
 * Exposes a drinking-water heater or storage article from the sheet 20 data as an IPwErwärmer,
 * pairing the base's characteristic records with the extension entry found by article number. Zeta
 * values and connection adapters are built lazily from that entry and from the connection list.
 * Connection indexes 0 and 1 are read through GetAnschlussDaten, while 2 to 4 may be absent.
 * Temperature, pressure and content values come from the storage subrecord and are chosen by
 * medium. Plain and drinking water map to the drinking-water side, and the two glycol media map to
 * the heating-water side.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.Articles;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.ProductCategories;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Blatt01;
using Talrovel.VDI3805.Records;
using Talrovel.VDI3805.Services;
using Talrovel.VDIErweiterungen.Model.Blatt20;
using System.Collections.Generic;
using System.Linq;

using Hydraulik = Talrovel.Common.Domaintypes.Hydraulik;
using Records = Talrovel.VDI3805.Blatt20.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt20
{
    public class PwErwärmerAdapter : PwErwärmerBase, IPwErwärmer
    {
        private Talrovel.VDIErweiterungen.Model.Blatt20.TrinkwasserErwärmer _trinkwasserErwärmer;
        private IGeometrieAnschlussDaten _pwcAnschluss;
        private IGeometrieAnschlussDaten _pwhAnschluss;
        private IGeometrieAnschlussDaten _pwhcAnschluss;
        private IGeometrieAnschlussDaten _vorlaufAnschluss;
        private IGeometrieAnschlussDaten _rücklaufAnschluss;

        /// <summary>
        /// Nullable fields cache these value-type Zeta values. The first read builds the value from
        /// the extension entry, which also triggers that entry's lookup.
        /// </summary>
        private ZetaWert? _pwcZetaWert;
        public ZetaWert PwcZetaWert => _pwcZetaWert ?? (_pwcZetaWert = new ZetaWert(TrinkwasserErwärmer.PwcZetaWert)).Value;

        private ZetaWert? _pwhZetaWert;
        public ZetaWert PwhZetaWert => _pwhZetaWert ?? (_pwhZetaWert = new ZetaWert(TrinkwasserErwärmer.PwhZetaWert)).Value;

        private ZetaWert? _pwhcZetaWert;
        /// <summary>
        /// When the entry has no PWHC value the field stays null, so each read checks the entry
        /// again and returns null.
        /// </summary>
        public ZetaWert? PwhcZetaWert => _pwhcZetaWert ?? (_pwhcZetaWert =
            TrinkwasserErwärmer.PwhcZetaWert != null
                ? new ZetaWert(TrinkwasserErwärmer.PwhcZetaWert.Value)
                : (ZetaWert?)null);

        /// <summary>
        /// The flow and return connections always report a zero Zeta value.
        /// </summary>
        public ZetaWert? VorlaufZetaWert => ZetaWert.Zero;

        public ZetaWert? RücklaufZetaWert => ZetaWert.Zero;


        public Talrovel.VDIErweiterungen.Model.Blatt20.TrinkwasserErwärmer TrinkwasserErwärmer =>
            _trinkwasserErwärmer ?? (_trinkwasserErwärmer = GetTrinkwasserErwärmer(DatanormLink));


        public PwErwärmerAdapter(
            DatanormLink datanormLink,
            Records.Kenngrößen kenngrößen,
            Blatt20ErweiterungsDaten vorlaufDaten)
            : base(datanormLink, kenngrößen, vorlaufDaten)
        {
        }

        /// <summary>
        /// PWC and PWH come from connection indexes 0 and 1 through GetAnschlussDaten. PWHC, flow
        /// and return use indexes 2, 3 and 4 through TryCreateAnschluss.
        /// </summary>
        public IGeometrieAnschlussDaten PwcAnschluss =>
            _pwcAnschluss ?? (_pwcAnschluss =
                new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(GetAnschlussDaten(0)));

        public IGeometrieAnschlussDaten PwhAnschluss =>
            _pwhAnschluss ?? (_pwhAnschluss =
                new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(
                    GetAnschlussDaten(1)));

        public IGeometrieAnschlussDaten PwhcAnschluss => _pwhcAnschluss ?? (_pwhcAnschluss = TryCreateAnschluss(2));

        /// <summary>
        /// Returns null instead of an adapter when the connection is absent. Because the properties
        /// cache with ??, a null result is looked up again on every read.
        /// </summary>
        private TrinkwasserErwärmerGeometrieAnschlussDatenAdapter TryCreateAnschluss(int index)
        {
            var anschlussDaten = TryGetAnschlussDaten(index);
            if (anschlussDaten == null) return null;
            return new TrinkwasserErwärmerGeometrieAnschlussDatenAdapter(anschlussDaten);
        }

        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            // Returns five entries in a fixed order; the last three can be null. Reading them
            // builds any adapter not yet created.
            return new IGeometrieAnschlussDaten[]
            {
                PwcAnschluss,
                PwhAnschluss,
                PwhcAnschluss,
                VorlaufAnschluss,
                RücklaufAnschluss
            };
        }

        public IGeometrieAnschlussDaten VorlaufAnschluss => _vorlaufAnschluss ?? (_vorlaufAnschluss = TryCreateAnschluss(3));

        public IGeometrieAnschlussDaten RücklaufAnschluss => _rücklaufAnschluss ?? (_rücklaufAnschluss = TryCreateAnschluss(4));


        protected Talrovel.VDIErweiterungen.Model.Blatt20.TrinkwasserErwärmer GetTrinkwasserErwärmer(DatanormLink datanormLink)
        {
            // Uses the same article-number match as the cooler data: more than one match throws
            // InvalidOperationException, and no match throws MissingDataException naming the
            // description.
            var data = VorlaufDaten.TrinkwasserErwärmer
                .SingleOrDefault(a => datanormLink.ArtikelId == a.ArtikelNummer);

            if (data == null)
            {
                throw new MissingDataException(Beschreibung, nameof(TrinkwasserErwärmer));
            }

            return data;
        }

        public Temperatur? TryGetMaximaleBetriebsTemperatur(Hydraulik.Medium medium)
        {
            // A missing storage subrecord makes both medium branches return null through the
            // null-conditional read; any other medium also gets null.
            var speicher = GetErwärmerTypeDaten<Records.Trinkwasserspeicher>();
            //Trinkwasser
            if (medium == Hydraulik.Medium.Wasser || medium == Hydraulik.Medium.TrinkWasser)
            {
                return speicher?.MaximaleSpeichertemperatur.HasValue != true ? 
                    (Temperatur?)null : Temperatur.FromGradC(speicher.MaximaleSpeichertemperatur.Value);
            }
            //Heizwasser
            else if (medium == Hydraulik.Medium.WasserMitGlykol || medium == Hydraulik.Medium.TrinkwasserMitGlykol)
            {
                return speicher?.MaximaleHeizwasservorlauftemperatur.HasValue != true ?
                    (Temperatur?)null : Temperatur.FromGradC(speicher.MaximaleHeizwasservorlauftemperatur.Value);
            }
            return null;
        }
        public Druck? TryGetMaximalerBetriebsDruck(Hydraulik.Medium medium)
        {
            // Water and drinking water use the warm-water operating pressure, the glycol media use
            // the heat-exchanger limits, and every other medium falls through to null.
            var speicher = GetErwärmerTypeDaten<Records.Trinkwasserspeicher>();
            //Warmwasser
            if (medium == Hydraulik.Medium.Wasser || medium == Hydraulik.Medium.TrinkWasser)
            {
                return speicher?.MaximalerBetriebsdruckWarmwasser.HasValue != true ?
                    (Druck?)null : Druck.FromBar((double)speicher.MaximalerBetriebsdruckWarmwasser);
            }
            //Heizwasser
            if (medium == Hydraulik.Medium.WasserMitGlykol || medium == Hydraulik.Medium.TrinkwasserMitGlykol)
            {
                // The lower of the two heat-exchanger limits applies, for example 10 and 16 bar
                // give 10 bar. If only one value is present, that value is used.
                double? wert = (speicher?.MaximalerBetriebsdruckÜberOberenWärmeübertragerErwärmbar < speicher?.MaximalerBetriebsdruckÜberUnterenWärmeübertragerErwärmbar
                                || speicher?.MaximalerBetriebsdruckÜberUnterenWärmeübertragerErwärmbar == null)  ?
                    speicher?.MaximalerBetriebsdruckÜberOberenWärmeübertragerErwärmbar :
                    speicher?.MaximalerBetriebsdruckÜberUnterenWärmeübertragerErwärmbar;

                // Gives null when both exchanger values or the whole storage subrecord are
                // missing. Equal values take the lower-exchanger branch, which is the same number.
                return wert.HasValue != true ? (Druck?)null : Druck.FromBar((double)wert);
            }
            return null;
        }

        public Volumen GetInhalt(Hydraulik.Medium? medium = null)
        {
            // A null medium counts as the drinking-water side, because only the two glycol media
            // set istHeizwasser.
            bool istHeizwasser = medium == Hydraulik.Medium.WasserMitGlykol || medium == Hydraulik.Medium.TrinkwasserMitGlykol;
            var speicher = GetErwärmerTypeDaten<Records.Trinkwasserspeicher>();
            // Unlike the limits, a missing subrecord or value yields 0 litres instead of null.
            // Both sides read the content that is heatable over the upper heat exchanger.
            double wert = !istHeizwasser ? speicher?.SpeicherinhaltÜberOberenWärmeübertragerErwärmbar ?? 0.0 : speicher?.HeizwasserinhaltÜberOberenWärmeübertragerErwärmbar ?? 0.0;
            return Volumen.FromLtr(wert);
        }
    }
}
