/*
 * Extends the regulating valve's Merkmale with a nested SpülventilMerkmale object. It forwards
 * that object's change notifications as its own and merges both sets of dynamic properties. The
 * setter keeps one subscription on the current nested object, detaching from the old one before
 * attaching to the new.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.Produktfolgen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile
{
    [Serializable]
    public class KaltwasserRegulierVentilMerkmale : RegulierVentilMerkmale
    {
        private SpülventilMerkmale _spülventilMerkmale;
        
               
        [UserValueProperty]
        public SpülventilMerkmale SpülventilMerkmale
        {
            get { return _spülventilMerkmale; }
            set
            {
                // Unsubscribing first means a replaced object stops raising changes on this
                // instance.
                if (_spülventilMerkmale != null)
                {
                    _spülventilMerkmale.PropertyChanged -= OnMerkmalePropertyChanged;
                }
                _spülventilMerkmale = value;
                // Null is accepted here and leaves nothing subscribed. GetDynamicProperties
                // dereferences the nested object, however, so it requires a non-null value.
                if (_spülventilMerkmale != null)
                {
                    _spülventilMerkmale.PropertyChanged += OnMerkmalePropertyChanged;
                }
            }
        }

        public KaltwasserRegulierVentilMerkmale()
        {
            SpülventilMerkmale = new SpülventilMerkmale();
        }

        private void OnMerkmalePropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Every nested change is reported under the fixed name "OnMerkmalePropertyChanged"
            // rather than the nested property's name, so listeners cannot tell which nested value
            // changed.
            OnPropertyChanged("OnMerkmalePropertyChanged");
        }

        public override IEnumerable<KeyValuePair<string, string>> GetDynamicProperties()
        {
            var dynamicProperties = new List<KeyValuePair<string, string>>();
            dynamicProperties.AddRange(base.GetDynamicProperties());
            // Base entries come first, then the nested flushing entries. A key that appears in
            // both lists is kept twice, not merged.
            dynamicProperties.AddRange(SpülventilMerkmale.GetDynamicProperties());
            return dynamicProperties;
        }
    }
}
