/*
 * Adds a nullable temperature spread to the base station's features, with change notification.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation
{
    [Serializable]
    public class WohnungsÜbergabeStationMitZirkulationMerkmale : WohnungsÜbergabeStationMerkmale, IZirkulationsMerkmale
    {
        private TemperaturDifferenz? _festgelegteTemperaturSpreizung;

        #region Implementation of IThermischerErzeugerMitZirkulationMerkmale

        public TemperaturDifferenz? TemperaturSpreizung
        {
            get => _festgelegteTemperaturSpreizung;

            // A change is raised only when the value really differs, so assigning null over null
            // raises nothing.
            set
            {
                if (_festgelegteTemperaturSpreizung == value)
                    return;
                _festgelegteTemperaturSpreizung = value;
                OnPropertyChanged(nameof(TemperaturSpreizung));
            }
        }

        #endregion
    }
}
