/*
 * Models a WC with hygiene flushing as a composite of a cold consumer and a flushing consumer with
 * their own tap points. The cold side reads the shared EinzelVerbraucherMerkmale through an
 * adapter, while the flushing side reads SpuelZapfStellenMerkmale, a separate object that is not
 * part of Merkmale. Fixed values supply the rest-pressure bounds and the flushing flow rate, and
 * SetProdukt copies the product inlet geometry onto both connections. OnDeserialize rebinds the
 * adapter factories and resets the flushing flow rate to zero.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Fluid;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile
{
    [Serializable]
    [ComponentKind(componentTrade.CWS, componentKind.WC_SPÜL_KOMBINATION)]
    [ProduktWirdFürDimensionierungGebraucht]
    [BauteilRegistration]
    public class WcMitHygieneSpülung : KomplexesBauteil,
        IVerbraucher,
        IBauteilMitProdukt,
        IRuheDruckValidierbar,
        IEditSpülRelevanzNotAllowed
    {

        /// <summary>
        /// This object belongs to the component itself rather than to Merkmale, so replacing
        /// Merkmale leaves the flushing tap point untouched.
        /// </summary>
        public ZapfStellenMerkmale SpuelZapfStellenMerkmale { get; } = new ZapfStellenMerkmale();

        public WcMitHygieneSpülung()
        {
            Merkmale = new EinzelVerbraucherMerkmale();
            KaltVerbraucher = new EinzelVerbraucherPwc(() => new VerbraucherToEinzelVerbraucherMerkmaleAdapter(Merkmale,
                () => Merkmale.ZapfStelle));
            // The flushing consumer gets the default Medium value and the label "SPUEL", and its
            // adapter pairs the shared Merkmale with the component's own flushing tap point.
            SpuelVerbraucher = new EinzelVerbraucherPw(() => new VerbraucherToEinzelVerbraucherMerkmaleAdapter(Merkmale,
                () => SpuelZapfStellenMerkmale), default(Medium), "SPUEL");

            Einbauteile = new Einbauteil[]
             {
                KaltVerbraucher,
                SpuelVerbraucher
             };

            Anschlüsse = new AnschlussCollection(new[]
            {
                ((Einbauteil) KaltVerbraucher).Anschluss1,
                ((Einbauteil) SpuelVerbraucher).Anschluss1
            });

            // The flushing tap point's flow rate starts at zero; OnDeserialize sets it to zero
            // again.
            SpuelZapfStellenMerkmale.Volumenstrom = Volumenstrom.Zero;
        }

        public virtual void OnDeserialize()
        {
            // Mirrors the constructor so that both consumers read from the restored objects after
            // deserialization.
            KaltVerbraucher.SetMerkmaleFunc(() => new VerbraucherToEinzelVerbraucherMerkmaleAdapter(Merkmale,
                () => Merkmale.ZapfStelle));
            SpuelVerbraucher.SetMerkmaleFunc(() => new VerbraucherToEinzelVerbraucherMerkmaleAdapter(Merkmale,
                () => SpuelZapfStellenMerkmale));

            SpuelZapfStellenMerkmale.Volumenstrom = Volumenstrom.Zero;
        }

        /// <summary>
        /// Null means that no maximum rest pressure is given.
        /// </summary>
        public Druck? MaximalerRuheDruck => null;

        /// <summary>
        /// 1500 hPa is 150 kPa, or 1.5 bar, and applies whatever product is assigned.
        /// </summary>
        public Druck? MinimalerRuheDruck => Druck.FromHPa(1500);

        /// <summary>
        /// This is a fixed 5 L/min, independent of the product and of SpuelZapfStellenMerkmale.
        /// </summary>
        public Volumenstrom SpülVolumenstrom => Volumenstrom.FromLtrProMin(5.0);

        public Volumen? MaximalesSpülvolumenPwc => Produkt?.MaximalesSpülvolumenPwc;
        public Volumen? MaximalesSpülvolumenPwh => Produkt?.MaximalesSpülvolumenPwh;

        VerbraucherMerkmale IVerbraucher.Merkmale => Merkmale;

        /// <summary>
        /// A null product stays null, but a product of another type throws an InvalidCastException.
        /// </summary>
        public new IEntnahmeArmatur Produkt => (IEntnahmeArmatur)base.Produkt;



        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            KaltVerbraucher.Anschluss1.GeometrieDaten = Produkt?.Eingang;
            // Both connections share the product's inlet geometry, and a null product clears both.
            SpuelVerbraucher.Anschluss1.GeometrieDaten = Produkt?.Eingang;
        }


        public EinzelVerbraucherPwc KaltVerbraucher { get; }

        public EinzelVerbraucherPw SpuelVerbraucher { get; }

        public override string[] TypNamen
        {
            get
            {
                // These are the same type names as MischVerbraucher, with the mixed-consumer name
                // first.
                return new[]
                {
                    Resources.BauteilTyp_Mischverbraucher,
                    Resources.BauteilTyp_Verbraucher
                };
            }
        }

        [ReadOnly(true)]
        public new EinzelVerbraucherMerkmale Merkmale
        {
            get { return (EinzelVerbraucherMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Hands the current ZapfStelle back to the characteristics object whenever Merkmale is
            // reported as changed; the as-cast skips this when the base holds null or another
            // type.
            if (propertyName == nameof(Merkmale))
            {
                (base.Merkmale as EinzelVerbraucherMerkmale)?.SetzeZapfStellenMerkmale(Merkmale.ZapfStelle);
            }
        }
    }
}
