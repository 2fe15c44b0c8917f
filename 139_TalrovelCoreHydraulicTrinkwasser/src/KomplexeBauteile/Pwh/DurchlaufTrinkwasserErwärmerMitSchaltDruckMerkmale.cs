/*
 * Holds the characteristics of the switch-pressure continuous-flow water heater: one nested
 * ApparatMerkmale object whose changes are forwarded as PropertyChanged notifications of this
 * object.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh
{
    [Serializable]
    public class DurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale : TrinkwasserErwärmerMerkmale, IDeserializable
    {
        private ApparatMerkmale _apparatMerkmale;

        public DurchlaufTrinkwasserErwärmerMitSchaltDruckMerkmale()
        {
            ApparatMerkmale = new ApparatMerkmale();
        }

        public ApparatMerkmale ApparatMerkmale
        {
            get => _apparatMerkmale;
            set
            {
                // Detaching from the old instance before the swap keeps a single subscription, on
                // the current object only; null values are skipped.
                if (_apparatMerkmale != null)
                    _apparatMerkmale.PropertyChanged -= OnMerkmalePropertyChanged;
                _apparatMerkmale = value;
                if (_apparatMerkmale != null)
                    _apparatMerkmale.PropertyChanged += OnMerkmalePropertyChanged;
            }
        }

        public new void OnDeserialize()
        {
            // Reattaches the forwarding handler to the restored nested object, whose subscription
            // was not created by the setter.
            if (_apparatMerkmale != null)
                _apparatMerkmale.PropertyChanged += OnMerkmalePropertyChanged;
        }

        private void OnMerkmalePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any change in the nested object is reported as one change of this object, whatever
            // property changed.
            OnPropertyChanged(nameof(OnMerkmalePropertyChanged));
        }
    }
}
