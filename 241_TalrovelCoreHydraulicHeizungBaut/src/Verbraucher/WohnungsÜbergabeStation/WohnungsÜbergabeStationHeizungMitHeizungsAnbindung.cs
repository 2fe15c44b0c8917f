/*
 * Adds a heating connection to the apartment transfer station in the same way as the thermostation
 * variant. The constructor replaces the characteristics built by the parent with a subclass
 * holding a heating output and a fixed heating return temperature. Both values are exposed
 * read-only. The fixed return temperature overrides the base property so it returns the stored
 * value. Both values start null and raise change notifications only when they actually change.
 */
using System;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.WärmetauscherBerechnung.Telviro;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Marker;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Services;
using Talrovel.Core.IronPersistence;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;
using Microsoft.Practices.Unity;
using System.Security.AccessControl;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.WohnungsÜbergabeStation
{
    /// <summary>
    /// Frisch-und-Heizungs-Station mit Heizungsanbindung für die Bereitstellung von Trinkwarmwasser
    /// und die Deckung des Heizungsbedarfs bei gleichzeitiger Vorgabe einer konstanten Pkö
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Heizung, componentKind.ÜbergabestationFrischundHeizung)]
    [ComponentKind(componentTrade.Heizung, componentKind.VerteilerZuHeizungsUndTWWAnbindung)]
    public class WohnungsÜbergabeStationHeizungMitHeizungsAnbindung : 
        WohnungsÜbergabeStationHeizung,
        ITrinkwasserWärmeVerbraucherMitHeizungsAnbindung, IWohnungsÜbergabeStationHeizungMitHeizungsAnbindung
    {

        #region Merkmale

        /// <summary>
        /// Cast Merkmale nach WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale
        /// </summary>
        public new WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale Merkmale
        {
            // Direct cast. It throws if characteristics of another type are assigned through the
            // base property.
            get { return  (WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        #endregion

        #region CTOR

        /// <summary>
        /// The parent constructor runs first and assigns its own characteristics, which this body
        /// then replaces.
        /// </summary>
        public WohnungsÜbergabeStationHeizungMitHeizungsAnbindung()
        {
            // Values the parent set on its characteristics object are not copied over. The new
            // object starts from its type's defaults.
            Merkmale = new WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale();
        }
        #endregion

        #region Eigenschaften

        /// <see cref="WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale.HeizLeistung"/>
        /// <see cref="TrinkwasserErwärmerHeizung"/>
        public Leistung? HeizLeistung
        {
            // Null until a heating output has been entered.
            get { return Merkmale.HeizLeistung; }
        }

        /// <see cref="WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale.FestgelegteHeizungsRücklaufTemperatur"/>
        /// <see cref="TrinkwasserErwärmerHeizung.FestgelegteHeizungsRücklaufTemperatur"/>
        public override Temperatur? FestgelegteHeizungsRücklaufTemperatur
        {
            // Returns the entered fixed return temperature, or null when none was entered.
            get { return Merkmale.FestgelegteHeizungsRücklaufTemperatur; }
        }
        #endregion


    }

    /// <summary>
    /// Adds a heating output and a fixed return temperature to the inherited peak flow, Kv value
    /// and transfer-station return temperature.
    /// </summary>
    [Serializable]
    public class WohnungsÜbergabeStationHeizungMitHeizungsAnbindungMerkmale : WohnungsÜbergabeStationHeizungMerkmale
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
                // Equal or repeated null assignments are ignored without notification.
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
                // Notifies only on a real change, including a change from null to a value or back.
                if (_festgelegteHeizungsRücklaufTemperatur != value)
                {
                    _festgelegteHeizungsRücklaufTemperatur = value;
                    OnPropertyChanged(nameof(FestgelegteHeizungsRücklaufTemperatur));
                }
            }
        }
    }
    
}
