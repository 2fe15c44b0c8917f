/*
 * Extends the thermostation with a heating connection. The constructor lets the parent build
 * everything and then replaces its characteristics with a subclass that adds a heating output and
 * a fixed heating return temperature. Both values are exposed read-only. The fixed return
 * temperature overrides the parent's always-null property, so code holding the parent type sees
 * the stored value. Return series, valve selection and product handling are inherited unchanged.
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
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.ThermoStation
{
    /// <summary>
    /// Hydraulisches Bauteil TTmodular-Wohnungsstation mit Heizungsanbindung für die Bereitstellung von Trinkwarmwasser
    /// und die Deckung des Heizungsbedarfs bei gleichzeitiger Vorgabe einer konstanten Pkö
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Heizung, componentKind.ThermoStationMitHeizungsAnbindung)]
    [ComponentKind(componentTrade.Heizung, componentKind.ThermoStationVerteilerMitHeizungsAnbindung)]
    public class ThermoStationHeizungMitHeizungsAnbindung : 
        ThermoStationHeizung, ITrinkwasserWärmeVerbraucherMitHeizungsAnbindung
    {

        #region Merkmale

        /// <summary>
        /// Cast Merkmale nach ThermoStationHeizungMitHeizungsAnbindungMerkmale
        /// </summary>
        public new ThermoStationHeizungMitHeizungsAnbindungMerkmale Merkmale
        {
            // The cast fails while the parent's characteristics are still assigned, that is,
            // before this constructor body has run.
            get { return  (ThermoStationHeizungMitHeizungsAnbindungMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }
        #endregion

        #region CTOR

        /// <summary>
        /// The parent constructor runs first and sets priority switching to false on its own
        /// characteristics object.
        /// </summary>
        public ThermoStationHeizungMitHeizungsAnbindung()
        {
            // That parent object is discarded here. The new object keeps its own default for
            // priority switching and any inherited flags.
            Merkmale = new ThermoStationHeizungMitHeizungsAnbindungMerkmale();
        }
        #endregion



        #region Eigenschaften

        /// <see cref="ThermoStationHeizungMitHeizungsAnbindungMerkmale.HeizLeistung"/>
        /// <see cref="ThermoStationHeizung"/>
        public Leistung? HeizLeistung
        {
            // Null until a heating output is entered on the characteristics.
            get { return Merkmale.HeizLeistung; }
        }

        /// <see cref="ThermoStationHeizungMitHeizungsAnbindungMerkmale.FestgelegteHeizungsRücklaufTemperatur"/>
        /// <see cref="ThermoStationHeizung.FestgelegteHeizungsRücklaufTemperatur"/>
        public override Temperatur? FestgelegteHeizungsRücklaufTemperatur
        {
            // Returns the entered value, or null if none was entered, instead of the parent's
            // constant null.
            get { return Merkmale.FestgelegteHeizungsRücklaufTemperatur; }
        }       

        #endregion
    }

    /// <summary>
    /// Die TTmodular mit Heizungsanbindung, die bei einer festgelegten Heizungsrücklauftemperatur den Heizwärmebedarf deckt.
    /// </summary>
    [Serializable]
    public class ThermoStationHeizungMitHeizungsAnbindungMerkmale : ThermoStationHeizungMerkmale
    {
        /// <summary>
        /// Kapsel für Lazy laden
        /// </summary>
        private Leistung? _heizLeistung;

        /// <summary>
        /// Kapsel für Lazy laden
        /// </summary>
        private Temperatur? _festgelegteHeizungsRücklaufTemperatur;


        /// <summary>
        /// Kapsel für Lazy laden
        /// </summary>
        public Leistung? HeizLeistung
        {
            get { return _heizLeistung; }
            set
            {
                // Lifted equality makes repeated null or equal assignments skip the notification.
                if (_heizLeistung == value) return;
                _heizLeistung = value;
                OnPropertyChanged(nameof(HeizLeistung));
            }
        }

        public Temperatur? FestgelegteHeizungsRücklaufTemperatur
        {
            get { return _festgelegteHeizungsRücklaufTemperatur; }
            set
            {
                // Same rule via inequality: only an actual change, including null to value and
                // back, notifies.
                if (_festgelegteHeizungsRücklaufTemperatur != value)
                {
                    _festgelegteHeizungsRücklaufTemperatur = value;
                    OnPropertyChanged(nameof(FestgelegteHeizungsRücklaufTemperatur));
                }
            }
        }
    }    
}
