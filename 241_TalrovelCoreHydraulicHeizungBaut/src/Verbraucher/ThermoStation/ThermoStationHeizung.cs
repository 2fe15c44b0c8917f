/*
 * Models a decentral apartment station as a drinking-water-heater heating component. Its return
 * side is a series of a regulating valve followed by the heater segment. The constructor hands
 * that series to the base, installs characteristics with priority switching turned off and takes
 * the valve from the base fitting list by position. Setting a product forwards its primary
 * pressure-loss data to the heater segment and its connection geometry to both connections.
 * Clearing the product passes null to all three. The primary mass flow calculation delegates to a
 * heat-exchanger service using product limits, so a product has to be set before calling it.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Marker;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.IronPersistence;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Common.Domaintypes;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Messages.Services;
using Microsoft.Practices.Unity;
using System.Linq;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.WärmetauscherBerechnung.Telviro;
using System.Runtime.CompilerServices;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.ThermoStation
{
    /// <summary>
    /// Hydraulisches Bauteil TTmodular-Wohnungsstation ohne Heizungsanbindung, die sämtlichen Heizwärmebedarf deckt.
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ProduktWirdFürDimensionierungGebraucht]
    [ComponentKind(componentTrade.Heizung, componentKind.ThermoStation)]
    [ComponentKind(componentTrade.Heizung, componentKind.ThermoStationVerteiler)]
    public class ThermoStationHeizung :
        TrinkwasserErwärmerHeizung, IDezentralerTrinkwasserErwärmerHeizung
    {
        #region Merkmale

        /// <summary>
        /// Merkmale
        /// </summary>
        public new ThermoStationHeizungMerkmale Merkmale
        {
            get { return (ThermoStationHeizungMerkmale) base.Merkmale; }
            set { base.Merkmale = value; }
        }
        #endregion

        #region Eigenschaften

        public override string[] TypNamen
        {
            // A new one-element array holding the thermostation resource text is built on every
            // read.
            get { return new[]{Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties.Resources.BauteilTyp_KTS_Thermostation}; }
        }

        public override bool IsZentral
        {
            // Always false, marking the station as decentral.
            get { return false; }
        }
        #endregion
        #region ctor

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="ThermoStationHeizung"/> Klasse.
        /// </summary>
        public ThermoStationHeizung()
            : base(string.Empty, null, new ThermoStationHeizungsRücklauf())
        {
            // The base constructor has already run at this point, so these characteristics replace
            // whatever it set.
            Merkmale = new ThermoStationHeizungMerkmale();
            // Priority switching is explicitly switched off on this characteristics object.
            Merkmale.IsVorrangschaltung = false;

            // ToArray()[1] throws IndexOutOfRangeException if fewer than two fittings exist. The
            // as cast yields null when that element is not a RegulierVentilMitKvWert.
            RegulierVentilMitKvWert = Einbauteile.ToArray()[1] as RegulierVentilMitKvWert;
        }
        #endregion

        #region Einbauteile

        /// <summary>
        /// Settable. Replacing it does not change the fitting list it was taken from.
        /// </summary>
        public RegulierVentilMitKvWert RegulierVentilMitKvWert { get; set; }
        #endregion

        #region Produkt
        /// <summary>
        /// Interface Produkt
        /// </summary>
        public IThermoStation Produkt
        {
            // Direct cast: null stays null, and any non-IThermoStation product throws here.
            get { return (IThermoStation) base.Produkt; }
        }

        public override void SetProdukt(IProdukt produkt)
        {
            // The base call comes first so that Produkt already returns the new product when its
            // data is forwarded below.
            base.SetProdukt(produkt);

            // With a null product the null-conditional passes null, clearing the segment's
            // pressure-loss source.
            Rücklauf.TrinkwasserErwärmerHeizungsSegment.SetDruckverlustBerechnung(Produkt?.DruckverlustHeizungPrimaer);
            // Connection geometry follows the product's primary flow and return data. It is null
            // when no product is set.
            VorlaufAnschluss.GeometrieDaten = Produkt?.HeizungPrimaerVorlauf;
            RücklaufAnschluss.GeometrieDaten = Produkt?.HeizungPrimaerRücklauf;

        }
        #endregion

        #region Rohrnetz-Verknüpfung

        /// <summary>
        /// Heizungs (Primär-)Rücklaufsegment.
        /// </summary>
        public ThermoStationHeizungsRücklauf Rücklauf
        {
            get { return (ThermoStationHeizungsRücklauf) base.Rücklauf; }
        }

        /// <inheritdoc/>
        public override Einbauteil Repräsentant
        {
            // Delegates to the heater segment's own representative. The cast throws if that
            // segment is not an Einbauteil.
            get { return ((Einbauteil) Rücklauf.TrinkwasserErwärmerHeizungsSegment).Repräsentant; }
        }
        #endregion
        public bool HatZirkulation
        {
            // Reads the characteristics flag, which defaults to false and raises no change
            // notification when set.
            get { return Merkmale.HatZirkulation; }
        }

        /// <summary>
        /// A plain value with no change notification and no link to the characteristics.
        /// </summary>
        public Temperatur? RücklaufTemperatur { get; set; }

        public virtual Temperatur? FestgelegteHeizungsRücklaufTemperatur
        {
            // Null in this class. The variant with heating connection overrides it to return its
            // stored value.
            get { return null; }
        }
        /// <summary>
        /// Needs Produkt: the product's maximum mass flow and Telviro parameters are passed on, so
        /// calling this with no product throws NullReferenceException. The result is null when the
        /// calculation cannot find a primary mass flow.
        /// </summary>
        public Massenstrom? TryCalcPrimärMassenstrom(IFluid fluid, Temperatur vorlaufTemperatur, Temperatur pwhTemperatur, Temperatur pwcEintrittsTemperatur, Volumenstrom sekundärVolumenstrom)
        {
            // A new service is created per call, so no state is kept between calculations.
            var wärmetauscher = new WärmetauscherBerechnungNachTelviroService();
            return wärmetauscher.TryBerechneWärmetauscherPrimärMassenstrom(fluid, vorlaufTemperatur, pwhTemperatur, pwcEintrittsTemperatur, sekundärVolumenstrom, Produkt.MaximalerHeizungsMassenstrom, Produkt.WärmetauscherBerechnungNachTelviroParameter);
        }

        /// <summary>
        /// A plain settable value, independent of the characteristics.
        /// </summary>
        public Leistung? Leistung { get; set; }

        public Volumenstrom? Spitzendurchfluss
        {
            // Passes through the characteristics value. Null means no peak flow was entered.
            get { return Merkmale.Spitzendurchfluss; }
        }
    }
    
    /// <summary>
    /// Return series for the station, made of a regulating valve and a drinking-water-heater
    /// segment, both carrying heating water.
    /// </summary>
    [Serializable]
    public class ThermoStationHeizungsRücklauf : ReihenBauteil
    {
        public ThermoStationHeizungsRücklauf()
        {
            // The heater segment's connection names are fixed identifiers on the heating primary
            // side.
            TrinkwasserErwärmerHeizungsSegment = new TrinkwasserErwärmerHeizung.TrinkwasserErwärmerHeizungsSegment(new AnschlussCollection(ThermischerAnschluss.CreateAnschluss(Medium.Heizwasser, Anschlusstyp.Vorlauf, "HzkVL"), ThermischerAnschluss.CreateAnschluss(Medium.Heizwasser, Anschlusstyp.Rücklauf, "HzkVL1")));
            RegulierVentilMitKvWert = new RegulierVentilMitKvWert( new AnschlussCollection( ThermischerAnschluss.CreateAnschluss( Medium.Heizwasser, Anschlusstyp.Vorlauf, "HzkVL2" ), ThermischerAnschluss.CreateAnschluss( Medium.Heizwasser, Anschlusstyp.Rücklauf, "HzkVL3" ) ) );
            // The valve comes first and the heater segment second. The two properties refer to
            // these same instances, but replacing them through their setters does not update this
            // array.
            Einbauteile = new BauteilMitZweiAnschlüssen[]{RegulierVentilMitKvWert, TrinkwasserErwärmerHeizungsSegment};
        }

        public RegulierVentilMitKvWert RegulierVentilMitKvWert { get; set; }

        public TrinkwasserErwärmerHeizung.TrinkwasserErwärmerHeizungsSegment TrinkwasserErwärmerHeizungsSegment { get; set; }
    }

    /// <summary>
    /// Die TTmodular ohne Heizungsanbindung, die sämtlichen Heizwärmebedarf deckt.
    /// </summary>
    [Serializable]
    public class ThermoStationHeizungMerkmale : TrinkwasserErwärmerHeizungMerkmale
    {
        /// <summary>
        /// Kapsel für Lazy laden
        /// </summary>
        private Volumenstrom? _spitzendurchfluss;
        /// <summary>
        /// Defaults to false until set.
        /// </summary>
        private bool _hatÜberströmventil;

        public Volumenstrom? Spitzendurchfluss
        {
            get { return _spitzendurchfluss; }
            set
            {
                if (_spitzendurchfluss == value) return;
                _spitzendurchfluss = value;
                OnPropertyChanged(nameof(Spitzendurchfluss));
            }
        }

        /// <summary>
        /// Marked as a user value. As an auto-property it raises no change notification, unlike the
        /// other properties here.
        /// </summary>
        [UserValueProperty]
        public virtual bool HatZirkulation { get; set; }

        public bool HatÜberströmventil
        {
            get { return _hatÜberströmventil; }
            set
            {
                if (_hatÜberströmventil == value) return;
                _hatÜberströmventil = value;
                OnPropertyChanged(nameof(HatÜberströmventil));
            }
        }

        /// <summary>
        /// The result is a new list: the base pairs come first, followed by one extra pair.
        /// </summary>
        public override IEnumerable<KeyValuePair<string, string>> GetDynamicProperties()
        {
            var serverOverRide = new List<KeyValuePair<string, string>>();
            serverOverRide.AddRange(base.GetDynamicProperties());

            // The value is bool.ToString(), so it is "True" or "False" under the key
            // HatUeberstroemventil.
            serverOverRide.Add(new KeyValuePair<string, string>("HatUeberstroemventil", HatÜberströmventil.ToString()));

            return serverOverRide;
        }
    }
}
