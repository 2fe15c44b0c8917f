/*
 * Edit model for one drinking-water requirement: scald protection at basin and shower, maximum hot
 * and cold tap delay, the 55 degree hot and 25 degree cold limits, the comfort class and the two
 * water meters. Each property keeps its own backing field, copied from the model in the
 * constructor. Each setter writes the model first, then the field, then notifies through the base
 * class, which also reports the change to the owning tab. Getters read only the cached fields, so
 * a change made to the model object elsewhere after construction is not shown until a new view
 * model is built.
 */
using System;
using Talrovel.Raumbuch.Modell.Anforderungen;

namespace Talrovel.Raumbuch.UI.ViewModels.TrinkwasserTab
{
    public class TrinkwasserAnforderungViewModel : RaumanforderungViewModel<TrinkwasserAnforderung>
    {
        /// <summary>
        /// Cached copy of the model's VerbrühschutzWaschtisch; the setter returns early when the
        /// value is unchanged, so rebinding the same value reports nothing to the tab.
        /// </summary>
        private bool _istVerbrühschutzWaschtisch;
        public bool IstVerbrühschutzWaschtisch
        {
            get => _istVerbrühschutzWaschtisch;
            set
            {
                if (value == _istVerbrühschutzWaschtisch) return;
                Raumanforderung.VerbrühschutzWaschtisch = value;
                _istVerbrühschutzWaschtisch = value;
                OnPropertyChanged();
            }
        }

        private bool _istVerbrühschutzDusche;
        public bool IstVerbrühschutzDusche
        {
            get => _istVerbrühschutzDusche;
            set
            {
                if (value == _istVerbrühschutzDusche) return;
                Raumanforderung.VerbrühschutzDusche = value;
                _istVerbrühschutzDusche = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Pwh and Pwc are the hot and cold variants of each setting; these two fields cache the
        /// model's MaxAusstoßzeitPwh and MaxAusstoßzeitPwc.
        /// </summary>
        private Ausstoßzeit _ausstoßzeitPwh;
        public Ausstoßzeit AusstoßzeitPwh
        {
            get => _ausstoßzeitPwh;
            set
            {
                if (value == _ausstoßzeitPwh) return;
                Raumanforderung.MaxAusstoßzeitPwh = value;
                _ausstoßzeitPwh = value;
                OnPropertyChanged();
            }
        }

        private Ausstoßzeit _ausstoßzeitPwc;
        public Ausstoßzeit AusstoßzeitPwc
        {
            get => _ausstoßzeitPwc;
            set
            {
                if (value == _ausstoßzeitPwc) return;
                Raumanforderung.MaxAusstoßzeitPwc = value;
                _ausstoßzeitPwc = value;
                OnPropertyChanged();
            }
        }

        private bool _temperaturMinPwh55Grad;
        public bool TemperaturMinPwh55Grad
        {
            get => _temperaturMinPwh55Grad;
            set
            {
                if (value == _temperaturMinPwh55Grad) return;
                Raumanforderung.TemperaturMinPwh55Grad = value;
                _temperaturMinPwh55Grad = value;
                OnPropertyChanged();
            }
        }

        private bool _temperaturMaxPwc25Grad;
        public bool TemperaturMaxPwc25Grad
        {
            get => _temperaturMaxPwc25Grad;
            set
            {
                if (value == _temperaturMaxPwc25Grad) return;
                Raumanforderung.TemperaturMaxPwc25Grad = value;
                _temperaturMaxPwc25Grad = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The property name differs from the model field it feeds: the setter writes
        /// KomfortklassePwh on the model.
        /// </summary>
        private KomfortklasseVdi6003 _komfortklasseVdi6003;
        public KomfortklasseVdi6003 KomfortklasseVdi6003
        {
            get => _komfortklasseVdi6003;
            set
            {
                if (value == _komfortklasseVdi6003) return;
                Raumanforderung.KomfortklassePwh = value;
                _komfortklasseVdi6003 = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The two meter flags work like the others: model first, cache second, then a notification
        /// that reaches both the binding and the tab callback.
        /// </summary>
        private bool _wasserzählerPwh;
        public bool WasserzählerPwh
        {
            get => _wasserzählerPwh;
            set
            {
                if (value == _wasserzählerPwh) return;
                Raumanforderung.WasserzählerPwh = value;
                _wasserzählerPwh = value;
                OnPropertyChanged();
            }
        }

        private bool _wasserzählerPwc;
        public bool WasserzählerPwc
        {
            get => _wasserzählerPwc;
            set
            {
                if (value == _wasserzählerPwc) return;
                Raumanforderung.WasserzählerPwc = value;
                _wasserzählerPwc = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The constructor fills every cache from the passed requirement before any binding can
        /// read them; a property left out here would show its default value instead of the stored
        /// one.
        /// </summary>
        public TrinkwasserAnforderungViewModel(TrinkwasserAnforderung trinkwasserAnforderung,
            Action<object, string> onRaumAnforderungPropertyChanged)
            : base(trinkwasserAnforderung, onRaumAnforderungPropertyChanged)
        {
            _istVerbrühschutzWaschtisch = trinkwasserAnforderung.VerbrühschutzWaschtisch;
            _istVerbrühschutzDusche = trinkwasserAnforderung.VerbrühschutzDusche;
            _ausstoßzeitPwh = trinkwasserAnforderung.MaxAusstoßzeitPwh;
            _ausstoßzeitPwc = trinkwasserAnforderung.MaxAusstoßzeitPwc;
            _temperaturMinPwh55Grad = trinkwasserAnforderung.TemperaturMinPwh55Grad;
            _temperaturMaxPwc25Grad = trinkwasserAnforderung.TemperaturMaxPwc25Grad;
            _komfortklasseVdi6003 = trinkwasserAnforderung.KomfortklassePwh;
            _wasserzählerPwh = trinkwasserAnforderung.WasserzählerPwh;
            _wasserzählerPwc = trinkwasserAnforderung.WasserzählerPwc;
        }

    }
}
