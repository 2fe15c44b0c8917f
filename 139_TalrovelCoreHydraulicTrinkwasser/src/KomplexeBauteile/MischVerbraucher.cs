/*
 * Models a mixed consumer with a cold (Pwc) and a warm (Pwh) side as a composite of two single
 * consumers, both of which read their properties from one shared MischVerbraucherMerkmale through
 * adapters. The constructor creates the two built-in parts and exposes their first connections as
 * the component's connections, and SetProdukt copies the product's inlet geometry onto both.
 * MischVerbraucherMerkmale holds one tap point per side and forwards change events from either.
 * After deserialization, OnDeserialize has to rebind the adapter factories, and a change of
 * Merkmale reattaches the tap point handlers.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile
{
    /// <summary>
    /// Mischverbraucher Pwc + Pwh.
    /// </summary>
    [Serializable]
    [ComponentKind(componentTrade.CWS, componentKind.MISCH_VERBRAUCHER)]
    [ComponentKind(componentTrade.CWS, componentKind.PUTZKASTEN)]
    [ComponentKind(componentTrade.CWS, componentKind.PRIVATDUSCHE)]
    [ProduktWirdFürDimensionierungGebraucht]
    [BauteilRegistration]
    public class MischVerbraucher : KomplexesBauteil, IMischVerbraucher
    {
        public MischVerbraucher()
        {
            // Merkmale is assigned first so that the lambdas below, which capture this and read
            // Merkmale only when they run, always find the typed characteristics object.
            Merkmale = new MischVerbraucherMerkmale();
            // The factory builds a new adapter on each call, and that adapter fetches
            // Merkmale.PwcZapfStelle lazily, so a later replacement of Merkmale or of its tap
            // point is picked up without rebuilding the consumer.
            KaltVerbraucher = new EinzelVerbraucherPwc(() => new VerbraucherToEinzelVerbraucherMerkmaleAdapter(Merkmale,
                () => Merkmale.PwcZapfStelle));
            WarmVerbraucher = new EinzelVerbraucherPwh(() => new VerbraucherToEinzelVerbraucherMerkmaleAdapter(Merkmale,
                () => Merkmale.PwhZapfStelle));

            // Cold comes first and warm second; the connection list below keeps the same order.
            Einbauteile = new Einbauteil[]
            {
                KaltVerbraucher,
                WarmVerbraucher
            };

            // The component's connections are the first connections of the two parts, so there is
            // no separate connection object for the composite.
            Anschlüsse = new AnschlussCollection(new[]
            {
                ((Einbauteil) KaltVerbraucher).Anschluss1,
                ((Einbauteil) WarmVerbraucher).Anschluss1,
            });
        }

        public EinzelVerbraucherPwc KaltVerbraucher { get; }

        public IEinzelVerbraucher KaltVerbraucherEinbauteil => KaltVerbraucher.VerbraucherEinbauteil;

        /// <summary>
        /// Both volumes are null while no product is assigned.
        /// </summary>
        public Volumen? MaximalesSpülvolumenPwc => Produkt?.MaximalesSpülvolumenPwc;
        public Volumen? MaximalesSpülvolumenPwh => Produkt?.MaximalesSpülvolumenPwh;

        VerbraucherMerkmale IVerbraucher.Merkmale => Merkmale;

        [ReadOnly(true)]
        public new MischVerbraucherMerkmale Merkmale
        {
            // This is a hard cast, so it throws if the base holds characteristics of another type.
            get { return (MischVerbraucherMerkmale) base.Merkmale; }
            set { base.Merkmale = value; }
        }

        /// <summary>
        /// A null product stays null, but a product that is not an IEntnahmeArmatur throws an
        /// InvalidCastException.
        /// </summary>
        public new IEntnahmeArmatur Produkt => (IEntnahmeArmatur) base.Produkt;

        public override string[] TypNamen
        {
            get
            {
                // Each call builds a new array, with the mixed-consumer name first and then the
                // general consumer name.
                return new[]
                {
                    Resources.BauteilTyp_Mischverbraucher,
                    Resources.BauteilTyp_Verbraucher
                };
            }
        }

        public EinzelVerbraucherPwh WarmVerbraucher { get; }

        public IEinzelVerbraucher WarmVerbraucherEinbauteil => WarmVerbraucher.VerbraucherEinbauteil;

        /// <summary>
        /// Repeats the constructor's adapter factories, so that after restoring from persistence
        /// both consumers read from the restored Merkmale and its tap points.
        /// </summary>
        public virtual void OnDeserialize()
        {
            KaltVerbraucher.SetMerkmaleFunc(() => new VerbraucherToEinzelVerbraucherMerkmaleAdapter(Merkmale,
                () => Merkmale.PwcZapfStelle));
            WarmVerbraucher.SetMerkmaleFunc(() => new VerbraucherToEinzelVerbraucherMerkmaleAdapter(Merkmale,
                () => Merkmale.PwhZapfStelle));
        }

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // Both connections get the same inlet geometry, and a null product clears it on both.
            KaltVerbraucher.Anschluss1.GeometrieDaten = Produkt?.Eingang;
            WarmVerbraucher.Anschluss1.GeometrieDaten = Produkt?.Eingang;
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // Reassigning the current tap points re-runs their setters, which detach and reattach
            // the change handler, so each tap point keeps exactly one subscription on the new
            // characteristics object. The as-cast makes this a no-op when the base holds null or
            // another type.
            if (propertyName == nameof(Merkmale))
            {
                (base.Merkmale as MischVerbraucherMerkmale)?.SetzeZapfStellenMerkmale(Merkmale.PwcZapfStelle,
                    Merkmale.PwhZapfStelle);
            }
        }

        public bool HatProbenahmestelle => Merkmale.HatProbenahmestelle;
    }

    [Serializable]
    public class MischVerbraucherMerkmale : VerbraucherMerkmale
    {
        /// <summary>
        /// Each tap point field is paired with a subscription to OnMerkmalePropertyChanged while it
        /// is non-null.
        /// </summary>
        private ZapfStellenMerkmale _pwcZapfStelle;
        private ZapfStellenMerkmale _pwhZapfStelle;

        /// <summary>
        /// Unlike AufVerbrühschutzPrüfen, these plain auto-properties raise no change notification.
        /// </summary>
        public bool HatWandarmatur { get; set; }

        public bool HatVerbrühschutz { get; set; }

        public string SymbolMitVerbrühschutz { get; set; }


        [UserValueProperty]
        public ZapfStellenMerkmale PwcZapfStelle
        {
            get { return _pwcZapfStelle; }
            set
            {
                // The old tap point is unsubscribed before it is replaced, so it stops forwarding
                // changes. Null is accepted and simply leaves the side without a handler.
                if (_pwcZapfStelle != null)
                {
                    _pwcZapfStelle.PropertyChanged -= OnMerkmalePropertyChanged;
                }

                _pwcZapfStelle = value;

                if (_pwcZapfStelle != null)
                {
                    _pwcZapfStelle.PropertyChanged += OnMerkmalePropertyChanged;
                }
            }
        }

        [UserValueProperty]
        public ZapfStellenMerkmale PwhZapfStelle
        {
            get { return _pwhZapfStelle; }
            set
            {
                if (_pwhZapfStelle != null)
                {
                    _pwhZapfStelle.PropertyChanged -= OnMerkmalePropertyChanged;
                }

                _pwhZapfStelle = value;

                if (_pwhZapfStelle != null)
                {
                    _pwhZapfStelle.PropertyChanged += OnMerkmalePropertyChanged;
                }
            }
        }
        /// <summary>
        /// Any change inside either tap point is passed on as a property change of this
        /// characteristics object, under this handler's name.
        /// </summary>
        private void OnMerkmalePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            OnPropertyChanged(nameof(OnMerkmalePropertyChanged));
        }
        public MischVerbraucherMerkmale()
        {
            // Fresh tap points ensure that both sides are non-null and subscribed right after
            // construction.
            SetzeZapfStellenMerkmale(new ZapfStellenMerkmale(), new ZapfStellenMerkmale());
        }

        internal void SetzeZapfStellenMerkmale(ZapfStellenMerkmale pwcZapfStelle, ZapfStellenMerkmale pwhZapfStelle)
        {
            PwcZapfStelle = pwcZapfStelle;
            PwhZapfStelle = pwhZapfStelle;
        }

        public override void SetzeBenutzerDefiniertesProdukt(string produktfolgeId, DatanormLink datanormLink)
        {
            base.SetzeBenutzerDefiniertesProdukt(produktfolgeId, datanormLink);
            // After the base call, the minimum flow pressure and flow rate of both sides are
            // cleared. This assumes that neither tap point has been set to null.
            PwcZapfStelle.MindestFließDruck = null;
            PwcZapfStelle.Volumenstrom = null;
            PwhZapfStelle.MindestFließDruck = null;
            PwhZapfStelle.Volumenstrom = null;
        }

        private bool? _aufVerbrühschutzPrüfen;
        [UserValueProperty]
        public bool? AufVerbrühschutzPrüfen
        {
            get { return _aufVerbrühschutzPrüfen; }
            set
            {
                // Notification fires only on a real change; for example, going from null to false
                // notifies, but false to false does not.
                if (_aufVerbrühschutzPrüfen != value)
                {
                    _aufVerbrühschutzPrüfen = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// True only for the Badewanne, Dusche and Waschtisch variants; every other variant yields
        /// false.
        /// </summary>
        public bool IstVerbrühschutzRelevantFürVerbraucher =>
            VerbraucherVariante == VerbraucherVariante.Badewanne
            || VerbraucherVariante == VerbraucherVariante.Dusche
            || VerbraucherVariante == VerbraucherVariante.Waschtisch;

        public bool HatProbenahmestelle { get; set; }
    }
}
