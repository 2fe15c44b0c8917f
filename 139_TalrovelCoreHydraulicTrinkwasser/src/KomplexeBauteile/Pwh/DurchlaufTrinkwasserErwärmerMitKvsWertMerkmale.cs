/*
 * Holds the characteristics of the Kvs-based continuous-flow water heater: one nested
 * ApparatMerkmale object shared by its apparatuses and an optional fixed temperature spread.
 * Changes inside the nested object are forwarded as a PropertyChanged notification of this object.
 * The property setter keeps that subscription on the current instance only, and OnDeserialize
 * attaches it again for a restored object.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.Domaintypes.Thermodynamik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh
{
    [Serializable]
    public class DurchlaufTrinkwasserErwärmerMitKvsWertMerkmale : TrinkwasserErwärmerMerkmale, IDeserializable, IZirkulationsMerkmale
    {
        private ApparatMerkmale _apparatMerkmale;
        private TemperaturDifferenz? _festgelegteTemperaturSpreizung;

        public DurchlaufTrinkwasserErwärmerMitKvsWertMerkmale()
        {
            ApparatMerkmale = new ApparatMerkmale();
        }

        public ApparatMerkmale ApparatMerkmale
        {
            get => _apparatMerkmale;
            set
            {
                // Unsubscribing from the old instance before replacing it stops it from raising
                // notifications here; null is allowed on either side.
                if (_apparatMerkmale != null)
                    _apparatMerkmale.PropertyChanged -= OnMerkmalePropertyChanged;
                _apparatMerkmale = value;
                if (_apparatMerkmale != null)
                    _apparatMerkmale.PropertyChanged += OnMerkmalePropertyChanged;
            }
        }

        public new void OnDeserialize()
        {
            // Fields restored by deserialization bypass the setter, so the handler is attached
            // here.
            if (_apparatMerkmale != null)
                _apparatMerkmale.PropertyChanged += OnMerkmalePropertyChanged;
        }

        public TemperaturDifferenz? TemperaturSpreizung
        {
            get => _festgelegteTemperaturSpreizung;
            set
            {
                // Assigning the same value, including null to null, raises no notification.
                if (_festgelegteTemperaturSpreizung == value)
                    return;

                _festgelegteTemperaturSpreizung = value;
                OnPropertyChanged(nameof(TemperaturSpreizung));
            }
        }

        private void OnMerkmalePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Forwards any nested change as a change of this object, whichever nested property
            // changed.
            OnPropertyChanged(nameof(OnMerkmalePropertyChanged));
        }
    }
}
