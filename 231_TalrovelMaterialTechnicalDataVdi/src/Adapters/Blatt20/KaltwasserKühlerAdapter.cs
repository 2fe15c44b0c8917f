/*
 * Exposes one article from the sheet 20 data as an IKaltwasserKühler. It combines the
 * characteristic records held by the base class with an extension-data entry found by article
 * number. The first read of any Kv, pump or data property triggers the lookup of that entry and
 * caches it. Both connection adapters are built on first use. The pressure limit comes from a
 * continuous-flow heater subrecord, not from the extension data.
 */
using Talrovel.Common.Domaintypes;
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
using Talrovel.VDI3805.Services;
using Talrovel.VDIErweiterungen.Model.Blatt20;
using System.Collections.Generic;
using System.Linq;

using Hydraulik = Talrovel.Common.Domaintypes.Hydraulik;
using Records = Talrovel.VDI3805.Blatt20.Records;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt20
{
    public class KaltwasserKühlerAdapter : PwErwärmerBase, IKaltwasserKühler
    {
        private KaltwasserKühlerDaten _kaltwasserKühlerDaten;
        private IGeometrieAnschlussDaten _pwcAusgang;
        private IGeometrieAnschlussDaten _pwccEingang;

        /// <summary>
        /// The entry is cached only after a successful lookup. When the lookup throws, nothing is
        /// stored, so every later access repeats the search and throws again.
        /// </summary>
        public KaltwasserKühlerDaten KaltwasserKühlerDaten =>
            _kaltwasserKühlerDaten ?? (_kaltwasserKühlerDaten = GetKaltwasserKühlerDaten(DatanormLink));

        public KaltwasserKühlerAdapter(
            DatanormLink datanormLink,
            Records.Kenngrößen kenngrößen,
            Blatt20ErweiterungsDaten vorlaufDaten)
                : base(datanormLink, kenngrößen, vorlaufDaten)
        {
        }

        protected KaltwasserKühlerDaten GetKaltwasserKühlerDaten(DatanormLink datanormLink)
        {
            // Matches the Datanorm article id against each entry's article number. SingleOrDefault
            // throws InvalidOperationException if two entries share the number and yields null
            // when none does.
            var data = VorlaufDaten.KaltwasserKühlerDaten
                .SingleOrDefault(a => datanormLink.ArtikelId == a.ArtikelNummer);

            if (data == null)
            {
                throw new MissingDataException(Beschreibung, nameof(KaltwasserKühlerDaten));
            }

            return data;
        }

        public KvWert[] kvWerte
        {
            get
            {
                if (KaltwasserKühlerDaten.KvWerte == null || KaltwasserKühlerDaten.KvWerte.Count == 0)
                {
                    throw new MissingDataException("Extension-data", nameof(kvWerte));
                }

                // ToArray copies the list, so each read returns a fresh array and callers cannot
                // change the stored values through it.
                return KaltwasserKühlerDaten.KvWerte.ToArray();
            }
        }

        /// <summary>
        /// Counts devices by Kv entries, so a missing or empty list raises MissingDataException
        /// here instead of giving 0.
        /// </summary>
        public int AnzahlGeräte => kvWerte.Length;

        public KvWert KvWert
        {
            get
            {
                if (AnzahlGeräte < 1)
                {
                    throw new MissingDataException("Extension-data", nameof(KvWert));
                }
                // The first Kv entry stands for the device, and reading it goes through kvWerte,
                // which rejects a missing or empty list.
                return kvWerte[0];
            }
        }

        /// <summary>
        /// Built once from the connection with function A and cached as the adapter; PwccEingang
        /// does the same for function E.
        /// </summary>
        public IGeometrieAnschlussDaten PwcAusgang =>
            _pwcAusgang ?? (_pwcAusgang =
                new KaltWasserKühlerGeometrieAnschlussDatenAdapter(
                    TryGetAnschlussDaten(AnschlussFunktion.A)));

        public IGeometrieAnschlussDaten PwccEingang =>
            _pwccEingang ?? (_pwccEingang =
                new KaltWasserKühlerGeometrieAnschlussDatenAdapter(
                    TryGetAnschlussDaten(AnschlussFunktion.E)));


        protected override IEnumerable<IGeometrieAnschlussDaten> GetGeometrieAnschlussDaten()
        {
            // The order is outlet then inlet, and reading them here forces both adapters to be
            // created.
            return new IGeometrieAnschlussDaten[]
            {
                PwcAusgang,
                PwccEingang
            };
        }

        public DatanormLink DatanormLinkPwccPumpe => KaltwasserKühlerDaten.IntegriertePumpe;

        /// <summary>
        /// Only water and drinking water get a limit: the heating-water-side permissible
        /// overpressure of the continuous-flow heater subrecord, read as bar, so a stored 6 gives
        /// Druck.FromBar(6). A missing subrecord, a missing value or any other medium gives null.
        /// </summary>
        public Druck? TryGetMaximalerBetriebsDruck(Hydraulik.Medium medium)
        {
            var durchlaufErhitzer = GetErwärmerTypeDaten<Records.Durchlauferhitzer>();
            if (medium == Hydraulik.Medium.Wasser || medium == Hydraulik.Medium.TrinkWasser)
            {
                return durchlaufErhitzer?.ZulässigerBetrierbsüberdruckHeizwasserseite.HasValue == true ? 
                    Druck.FromBar(durchlaufErhitzer.ZulässigerBetrierbsüberdruckHeizwasserseite.Value) : (Druck?)null;
            }
            return null;
        }
    }
}
