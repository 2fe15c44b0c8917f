/*
 * Holds mutable simultaneity settings on top of ServiceRuleOptions: the id of the default entry, a
 * usage-type factor and a lifting-plant flag. Each setter assigns only when the value differs.
 * None of them raises a notification.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Core.Hydraulic.OptionConverter.Shared;
using System;

namespace Talrovel.Core.Hydraulic.OptionConverter.Abwasser.Model
{
    [Serializable]
    public class GleichzeitigkeitsOptionen : ServiceRuleOptions
    {
        private string _defaultGleichzeitigkeitsId;

        /// <summary>
        /// Nullable so that an unset factor can be told apart from a stored one. The getter maps
        /// null to Verhältnis.Eins.
        /// </summary>
        private Verhältnis? _nutzungsArtenFaktor;

        public GleichzeitigkeitsOptionen() { }

        public string DefaultGleichzeitigkeitsId
        {
            get
            {
                return _defaultGleichzeitigkeitsId;
            }
            set
            {
                if (_defaultGleichzeitigkeitsId != value)
                {
                    _defaultGleichzeitigkeitsId = value;
                }
            }
        }

        public Verhältnis NutzungsArtenFaktor
        {
            get
            {
                return _nutzungsArtenFaktor ?? Verhältnis.Eins;
            }
            set
            {
                // The comparison is lifted over the nullable field, so the first assignment always
                // stores the value, even Verhältnis.Eins.
                if(_nutzungsArtenFaktor != value)
                {
                    _nutzungsArtenFaktor = value;
                }
            }
        }

        /// <summary>
        /// New instances start with the standard-based rule switched on.
        /// </summary>
        private bool _hebeanlagenNachNorm = true;
        public bool HebeanlagenNachNorm
        {
            get
            {
                return _hebeanlagenNachNorm;
            }
            set
            {
                if (_hebeanlagenNachNorm != value)
                {
                    _hebeanlagenNachNorm = value;
                }
            }
        }
    }
}
