/*
 * Models a heating handover station that also feeds a downstream heating network. The constructor
 * wires four two-connection segments and an internal heat consumer into two internal nodes. On the
 * flow side, water entering through the station's flow connection splits between the downstream
 * network and the heat exchanger. On the return side, the downstream return and the heat
 * exchanger's return merge before leaving the station. The station, the heat exchanger and the
 * interface views all share one Merkmale object. Power, return temperature and product geometry
 * are stored on the station, and the segments and the heat exchanger read them back through it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Media3D;

using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Extensions;

using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.BauteilLibrary.Attributes;

using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Anschlüsse;

using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation;

using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;

using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.WohnungsÜbergabeStation
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Heizung, componentKind.WohnungsÜbergabeStationHeizung)]
    [ComponentKind(componentTrade.Heizung, componentKind.WohnungsÜbergabeStationHeizungMitNachfolgendemNetz)]
    public class WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz : KomplexesBauteil, ITrinkwasserWärmeVerbraucherMitZirkulation, IWohnungsÜbergabeStationHeizungMitNachfolgendemNetz, IThermischerVerbraucherEinbauteile
    {
        #region
        /// <summary>
        /// Reads and writes the base Merkmale and casts on read. The constructor stores a
        /// WohnungsÜbergabeStationHeizungMerkmale, so the cast holds unless another caller assigns
        /// a different type through the base.
        /// </summary>
        public new WohnungsÜbergabeStationHeizungMerkmale Merkmale
         {
             get
             {
                 return (WohnungsÜbergabeStationHeizungMerkmale)base.Merkmale;
             }

             set
             {
                base.Merkmale = value;
             }

         }

        /// <summary>
        /// Both explicit interface views return the same typed Merkmale instance, so changes made
        /// through any view are seen by all of them.
        /// </summary>
        TrinkwasserErwärmerHeizungMerkmale ITrinkwasserWärmeVerbraucher.Merkmale
        {
            get
            {
                return Merkmale;
            }
        }

        IThermischerVerbraucherMerkmale IThermischerVerbraucher.Merkmale
        {
            get
            {
                return Merkmale;
            }
        }

        public WohnungsÜbergabeStationHeizungMitNachfolgendemHeizungsNetz()
        {
            this.Merkmale = new WohnungsÜbergabeStationHeizungMerkmale();
            // Sets a default rated power of 2000 W on the Merkmale. This is not the separate
            // Leistung property, which stays null until it is assigned.
            this.Merkmale.Leistung = Talrovel.Common.Domaintypes.Leistung.FromWatt(2000);

            // In each primary segment, Anschluss1 faces outward and Anschluss2 ("_int") faces the
            // internal node. The return segment uses the subclass that can push a return
            // temperature back onto this station.
            this.VorlaufSegment = new WohnungsÜbergabeStationHeizungSegment(this, new ZweiVerbundeneAnschlüsse<ThermischerAnschluss>(
                new ThermischerAnschluss { Anschlusstyp = Talrovel.Core.PipeNetwork.Model.Bauteile.Anschlusstyp.Eingang, Medium = Medium.HeizwasserVorlauf, Name = "Vorlauf" },
                new ThermischerAnschluss { Anschlusstyp = Talrovel.Core.PipeNetwork.Model.Bauteile.Anschlusstyp.Ausgang, Medium = Medium.HeizwasserVorlauf, Name = "Vorlauf_int" })) { Name = "Vorlauf-Segment" };

            this.RücklaufSegment = new WohnungsÜbergabeStationHeizungRücklaufSegment(this, new ZweiVerbundeneAnschlüsse<ThermischerAnschluss>(
                 new ThermischerAnschluss { Anschlusstyp = Talrovel.Core.PipeNetwork.Model.Bauteile.Anschlusstyp.Ausgang, Medium = Medium.HeizwasserRücklauf, Name = "Rücklauf" },
                 new ThermischerAnschluss { Anschlusstyp = Talrovel.Core.PipeNetwork.Model.Bauteile.Anschlusstyp.Eingang, Medium = Medium.HeizwasserRücklauf, Name = "Rücklauf_int" })) { Name = "Rücklauf-Segment" };

            this.VorlaufSegmentNachgeschaltetesNetz = new WohnungsÜbergabeStationHeizungsAnbindungsVorlaufSegment(this, new ZweiVerbundeneAnschlüsse<ThermischerAnschluss>(
                 new ThermischerAnschluss { Anschlusstyp = Talrovel.Core.PipeNetwork.Model.Bauteile.Anschlusstyp.Eingang, Medium = Medium.HeizwasserVorlauf, Name = "Vorlauf_NG_int" },
                 new ThermischerAnschluss { Anschlusstyp = Talrovel.Core.PipeNetwork.Model.Bauteile.Anschlusstyp.Ausgang, Medium = Medium.HeizwasserVorlauf, Name = "Vorlauf_NG" })) { Name = "Vorlauf-Segment" };

            // In each downstream-network segment the order is reversed: Anschluss1 is internal
            // ("_NG_int") and Anschluss2 is external ("_NG"). The later external-connection
            // assignments depend on that order.
            this.RücklaufSegmentNachgeschaltetesNetz = new WohnungsÜbergabeStationHeizungSegment(this, new ZweiVerbundeneAnschlüsse<ThermischerAnschluss>(
                 new ThermischerAnschluss { Anschlusstyp = Talrovel.Core.PipeNetwork.Model.Bauteile.Anschlusstyp.Ausgang, Medium = Medium.HeizwasserRücklauf, Name = "Rücklauf_NG_int" },
                 new ThermischerAnschluss { Anschlusstyp = Talrovel.Core.PipeNetwork.Model.Bauteile.Anschlusstyp.Eingang, Medium = Medium.HeizwasserRücklauf, Name = "Rücklauf_NG" })) { Name = "Rücklauf-Segment" };

            // Passes the station's own Merkmale to the heat exchanger, so its rated power and
            // other values are the station's. The "wt" prefix distinguishes its connection names.
            this.WärmeTauscher = new WärmeVerbraucherIntern(this, Merkmale, "wt");

            // The station exposes only the outward ends of the segments. These are Anschluss1 of
            // the primary segments and Anschluss2 of the downstream segments.
            this.VorlaufAnschluss = VorlaufSegment.Anschluss1;
            this.RücklaufAnschluss = RücklaufSegment.Anschluss1;

            this.VorlaufNachgeschaltetesNetz = VorlaufSegmentNachgeschaltetesNetz.Anschluss2;
            this.RücklaufNachgeschaltetesNetz = RücklaufSegmentNachgeschaltetesNetz.Anschluss2;


            // Collects exactly these four external connections. SetProdukt later assigns geometry
            // to the same four objects.
            Anschlüsse = new AnschlussCollection(new Anschluss[] { VorlaufAnschluss, RücklaufAnschluss, VorlaufNachgeschaltetesNetz, RücklaufNachgeschaltetesNetz });
            // Lists the four segments together with the heat exchanger's own flow and return
            // parts, so the network sees six internal components.
            Einbauteile = new Einbauteil[] { VorlaufSegment, RücklaufSegment, VorlaufSegmentNachgeschaltetesNetz, RücklaufSegmentNachgeschaltetesNetz, WärmeTauscher.Vorlauf, WärmeTauscher.Rücklauf };

            // Each internal node joins three ends: the primary segment's internal end, the
            // downstream segment's internal end and the heat exchanger connection. This creates
            // the split on the flow side and the merge on the return side. Without these nodes the
            // segments would stay unconnected.
            this.InterneKnoten = new INetworkNode[]
            {
                Core.PipeNetwork.Model.NetworkNode.CreateInternalNode("int_vl", VorlaufSegment.Anschluss2, VorlaufSegmentNachgeschaltetesNetz.Anschluss1,WärmeTauscher.VorlaufAnschluss),
                Core.PipeNetwork.Model.NetworkNode.CreateInternalNode("int_rl", RücklaufSegment.Anschluss2, RücklaufSegmentNachgeschaltetesNetz.Anschluss1, WärmeTauscher.RücklaufAnschluss)
            };
        }

        #endregion

        /// <summary>
        /// Gets the wärme tauscher.
        /// </summary>
        /// <value>
        /// The wärme tauscher.
        /// </value>
        public ThermischerVerbraucher WärmeTauscher { get; private set; }

        /// <summary>
        /// Gets the vorlauf segment.
        /// </summary>
        public WohnungsÜbergabeStationHeizungSegment VorlaufSegment { get; private set; }

        /// <summary>
        /// Gets the rücklauf segment.
        /// </summary>
        public WohnungsÜbergabeStationHeizungSegment RücklaufSegment { get; private set; }

        public WohnungsÜbergabeStationHeizungSegment VorlaufSegmentNachgeschaltetesNetz { get; set; }
        public WohnungsÜbergabeStationHeizungSegment RücklaufSegmentNachgeschaltetesNetz { get; set; }


        /// <summary>
        /// Builds a new one-element array on each read, so callers cannot change a shared instance.
        /// </summary>
        public override string[] TypNamen
        {
            get { return new string[] { Properties.Resources.BauteilTyp_Wohnungsübergabestation }; }
        }



        /// <summary>
        /// PWH Medium/Vorlauf Temperatur
        /// </summary>
        public Temperatur? PwhTemperatur
        {
            // Stored in the shared Merkmale, so the value is the same one the heat exchanger sees.
            get { return Merkmale.PwhTemperatur; }
            set { Merkmale.PwhTemperatur = value; }
        }


        #region Verbraucher

        public Anschluss RücklaufAnschluss { get; private set; }

        public Anschluss VorlaufAnschluss { get; private set; }

        public Anschluss RücklaufNachgeschaltetesNetz { get; private set; }

        public Anschluss VorlaufNachgeschaltetesNetz { get; private set; }

        public Volumenstrom? Spitzendurchfluss => Merkmale.Spitzendurchfluss;

        /// <summary>
        /// Instance value, independent of Merkmale.Leistung. While it is null,
        /// TryCalcPrimärMassenstrom returns null.
        /// </summary>
        public Leistung? Leistung { get; set; }

        /// <summary>
        /// Falls back to Volumen.Zero when no fixed content is set. The internal heat exchanger
        /// reports this same value.
        /// </summary>
        public virtual Volumen BauteilInhalt => Merkmale.FestgelegterInhalt ?? Volumen.Zero;

        public virtual bool IsVorrangschaltung => Merkmale.IsVorrangschaltung;

        public bool HatZirkulation => Merkmale.HatZirkulation;

        #endregion

        /// <summary>
        /// Written by WohnungsÜbergabeStationHeizungRücklaufSegment.SetRücklaufTemperatur when the
        /// network determines the return temperature.
        /// </summary>
        public Temperatur? RücklaufTemperatur { get; set; }



        /// <summary>
        /// Always null, so this station never imposes a fixed heating return temperature.
        /// </summary>
        public Temperatur? FestgelegteHeizungsRücklaufTemperatur => null;

        public Leistung? HeizLeistung { get; set; }

        #region Thermisches Equipment

        /// <summary>
        /// Converts the instance Leistung into a mass flow using the given flow temperature and the
        /// return temperature from Merkmale. If Merkmale has no return temperature, the class
        /// default is used. Returns null when Leistung is unset.
        /// </summary>
        public Massenstrom? TryCalcPrimärMassenstrom(
            IFluid fluid, Temperatur vorlaufTemperatur, Temperatur pwhTemperatur, Temperatur pwcEintrittsTemperatur, Volumenstrom sekundärVolumenstrom)
        {
            if (!Leistung.HasValue)
            {
                return null;
            }

            return fluid.ConvertLeistungToMassenstrom(Leistung.Value,
                Merkmale.PwüRücklaufTemperatur ?? WohnungsÜbergabeStationHeizungMerkmale.DefaultPwüRücklaufTemperatur,
                vorlaufTemperatur);
        }

        public virtual bool IsZentral => false;


        /// <summary>
        /// A direct cast, so a base product of another type throws an InvalidCastException when
        /// this is read. A null base product yields null.
        /// </summary>
        public new IWohnungsWasserÜbergabeStation Produkt => (IWohnungsWasserÜbergabeStation)base.Produkt;

        /// <summary>
        /// Calls the base first, then copies connection geometry from the product onto the four
        /// external connections. A product that does not implement the station interface makes the
        /// "as" result null, which clears all four geometries. The downstream connections take the
        /// product's primary heating flow and return geometry.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            this.VorlaufAnschluss.GeometrieDaten = (produkt as IWohnungsWasserÜbergabeStation)?.VorlaufAnschluss;
            this.RücklaufAnschluss.GeometrieDaten = (produkt as IWohnungsWasserÜbergabeStation)?.RücklaufAnschluss;

            this.VorlaufNachgeschaltetesNetz.GeometrieDaten = (produkt as IWohnungsWasserÜbergabeStation)?.HeizungPrimaerVorlauf;
            this.RücklaufNachgeschaltetesNetz.GeometrieDaten = (produkt as IWohnungsWasserÜbergabeStation)?.HeizungPrimaerRücklauf;
        }

        #endregion
        #region IThermischerVerbraucher

        /// <summary>
        /// Delegates to the heat exchanger, so the station is represented in the network by its
        /// internal consumer rather than by the segments.
        /// </summary>
        public override Einbauteil Repräsentant => WärmeTauscher.Repräsentant;

        public override IEnumerable<Einbauteil> Repräsentanten => WärmeTauscher.Einbauteile;

        public IEnumerable<Einbauteil> VerbraucherEinbauteile => WärmeTauscher.Einbauteile;

        #endregion

        /// <summary>
        /// Returns an empty string. WärmeVerbraucherInternVorlaufSegment uses it as a prefix, so
        /// that segment's description reduces to " (medium)".
        /// </summary>
        public string GetBeschreibung()
        {
            return String.Empty;
        }
    }
}
