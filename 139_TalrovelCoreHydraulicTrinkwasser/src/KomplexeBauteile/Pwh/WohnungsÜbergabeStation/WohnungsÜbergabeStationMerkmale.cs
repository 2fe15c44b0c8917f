/*
 * Extends the heater features with an optional drinking-water kv value. Setting it raises a change
 * notification only when the new value differs. Null means unset.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh.WohnungsÜbergabeStation;

[Serializable]
public class WohnungsÜbergabeStationMerkmale : TrinkwasserErwärmerMerkmale
{
    private KvWert? _kvWertTrinkwasser;

    public KvWert? KvWertTrinkwasser
    {
        get => _kvWertTrinkwasser;
        set
        {
            if(_kvWertTrinkwasser != value)
            {
                _kvWertTrinkwasser = value;
                OnPropertyChanged(nameof(KvWertTrinkwasser));
            }
        }
    }
}
