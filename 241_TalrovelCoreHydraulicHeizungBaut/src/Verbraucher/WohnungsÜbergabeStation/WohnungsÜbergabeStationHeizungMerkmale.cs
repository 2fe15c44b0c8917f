/*
 * Holds the characteristics of an apartment transfer station on top of the drinking-water-heater
 * characteristics. These are peak flow, a heating Kv value and a transfer-station return
 * temperature. Each setter raises a change notification only when its value changes. A circulation
 * flag is added without notification. A static default return temperature of 30 °C is exposed
 * separately, and the nullable return temperature is not filled from it here.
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
    /// Base characteristics for the transfer station. The variant with heating connection derives
    /// from it.
    /// </summary>
    [Serializable]
    public class WohnungsÜbergabeStationHeizungMerkmale : TrinkwasserErwärmerHeizungMerkmale
    {
        /// <summary>
        /// Kapsel für Lazy laden
        /// </summary>
        private Volumenstrom? _spitzendurchfluss;
        
        /// <summary>
        /// Kapsel für Lazy laden
        /// </summary>
        private KvWert? _kvWertHeizung;
        
        /// <summary>
        /// Kapsel für Lazy laden
        /// </summary>
        private Temperatur? _pwüRücklaufTemperatur;


        /// <summary>
        /// Kapsel für Lazy laden
        /// </summary>
        public Volumenstrom? Spitzendurchfluss
        {
            get {return _spitzendurchfluss;    }
            set {
                // Null == null counts as equal, so clearing an empty value raises no notification.
                if (_spitzendurchfluss == value) return;
                _spitzendurchfluss = value;
                OnPropertyChanged(nameof(Spitzendurchfluss));
            }
        }

        /// <summary>
        /// Default PWÜ Rücklauf Temperatur.
        /// </summary>
        public static Temperatur DefaultPwüRücklaufTemperatur = Temperatur.FromGradC(30);

        /// <summary>
        /// Marked as a user value. As an auto-property it defaults to false and never notifies.
        /// </summary>
        [UserValueProperty]
        public virtual bool HatZirkulation { get; set; }

        public KvWert? KvWertHeizung
        {
            get { return _kvWertHeizung; }
            set
            {
                // Null means no Kv value for the heating side has been entered.
                if (_kvWertHeizung == value) return;
                _kvWertHeizung = value;
                OnPropertyChanged(nameof(KvWertHeizung));
            }
        }

        public Temperatur? PwüRücklaufTemperatur
        {
            get { return _pwüRücklaufTemperatur; }
            set
            {
                // Stays null until assigned. The static default is not substituted here.
                if (_pwüRücklaufTemperatur == value) return;
                _pwüRücklaufTemperatur = value;
                OnPropertyChanged(nameof(PwüRücklaufTemperatur));
            }
        }
    }
}
