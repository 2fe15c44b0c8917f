/*
 * Models a mixing draw-off point as a composite of one cold and one hot draw-off valve, and
 * exposes each valve's first connection as one of its two connections. Both valves get their
 * characteristics from factories. These factories wrap this part's mixed characteristics in an
 * adapter and select the cold or hot draw-off point. OnDeserialize installs the same factories
 * again after loading. Setting a product gives both valves the product's single inlet geometry.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile
{
    [Serializable]
    [BauteilRegistration(BeschriftungsId = "Verbraucher;Mischverbraucher")]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.Installationswasser, componentKind.MischVerbraucherAuslauf)]
    public class MischVerbraucherAuslauf : KomplexesBauteil, IMischVerbraucher
    {
        VerbraucherMerkmale IVerbraucher.Merkmale => Merkmale;
        /// <summary>
        /// The direct cast throws if a product is set that is not an IEntnahmeArmatur. It yields
        /// null when none is set.
        /// </summary>
        public IEntnahmeArmatur Produkt => (IEntnahmeArmatur)base.Produkt;

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // Both valves receive the same Eingang value from the one product, and a null product
            // clears both.
            KaltVerbraucher.Anschluss1.GeometrieDaten = Produkt?.Eingang;
            WarmVerbraucher.Anschluss1.GeometrieDaten = Produkt?.Eingang;
        }

        public IEinzelVerbraucher KaltVerbraucherEinbauteil => KaltVerbraucher.VerbraucherEinbauteil;
        public IEinzelVerbraucher WarmVerbraucherEinbauteil => WarmVerbraucher.VerbraucherEinbauteil;
        public AuslaufVentilPwc KaltVerbraucher { get; }
        public AuslaufVentilPwh WarmVerbraucher { get; }

        [ReadOnly(true)]
        public MischVerbraucherMerkmale Merkmale
        {
            get => (MischVerbraucherMerkmale)base.Merkmale;
            set => base.Merkmale = value;   
        }

        public MischVerbraucherAuslauf()
            : base()
        {
            // The factories below read this.Merkmale each time they run, so a later replacement of
            // the characteristics is seen by both valves.
            Merkmale = new MischVerbraucherMerkmale();
            // The inner lambda picks the cold draw-off point each time it is read. The hot valve's
            // factory is identical except that it uses PwhZapfStelle.
            KaltVerbraucher = new AuslaufVentilPwc(() => new VerbraucherToEinzelVerbraucherMerkmaleAdapter(this.Merkmale, () => Merkmale.PwcZapfStelle));
            WarmVerbraucher = new AuslaufVentilPwh(() => new VerbraucherToEinzelVerbraucherMerkmaleAdapter(this.Merkmale, () => Merkmale.PwhZapfStelle));

            Einbauteile = new[]
            {
                KaltVerbraucher as Einbauteil,
                WarmVerbraucher as Einbauteil
            };

            // The composite's connections are the two valves' inlets, cold first, then hot.
            Anschlüsse = new AnschlussCollection()
            {
                KaltVerbraucher.Anschluss1,
                WarmVerbraucher.Anschluss1
            };
        }

        /// <summary>
        /// Installs the same factories as the constructor, so that after loading the valves again
        /// read this part's current characteristics.
        /// </summary>
        public void OnDeserialize()
        {
            KaltVerbraucher.SetMerkmaleFunc(() => new VerbraucherToEinzelVerbraucherMerkmaleAdapter(this.Merkmale, () => Merkmale.PwcZapfStelle));
            WarmVerbraucher.SetMerkmaleFunc(() => new VerbraucherToEinzelVerbraucherMerkmaleAdapter(this.Merkmale, () => Merkmale.PwhZapfStelle));
        }

        public override string[] TypNamen => new[] { "Mischverbraucher mit Auslauf" };

        protected override void OnPropertyChanged(string? propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(Merkmale):
                    (base.Merkmale as MischVerbraucherMerkmale)?.SetzeZapfStellenMerkmale(Merkmale.PwcZapfStelle, Merkmale.PwhZapfStelle);
                    break;
            }
        }
    }
}
