/*
 * Adds one flag, HatÜberströmventil, to the inherited water-heater traits and reports it as an
 * extra entry in the dynamic property list.
 */
using System;
using System.Collections.Generic;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation
{
    /// <summary>
    ///     Merkmale des Bauteils <see cref="ThermoStation" />.
    /// </summary>
    [Serializable]
    public class ThermoStationMerkmale : TrinkwasserErwärmerMerkmale
    {
        #region Felder

        bool _hatÜberströmventil;

        #endregion

        #region Gespeicherte Eigenschaften

        /// <summary>
        ///     Gibt an ob die Station ein integriertes Überströmventil hat.
        /// </summary>
        public bool HatÜberströmventil
        {
            get => _hatÜberströmventil;
            set
            {
                // Setting the current value again returns early, so no change notification is
                // raised.
                if (_hatÜberströmventil == value)
                {
                    return;
                }

                _hatÜberströmventil = value;
                OnPropertyChanged(nameof(HatÜberströmventil));
            }
        }

        #endregion

        #region Methoden Überschreiben

        public override IEnumerable<KeyValuePair<string, string>> GetDynamicProperties()
        {
            var dynamicProperties = new List<KeyValuePair<string, string>>();
            // The base entries come first, followed by the flag under the ASCII key
            // "HatUeberstroemventil", with bool.ToString giving "True" or "False".
            dynamicProperties.AddRange(base.GetDynamicProperties());
            dynamicProperties.Add(new KeyValuePair<string, string>("HatUeberstroemventil", HatÜberströmventil.ToString()));
            return dynamicProperties;
        }

        #endregion

        #region Konstanten

        /// <summary>
        /// Matches the initial value of the backing field, since bool fields start as false.
        /// </summary>
        public const bool HatÜberströmventilDefaultWert = false;

        #endregion
    }
}
