/*
 * Valve block with a flow-rate-regulated thermostatic valve in the flow line and a plain two-port
 * segment in the return line. The constructor creates four named connections, gives the flow pair
 * to the integrated regulator and wraps the return pair in a segment. Both parts become the
 * block's built-in parts. The regulator's product calls go to its parent component, and
 * accessories and the representative part come from the regulator. Setting a product turns off
 * adapters on all four connections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.HahnBlock
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Heizung, componentKind.HahnblockMitVolumenstromregler)]
    public class HahnBlockMitVolumenstromRegler : KomplexesBauteil, IBauteilMitZuDimensionierendemProdukt, IBauteilMitProdukt
    {
        /// <devdoc>
        /// Initializes a new instance of the HahnBlockMitVolumenstromRegler class.
        /// </devdoc>
        public HahnBlockMitVolumenstromRegler()
        {
            // Merkmale is set before the delegate is created. The lambda reads the property on
            // each call, so the regulator sees the block's current characteristics, including a
            // later replacement.
            Merkmale = new ThermostatventilMitVolumenstromReglerMerkmale();
            var bauteilMerkmaleFunc = (Func<ThermostatventilMitVolumenstromReglerMerkmale>) (() => Merkmale);

            // The anonymous types only group two connections each. The regulator builds its own
            // linked pair from the flow connections, while the return pair is wrapped explicitly
            // below.
            var anschlussCollectionVL = new {A1 = new ThermischerAnschluss(Anschlusstyp.Eingang) {Name = "VL_E", Medium = Medium.Vorlauf},
                A2 = new ThermischerAnschluss(Anschlusstyp.Ausgang) {Name = "VL_A", Medium = Medium.Vorlauf}};

            var anschlussCollectionRL = new {A1 = new ThermischerAnschluss(Anschlusstyp.Eingang) {Name = "RL_E", Medium = Medium.Rücklauf},
                A2 = new ThermischerAnschluss(Anschlusstyp.Ausgang) {Name = "RL_A", Medium = Medium.Rücklauf}};

            VolumenstromRegler = new HahnBlockIntegrierterVolumenstromRegler(anschlussCollectionVL.A1, anschlussCollectionVL.A2, bauteilMerkmaleFunc);

            RücklaufSegment = new BauteilMitZweiAnschlüssen(new ZweiVerbundeneAnschlüsse<ThermischerAnschluss>(anschlussCollectionRL.A1, anschlussCollectionRL.A2));

            // The block's external connections are the same objects as the inner parts'
            // connections, so a change made through either is seen by both.
            VorlaufEingang = VolumenstromRegler.Anschluss1;
            VorlaufAusgang = VolumenstromRegler.Anschluss2;
            RücklaufEingang = RücklaufSegment.Anschluss1;
            RücklaufAusgang = RücklaufSegment.Anschluss2;

            // Order: flow inlet, flow outlet, return inlet, return outlet.
            Anschlüsse = new AnschlussCollection(
                VorlaufEingang,
                VorlaufAusgang,
                RücklaufEingang,
                RücklaufAusgang);

            // Adapters start out allowed; SetProdukt turns them off on all four connections.
            Anschlüsse.SetCanHaveAdapters(true);

            // Both inner parts are built-in parts, but only the regulator is returned by
            // Repräsentanten.
            Einbauteile = new Einbauteil[]
            {
                VolumenstromRegler,
                RücklaufSegment,
            };
        }

        #region Eigenschaften
        /// <summary>
        ///     Einbauteil-Merkmale
        /// </summary>
        /// <remarks>Cloning ok</remarks>
        [ReadOnly(true)]
        public ThermostatventilMitVolumenstromReglerMerkmale Merkmale { get { return (ThermostatventilMitVolumenstromReglerMerkmale) base.Merkmale; } set { base.Merkmale = value; } }
        #endregion

        /// <summary>
        ///     Anschluss zum Rücklauf Ausgang
        /// </summary>
        /// <remarks>Cloning ok</remarks>
        public Anschluss RücklaufAusgang { get; }

        /// <summary>
        ///     Anschluss zum Rücklauf Eingang
        /// </summary>
        /// <remarks>Cloning ok</remarks>
        public Anschluss RücklaufEingang { get; }

        /// <summary>
        ///     Anschluss Vorlauf Ausgang
        /// </summary>
        /// <remarks>Cloning ok</remarks>
        public Anschluss VorlaufAusgang { get; }

        /// <summary>
        ///     Anschluss Vorlauf Eingang
        /// </summary>
        /// <remarks>Cloning ok</remarks>
        public Anschluss VorlaufEingang { get; }

        /// <summary>
        /// Typed as the base class, but it only ever holds the
        /// HahnBlockIntegrierterVolumenstromRegler assigned in the constructor.
        /// </summary>
        public ThermostatventilMitVolumenstromRegler VolumenstromRegler { get; }
        
        public BauteilMitZweiAnschlüssen RücklaufSegment { get; }
        
        #region Bauteileigenschaften
        /// <summary>
        /// The same short code as HahnBlockMitThermostatVentil.
        /// </summary>
        public override string BauteilKürzel => "THV";

        /// <summary>Bauteiltypnamen im PipeNetwork</summary>
        public override string[] TypNamen => new[] { Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties.Resources.BauteilTyp_Hahnblock_mit_Volumenstromregler };
        #endregion

        #region IBauteilMitProdukt

        /// <summary>
        /// The direct cast throws InvalidCastException if the stored product does not implement
        /// IThermostatVentilMitVolumenstromRegler.
        /// </summary>
        public virtual IThermostatVentilMitVolumenstromRegler Produkt => (IThermostatVentilMitVolumenstromRegler)base.Produkt;

        #endregion


        #region Overrides

        /// <summary>
        /// Only the regulator represents the block; the return segment is left out.
        /// </summary>
        public override IEnumerable<Einbauteil> Repräsentanten => new[] { VolumenstromRegler };

        /// <summary>
        /// The base runs first. Afterwards adapters are turned off on all four connections, and
        /// nothing here turns them back on, even for a later call.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);

            VorlaufEingang.CanHaveAdapters = false;
            VorlaufAusgang.CanHaveAdapters = false;
            RücklaufEingang.CanHaveAdapters = false;
            RücklaufAusgang.CanHaveAdapters = false;
        }
        #endregion

        /// <summary>
        /// Accessories are those of the integrated regulator; the block keeps no list of its own.
        /// </summary>
        public ZubehörLink[] Zubehör => VolumenstromRegler.Zubehör;
    }
}
