/*
 * Adds a circulation temperature spread to the thermo-station characteristics, which satisfies
 * IZirkulationsMerkmale. The setter raises a "TemperaturSpreizung" change notification only when
 * the value differs. Assigning an equal value, including null over null, notifies no listeners.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.ThermoStation
{
    [Serializable]
    public class ThermoStationMitZirkulationMerkmale : ThermoStationMerkmale, IZirkulationsMerkmale
    {
        private TemperaturDifferenz? _festgelegteTemperaturSpreizung;

        public TemperaturDifferenz? TemperaturSpreizung
        {
            get { return _festgelegteTemperaturSpreizung; }
            set
            {
                if (_festgelegteTemperaturSpreizung == value)
                {
                    return;
                }

                _festgelegteTemperaturSpreizung = value;
                OnPropertyChanged("TemperaturSpreizung");
            }
        }
    }
}
