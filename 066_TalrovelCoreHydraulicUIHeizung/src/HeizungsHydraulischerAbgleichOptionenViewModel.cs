/*
 * Holds the settings for hydraulic balancing: valve authority ratios for thermostatic valves and
 * riser valves, each as a target with a minimum and a maximum, a residual pressure limit, two
 * valve flags and a control difference. Field initializers supply the defaults for new instances.
 * After loading, OnDeserialize restores only the six authority ratios, and only when they came
 * back as zero; every other value keeps what was loaded.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Common.Services;
using Talrovel.Core.Hydraulic.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Heizung.Optionen;

namespace Talrovel.Core.Hydraulic.UI.Heizung
{
    [Serializable]
    public class HeizungsHydraulischerAbgleichOptionenViewModel : ServiceRuleOptions, IDeserializable, IManufacturerSpecificOptions
    {
        /// <summary>
        /// Has no initializer, so it starts false.
        /// </summary>
        bool _sindUngünstigsteThVentile50HPa;
        /// <summary>
        /// Seeded from the MaximalZulässigerDruck default, which feeds the residual pressure
        /// property.
        /// </summary>
        DruckVerlust _maximalZulässigerRestdruck = HeizungsOptionenDefaults.MaximalZulässigerDruck;
        bool _sindRücklaufverschraubungenVoreinstellbar = HeizungsOptionenDefaults.SindRücklaufverschraubungenVoreinstellbar;
        private Verhältnis _thermostatVentilautorität = HeizungsOptionenDefaults.ThermostatVentilautorität;
        private Verhältnis _thermostatVentilautoritätMax = HeizungsOptionenDefaults.ThermostatVentilautoritätMax;
        private Verhältnis _thermostatVentilautoritätMin = HeizungsOptionenDefaults.ThermostatVentilautoritätMin;
        private Verhältnis _strangarmarturenVentilautorität = HeizungsOptionenDefaults.StrangarmarturenVentilautorität;
        private Verhältnis _strangarmarturenVentilautoritätMax = HeizungsOptionenDefaults.StrangarmarturenVentilautoritätMax;
        private Verhältnis _strangarmarturenVentilautoritätMin = HeizungsOptionenDefaults.StrangarmarturenVentilautoritätMin;
        /// <summary>
        /// A plain double, not a domain unit type.
        /// </summary>
        private double _regelDifferenz = HeizungsOptionenDefaults.RegelDifferenz;

        
        /// <summary>
        /// Notifies only when the value differs. The setter does not check that the value lies
        /// between the minimum and the maximum.
        /// </summary>
        public Verhältnis ThermostatVentilautorität
        {
            get { return _thermostatVentilautorität; }
            set
            {
                if (_thermostatVentilautorität != value)
                {
                    _thermostatVentilautorität = value;
                    OnPropertyChanged(nameof(ThermostatVentilautorität));
                }
            }
        }

        /// <summary>
        /// The minimum and the maximum are set independently. Nothing here keeps the minimum at or
        /// below the maximum, or keeps either within the target.
        /// </summary>
        public Verhältnis ThermostatVentilautoritätMin
        {
            get { return _thermostatVentilautoritätMin; }
            set
            {
                if (_thermostatVentilautoritätMin != value)
                {
                    _thermostatVentilautoritätMin = value;
                    OnPropertyChanged(nameof(ThermostatVentilautoritätMin));
                }
            }
        }

        public Verhältnis ThermostatVentilautoritätMax
        {
            get { return _thermostatVentilautoritätMax; }
            set
            {
                if (_thermostatVentilautoritätMax != value)
                {
                    _thermostatVentilautoritätMax = value;
                    OnPropertyChanged(nameof(ThermostatVentilautoritätMax));
                }
            }
        }

        /// <summary>
        /// Same pattern as the thermostatic valve target: notifies on change only, with no range
        /// check against its minimum and maximum.
        /// </summary>
        public Verhältnis StrangarmarturenVentilautorität
        {
            get { return _strangarmarturenVentilautorität; }
            set
            {
                if (_strangarmarturenVentilautorität != value)
                {
                    _strangarmarturenVentilautorität = value;
                    OnPropertyChanged(nameof(StrangarmarturenVentilautorität));
                }
            }
        }

        public Verhältnis StrangarmarturenVentilautoritätMin
        {
            get { return _strangarmarturenVentilautoritätMin; }
            set
            {
                if (_strangarmarturenVentilautoritätMin != value)
                {
                    _strangarmarturenVentilautoritätMin = value;
                    OnPropertyChanged(nameof(StrangarmarturenVentilautoritätMin));
                }
            }
        }

        public Verhältnis StrangarmarturenVentilautoritätMax
        {
            get { return _strangarmarturenVentilautoritätMax; }
            set
            {
                if (_strangarmarturenVentilautoritätMax != value)
                {
                    _strangarmarturenVentilautoritätMax = value;
                    OnPropertyChanged(nameof(StrangarmarturenVentilautoritätMax));
                }
            }
        }

        /// <summary>
        /// Unlike the ratio properties, this setter notifies even when the value is unchanged.
        /// </summary>
        public bool SindRücklaufverschraubungenVoreinstellbar
        {
            get => _sindRücklaufverschraubungenVoreinstellbar; 
            set
            {
                _sindRücklaufverschraubungenVoreinstellbar = value;
                OnPropertyChanged(nameof(SindRücklaufverschraubungenVoreinstellbar));
            }
        }

        /// <summary>
        /// Notifies on every set, including an unchanged value.
        /// </summary>
        public bool SindUngünstigsteThVentile50HPa
        {
            get => _sindUngünstigsteThVentile50HPa;
            set
            {
                _sindUngünstigsteThVentile50HPa = value;
                OnPropertyChanged(nameof(SindUngünstigsteThVentile50HPa));
            }
        }

        /// <summary>
        /// Notifies on every set. OnDeserialize does not restore this limit, so a loaded zero stays
        /// zero.
        /// </summary>
        public DruckVerlust MaximalZulässigerRestdruck
        {
            get => _maximalZulässigerRestdruck;
            set
            {
                _maximalZulässigerRestdruck = value;
                OnPropertyChanged(nameof(MaximalZulässigerRestdruck));
            }
        }

        /// <summary>
        /// Compares doubles exactly: 0.1 + 0.2 differs from 0.3 in the last bit, so setting one
        /// after the other counts as a change. OnDeserialize does not restore this value.
        /// </summary>
        public double RegelDifferenz
        {
            get => _regelDifferenz;
            set
            {
                if (_regelDifferenz != value)
                {
                    _regelDifferenz = value;
                    OnPropertyChanged(nameof(RegelDifferenz));
                }
            }
        }

        /// <summary>
        /// A zero ratio counts as not saved and gets its default. For example, a loaded minimum of
        /// Zero becomes HeizungsOptionenDefaults.ThermostatVentilautoritätMin. The fields are
        /// written directly, so bound views get no notification.
        /// </summary>
        public void OnDeserialize() 
        {
            if (_thermostatVentilautorität == Verhältnis.Zero)
                _thermostatVentilautorität = HeizungsOptionenDefaults.ThermostatVentilautorität;
            if (_thermostatVentilautoritätMin == Verhältnis.Zero)
                _thermostatVentilautoritätMin = HeizungsOptionenDefaults.ThermostatVentilautoritätMin;
            if (_thermostatVentilautoritätMax == Verhältnis.Zero)
                _thermostatVentilautoritätMax = HeizungsOptionenDefaults.ThermostatVentilautoritätMax;

            // The riser valve ratios follow the same zero-means-missing rule as the thermostatic
            // ratios above.
            if (_strangarmarturenVentilautorität == Verhältnis.Zero)
                _strangarmarturenVentilautorität = HeizungsOptionenDefaults.StrangarmarturenVentilautorität;
            if (_strangarmarturenVentilautoritätMin == Verhältnis.Zero)
                _strangarmarturenVentilautoritätMin = HeizungsOptionenDefaults.StrangarmarturenVentilautoritätMin;
            if (_strangarmarturenVentilautoritätMax == Verhältnis.Zero)
                _strangarmarturenVentilautoritätMax = HeizungsOptionenDefaults.StrangarmarturenVentilautoritätMax;
        }

        public void OnSettingManufacturerOptions(object oldOptions)
        {
        }
    }
}
