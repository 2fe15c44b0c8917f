/*
 * Holds the features of a safety separation station by extending the pressure regulation unit
 * features with a flag for whether a second inflow is needed. The flag raises a change
 * notification only when its value actually changes, and it is appended as text to the base
 * class's dynamic properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.FK5
{
    [Serializable]
    public class SicherheitstrennstationMerkmale : DruckRegulierungsEinheitMerkmale
    {		
        /// <summary>
        /// Default inlet pressure of 1000 hPa, which is 1 bar.
        /// </summary>
        public static readonly Druck DefaultEingangsDruck = Druck.FromHPa(1000.0);		
		
        private bool _wirdZweiterZulaufBenötigt;

        public SicherheitstrennstationMerkmale() : base()
        {
            // Marks the single consumer as relevant for flushing; this relies on the base
            // constructor having created EinzelVerbraucher.
            this.EinzelVerbraucher.IstSpülrelevant = true;
        }

        public bool WirdZweiterZulaufBenötigt
        {
            get { return _wirdZweiterZulaufBenötigt; }
            set
            {
                // Returning on an equal value keeps listeners from being notified when nothing
                // changed.
                if (_wirdZweiterZulaufBenötigt == value)
                {
                    return;
                }

                _wirdZweiterZulaufBenötigt = value;
                this.OnPropertyChanged("WirdZweiterZulaufBenötigt");
            }
        }

        private void OnMerkmalePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            OnPropertyChanged("OnMerkmalePropertyChanged");
        }

        public override IEnumerable<KeyValuePair<string, string>> GetDynamicProperties()
        {
            var result = new List<KeyValuePair<string, string>>();
            // Base entries come first and the flag is added last, so true yields the pair
            // ("WirdZweiterZulaufBenötigt", "True").
            result.AddRange(base.GetDynamicProperties());
            result.Add(new KeyValuePair<string, string>("WirdZweiterZulaufBenötigt", WirdZweiterZulaufBenötigt.ToString()));
            return result;
        }
    }
}
