/*
 * Stores the maximum flow speed allowed for one fixture type. MaximaleGeschwindigkeitInMeterProSec
 * exposes the same value in metres per second, so setting either property changes both.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Apparatetyp = Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.ApparateTyp;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    [Serializable]
    public class ApparateGeschwindigkeit
    {
        public Apparatetyp ApparateTyp { get; set; }

        public StrömungsGeschwindigkeit MaximaleGeschwindigkeit { get; set; }

        public double MaximaleGeschwindigkeitInMeterProSec
        {
            get => MaximaleGeschwindigkeit.InMeterProSec;
            set => MaximaleGeschwindigkeit = StrömungsGeschwindigkeit.FromMeterProSec(value);
        }
    }
}
