/*
 * Holds the settings for hydraulic balancing: a valve authority with its lower and upper bound for
 * thermostat valves and for riser fittings, two switches and a highest allowed residual pressure.
 * The short constructor passes all its arguments on to the full one and adds 2.0 as the control
 * difference. The full constructor is the only place where values are set. The properties then
 * expose them read-only, so an instance stays as built and can be serialized as a whole.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable
{
    /// <summary>
    /// Vorgaben für den hydraulischen Abgleich (Ventilautoritäten, Voreinstellung, Restdruck).
    /// </summary>
    [Serializable]
    public class HeizungHydraulischerAbgleichOptionen
    {
        /// <summary>
        /// Ohne Regeldifferenz (ältere Optionen): es gilt der Standardwert von 2 K.
        /// </summary>
        public HeizungHydraulischerAbgleichOptionen(Verhältnis thermostatVentilautorität, Verhältnis thermostatVentilautoritätMin,
            Verhältnis thermostatVentilautoritätMax, Verhältnis strangarmarturenVentilautorität,
            Verhältnis strangarmarturenVentilautoritätMin, Verhältnis strangarmarturenVentilautoritätMax,
            bool sindRücklaufverschraubungenVoreinstellbar, bool sindUngünstigsteThVentile50HPa, DruckVerlust maximalZulässigerRestdruck)
            : this(thermostatVentilautorität, thermostatVentilautoritätMin, thermostatVentilautoritätMax,
                strangarmarturenVentilautorität, strangarmarturenVentilautoritätMin, strangarmarturenVentilautoritätMax,
                sindRücklaufverschraubungenVoreinstellbar, sindUngünstigsteThVentile50HPa, maximalZulässigerRestdruck, 2.0)
        {
        }

        /// <summary>
        /// Options that carry their own control difference are built here, and the short
        /// constructor also ends up here.
        /// </summary>
        public HeizungHydraulischerAbgleichOptionen(Verhältnis thermostatVentilautorität, Verhältnis thermostatVentilautoritätMin,
            Verhältnis thermostatVentilautoritätMax, Verhältnis strangarmarturenVentilautorität,
            Verhältnis strangarmarturenVentilautoritätMin, Verhältnis strangarmarturenVentilautoritätMax,
            bool sindRücklaufverschraubungenVoreinstellbar, bool sindUngünstigsteThVentile50HPa, DruckVerlust maximalZulässigerRestdruck,
            double regelDifferenz)
        {
            // Each argument is stored exactly as given. No authority is compared with its Min and
            // Max, so a value outside its bounds stays as it was passed in.
            ThermostatVentilautorität = thermostatVentilautorität;
            ThermostatVentilautoritätMin = thermostatVentilautoritätMin;
            ThermostatVentilautoritätMax = thermostatVentilautoritätMax;
            StrangarmarturenVentilautorität = strangarmarturenVentilautorität;
            StrangarmarturenVentilautoritätMin = strangarmarturenVentilautoritätMin;
            StrangarmarturenVentilautoritätMax = strangarmarturenVentilautoritätMax;
            SindRücklaufverschraubungenVoreinstellbar = sindRücklaufverschraubungenVoreinstellbar;
            SindUngünstigsteThVentile50HPa = sindUngünstigsteThVentile50HPa;
            MaximalZulässigerRestdruck = maximalZulässigerRestdruck;
            RegelDifferenz = regelDifferenz;
        }

        /// <summary>
        /// All properties below are get-only and keep what the full constructor stored.
        /// </summary>
        public Verhältnis ThermostatVentilautorität { get; }
        public Verhältnis ThermostatVentilautoritätMin { get; }
        public Verhältnis ThermostatVentilautoritätMax { get; }
        public Verhältnis StrangarmarturenVentilautorität { get; }
        public Verhältnis StrangarmarturenVentilautoritätMin { get; }
        public Verhältnis StrangarmarturenVentilautoritätMax { get; }
        public bool SindRücklaufverschraubungenVoreinstellbar { get; }
        public bool SindUngünstigsteThVentile50HPa { get; }
        /// <summary>
        /// This is a DruckVerlust value, as the constructor was given it.
        /// </summary>
        public DruckVerlust MaximalZulässigerRestdruck { get; }
        /// <summary>Regeldifferenz der Thermostatventile in Kelvin.</summary>
        public double RegelDifferenz { get; }
    }
}
