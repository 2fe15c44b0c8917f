/*
 * Holds one material take-off switch: whether quantities for pre-wall elements and fittings are
 * included. It defaults to true, and the setter returns early when the value is unchanged.
 */
using System;

namespace Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model
{
    [Serializable]
    public class MaterialOptionen
    {
        public bool MassenermittlungVorwandelementeUndArmaturen
        {
            get
            {
                return _massenermittlungVorwandelementeUndArmaturen;
            }
            set
            {
                if (_massenermittlungVorwandelementeUndArmaturen == value)
                {
                    return;
                }

                _massenermittlungVorwandelementeUndArmaturen = value;
            }
        }

        private bool _massenermittlungVorwandelementeUndArmaturen = true;
    }
}
