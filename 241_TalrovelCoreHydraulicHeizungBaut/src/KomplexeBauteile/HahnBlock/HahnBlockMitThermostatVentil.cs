/*
 * Valve block with a thermostatic valve in the flow (Vorlauf) line and a plain two-port segment in
 * the return line. The constructor builds four named connections and gives the flow pair to the
 * integrated valve and the return pair to the segment. It then exposes those connections and the
 * two parts as the block's own. Kv values, accessories and the representative part come from the
 * integrated valve, whose product calls go to its parent component. Pressure loss has to be
 * computed on the built-in parts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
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
    [ComponentKind(componentTrade.Heizung, componentKind.HahnblockMitThermostatVentil)]
    public class HahnBlockMitThermostatVentil : KomplexesBauteil, IAufKvWertEinstellbaresHeizungsVentil
    {
        /// <devdoc>
        /// Initializes a new instance of the HahnBlockMitThermostatVentil class.
        /// </devdoc>
        public HahnBlockMitThermostatVentil()
        {
            // Merkmale is set before the delegate is created. The lambda reads the property each
            // time it is invoked, so the valve sees the block's current characteristics, including
            // a later replacement.
            Merkmale = new ThermostatventilMerkmale();
            var bauteilMerkmaleFunc = (Func<ThermostatventilMerkmale>) (() => Merkmale);

            // Flow pair: VL_E is the inlet and VL_A the outlet, both marked Medium.Vorlauf. The
            // return pair below mirrors this with RL_E, RL_A and Medium.Rücklauf.
            var anschlussCollectionVL = new ZweiVerbundeneAnschlüsse<ThermischerAnschluss>(
                new ThermischerAnschluss(Anschlusstyp.Eingang)
                {
                    Name = "VL_E",
                    Medium = Medium.Vorlauf
                },
                new ThermischerAnschluss(Anschlusstyp.Ausgang)
                {
                    Name = "VL_A",
                    Medium = Medium.Vorlauf
                });

            var anschlussCollectionRL = new ZweiVerbundeneAnschlüsse<ThermischerAnschluss>(
                new ThermischerAnschluss(Anschlusstyp.Eingang)
                {
                    Name = "RL_E",
                    Medium = Medium.Rücklauf
                },
                new ThermischerAnschluss(Anschlusstyp.Ausgang)
                {
                    Name = "RL_A",
                    Medium = Medium.Rücklauf
                });

            Thermostatventil = new HahnBlockIntegriertesThermostatventil(anschlussCollectionVL, bauteilMerkmaleFunc);

            RücklaufSegment = new BauteilMitZweiAnschlüssen(anschlussCollectionRL);

            // The block's external connections are the same objects as the inner parts'
            // connections, so a change made through either is seen by both.
            VorlaufEingang = Thermostatventil.Anschluss1;
            VorlaufAusgang = Thermostatventil.Anschluss2;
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

            // Both inner parts are built-in parts, but only the valve is returned by
            // Repräsentanten.
            Einbauteile = new Einbauteil[]
            {
                Thermostatventil,
                RücklaufSegment,
            };
        }

        #region Eigenschaften
        /// <summary>
        ///     Einbauteil-Merkmale
        /// </summary>
        /// <remarks>Cloning ok</remarks>
        [ReadOnly(true)]
        public ThermostatventilMerkmale Merkmale { get { return (ThermostatventilMerkmale) base.Merkmale; } set { base.Merkmale = value; } }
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
        
        public HahnBlockIntegriertesThermostatventil Thermostatventil { get; }
        public BauteilMitZweiAnschlüssen RücklaufSegment { get; }
        
        #region Bauteileigenschaften
        public override string BauteilKürzel => "THV";

        /// <summary>Bauteiltypnamen im PipeNetwork</summary>
        public override string[] TypNamen => new[] {Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties.Resources.BauteilTyp_Hahnblock_mit_Thermostatventil};
        #endregion

        #region IBauteilMitProdukt

        /// <summary>
        /// The direct cast throws InvalidCastException if the stored product is not an
        /// IAufKvWertEinstellbaresVentil.
        /// </summary>
        public virtual IAufKvWertEinstellbaresVentil Produkt => (IAufKvWertEinstellbaresVentil)base.Produkt;

        #endregion

        #region IAufKvWertEinstellbaresHeizungsVentil

        /// <summary>
        /// Kv values are not stored on the block; each read goes to the integrated valve through
        /// its IAufKvWertEinstellbaresHeizungsVentil members.
        /// </summary>
        public KvWert? KvIstWert => ((IAufKvWertEinstellbaresHeizungsVentil)Thermostatventil).KvIstWert;
        public KvWert? KvSollWert => ((IAufKvWertEinstellbaresHeizungsVentil)Thermostatventil).KvSollWert;
        public KvWert KvMin => Thermostatventil.KvMin;
        public KvWert KvMax => Thermostatventil.KvMax;

        /// <summary>
        /// Always throws InvalidOperationException and ignores both arguments. The message names
        /// the type names joined with commas and points to the built-in parts.
        /// </summary>
        public DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            throw new InvalidOperationException($"Interner Fehler in '{string.Join(", ", TypNamen)}': Druckverlustberechnung muss über die Einbauteile erfolgen.");
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Only the thermostatic valve represents the block; the return segment is left out.
        /// </summary>
        public override IEnumerable<Einbauteil> Repräsentanten => new[] { Thermostatventil };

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
        /// Accessories are those of the integrated valve; the block keeps no list of its own.
        /// </summary>
        public ZubehörLink[] Zubehör => Thermostatventil.Zubehör;
    }
}
