/*
 * Base for rule options: RuleId always reports the runtime class name and ignores assignments,
 * while IsEnabled is a plain flag.
 */
using System;

namespace Talrovel.Core.Hydraulic.OptionConverter.Shared
{
    [Serializable]
    public class ServiceRuleOptions
    {
        private bool _isEnabled;

        public virtual string RuleId
        {
            get { return GetType().Name; }
            set { }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { _isEnabled = value; }
        }
    }
}
