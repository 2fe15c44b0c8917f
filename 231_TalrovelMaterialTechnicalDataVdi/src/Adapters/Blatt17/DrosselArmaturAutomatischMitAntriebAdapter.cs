/*
 * Presents a throttle valve's data as an automatic valve with actuator by finding its Kv design
 * range in the extension data by article number. The range is mapped into the local range type
 * with a shared AutoMapper mapper and cached on first use. The min and max Kv queries read that
 * cached range.
 */
using System.Linq;
using AutoMapper;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Physics.Kennlinien;
using Talrovel.Material.TechnicalData.Exceptions;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.VDI3805.Blatt17.Records;
using Talrovel.VDIErweiterungen.Model.Blatt17;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt17
{
    public class DrosselArmaturAutomatischMitAntriebAdapter : DrosselArmaturAdapter,
        IDrosselArmaturAutomatischMitAntrieb
    {
        private static readonly IMapper Mapper;
        private readonly Blatt17ErweiterungsDaten _vorlaufDaten;

        private Material.TechnicalData.TrinkwasserArmaturen.IAuslegungsBereichArmaturMitAntrieb
	        _auslegungsBereichArmaturMitAntrieb;

        /// <summary>
        /// Runs once per type, so every instance shares one mapper that copies matching properties
        /// from the extension model to the local range class.
        /// </summary>
        static DrosselArmaturAutomatischMitAntriebAdapter()
        {
            var config = new MapperConfiguration(cfg =>
            {
                cfg.CreateMap<Talrovel.VDIErweiterungen.Model.Blatt17.AuslegungsBereichArmaturMitAntrieb,
                    AuslegungsBereichArmaturMitAntrieb>();
            });
            Mapper = config.CreateMapper();
        }

        public DrosselArmaturAutomatischMitAntriebAdapter(DatanormLink datanormLink,
            VentilGrunddaten bauteildaten, Blatt17ErweiterungsDaten vorlaufDaten)
            : base(datanormLink, bauteildaten, vorlaufDaten)
        {
            // Kept because GetAuslegungsBereich reads the extension entries from it.
            _vorlaufDaten = vorlaufDaten;
        }

        public virtual Material.TechnicalData.TrinkwasserArmaturen.IAuslegungsBereichArmaturMitAntrieb
            AuslegungsBereichArmaturMitAntrieb =>
            _auslegungsBereichArmaturMitAntrieb ?? (_auslegungsBereichArmaturMitAntrieb =
                GetAuslegungsBereich(DatanormLink));

        public DatenReihe Kennlinie => null;

        public KvWert GetMaxKvWert()
        {
            return AuslegungsBereichArmaturMitAntrieb.KvWertMax;
        }

        public KvWert GetMinKvWert()
        {
            // A missing minimum becomes 0 m³/h, matching the range check, which treats null as no
            // lower bound.
            return (AuslegungsBereichArmaturMitAntrieb.KvWertMin ??
                   KvWert.FromM3ProH(0));
        }

        private Material.TechnicalData.TrinkwasserArmaturen.IAuslegungsBereichArmaturMitAntrieb
	        GetAuslegungsBereich(DatanormLink datanormLink)
        {
            // Returns null when no entry matches and throws if two entries share the article
            // number.
            var source = _vorlaufDaten.AuslegungsBereichArmaturMitAntriebErweiterungen.SingleOrDefault(a =>
                datanormLink.ArtikelId == a.ArtikelNummer);

            if (source == null)
            {
                throw new MissingDataException(Beschreibung, nameof(AuslegungsBereichArmaturMitAntrieb));
            }

            return Mapper.Map<AuslegungsBereichArmaturMitAntrieb>(source);
        }
    }
}
